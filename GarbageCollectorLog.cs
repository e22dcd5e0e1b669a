/*
 * Static trace hooks that write a console line only while LogCalls is true. Collected prints the
 * caller's runtime type name, so aCaller must be non-null whenever logging is on.
 */
namespace melriNo {

	using System;

	public sealed class GarbageCollectorLog {

		public static bool LogCalls = false;

		private GarbageCollectorLog() {
		}

		public static void Collect() {
			if (LogCalls) {
				Console.WriteLine("GarbageCollectorLog.Collect()");
			}
		}

		public static void Collected(object aCaller) {
			if (LogCalls) {
				Console.WriteLine(string.Format("GarbageCollectorLog.Collected(): {0}", aCaller.GetType().Name));
			}
		}
	}
}
