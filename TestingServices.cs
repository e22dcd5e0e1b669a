/*
 * Static holder for the form that cases such as XPButtonCase size, title and attach to their
 * ControlSystem; the private constructor blocks instances.
 */
using UITestingFramework;

namespace melriNo
{
	public sealed class TestingServices
	{
		private static System.Windows.Forms.Form _TestForm;

		private TestingServices()
		{
		}

		public static System.Windows.Forms.Form TestForm
		{
			get { return _TestForm ; }
			set { _TestForm = value ; }
		}
	}
}
