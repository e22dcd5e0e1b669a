using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace UITestingFramework
{
	/// <summary>
	/// Saves and loads states with the binary formatter, one file a case.
	/// </summary>
	public class CaseStateFile
	{
		private CaseStateFile()
		{
		}

		public static void Save(CaseState aCaseState, string aPath)
		{
			using (FileStream lStream = File.Create(aPath))
			{
				new BinaryFormatter().Serialize(lStream, aCaseState);
			}
		}

		/// <summary>
		/// Returns null when there is no file; a file that holds no state throws.
		/// </summary>
		public static CaseState Load(string aPath)
		{
			if (!File.Exists(aPath))
			{
				return null;
			}
			using (FileStream lStream = File.OpenRead(aPath))
			{
				return (CaseState)new BinaryFormatter().Deserialize(lStream);
			}
		}

		/// <summary>
		/// A deep copy through the formatter, so it holds what a saved file would.
		/// </summary>
		public static CaseState Copy(CaseState aCaseState)
		{
			using (MemoryStream lStream = new MemoryStream())
			{
				BinaryFormatter lFormatter = new BinaryFormatter();
				lFormatter.Serialize(lStream, aCaseState);
				lStream.Position = 0;
				return (CaseState)lFormatter.Deserialize(lStream);
			}
		}
	}
}
