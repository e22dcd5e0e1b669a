/*
 * Maps control and overlay types to the painter types that draw them; the static constructor
 * registers them once, on the first use of the class.
 */
namespace melriNo
{
	public sealed class Registration
	{
		private Registration()
		{
		}

		static Registration()
		{
			RegisterPainters();
		}

		private static void RegisterPainters()
		{
			PainterRegistry.Register(typeof(ControlOverlay), typeof(ControlOverlayPainter));
			PainterRegistry.Register(typeof(DragOverlay), typeof(NullPainter));
			PainterRegistry.Register(typeof(Container), typeof(ContainerPainter));
			PainterRegistry.Register(typeof(Label), typeof(LabelPainter));
		}

		/// <summary>
		/// The body is empty; calling it makes the runtime run the static constructor first if it
		/// has not run yet.
		/// </summary>
		public static void TriggerRegistration()
		{
		}
	}
}
