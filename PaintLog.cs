using System;
using System.Windows.Forms;

namespace melriNo
{
	/// <summary>
	/// Logging utility with calls where necessary throughout
	/// source code. Control logging with static public variable.
	/// </summary>
	public sealed class PaintLog
	{
		/// <summary>
		/// If true, log calls.
		/// </summary>
		public static bool LogCalls = false;

		/// <summary>
		/// Only static members; the private constructor blocks instances.
		/// </summary>
		private PaintLog()
		{
		}

		/// <summary>
		/// Log call.
		/// </summary>
		public static void RefreshForm(object aCaller, Form aForm)
		{
			// Every method writes only when LogCalls is true. aCaller and aForm are dereferenced
			// only inside that branch.
			if (LogCalls)
			{
				Console.WriteLine(string.Format("RefreshForm(): Caller {0} Bounds {1}", aCaller.GetType().Name, aForm.Bounds));
			}
		}

		/// <summary>
		/// Log call.
		/// </summary>
		public static void RefreshWorkspace(object aCaller)
		{
			if (LogCalls)
			{
				Console.WriteLine(string.Format("DesignFoundation.PaintDeck.WorkspacePainter.Refresh(): Caller {0}", aCaller.GetType().Name));
			}
		}

		/// <summary>
		/// Log call.
		/// </summary>
		public static void RefreshOffscreen(object aCaller)
		{
			if (LogCalls)
			{
				Console.WriteLine(string.Format("DesignFoundation.PaintDeck.WorkspacePainter.RefreshOffscreen(): Caller {0}", aCaller.GetType().Name));
			}
		}

		/// <summary>
		/// Log call.
		/// </summary>
		public static void ResetWorkspace(object aCaller)
		{
			if (LogCalls)
			{
				Console.WriteLine(string.Format("PaintDeck.ResetWorkspace(): Caller {0}", aCaller.GetType().Name));
			}
		}

		/// <summary>
		/// Log call.
		/// </summary>
		public static void BlastForm(object aCaller, Form aForm)
		{
			if (LogCalls)
			{
				Console.WriteLine(string.Format("PaintDeck.BlastForm(): Caller {0}", aCaller.GetType().Name));
			}
		}

		/// <summary>
		/// Log call.
		/// </summary>
		public static void FormPaint(object aCaller)
		{
			if (LogCalls)
			{
				Console.WriteLine(string.Format("PaintDeck.FormPaint(): Caller {0}", aCaller.GetType().Name));
			}
		}

		/// <summary>
		/// Log call.
		/// </summary>
		public static void Lock(object aCaller)
		{
			if (LogCalls)
			{
				Console.WriteLine(string.Format("PaintDeck.Lock(): Caller {0}", aCaller.GetType().Name));
			}
		}

		/// <summary>
		/// Log call.
		/// </summary>
		public static void Unlock(object aCaller)
		{
			if (LogCalls)
			{
				Console.WriteLine(string.Format("PaintDeck.Unlock(): Caller {0}", aCaller.GetType().Name));
			}
		}

		/// <summary>
		/// Log call.
		/// </summary>
		public static void Paint(Control aControl)
		{
			if (LogCalls)
			{
				// The control must implement IBounds when logging is on, otherwise the cast
				// throws.
				Console.WriteLine(string.Format("  Paint(): {0} {1}", aControl.GetType().Name, ((IBounds) aControl).Bounds.ToString()));
			}
		}

		/// <summary>
		/// Log call.
		/// </summary>
		public static void BlastOffscreenToForm(Rectangle aFormBounds)
		{
			if (LogCalls)
			{
				Console.WriteLine(string.Format("  Bounds(): {0}", aFormBounds.ToString()));
			}
		}

		/// <summary>
		/// Log call.
		/// </summary>
		public static void PaintControl(Control aControl)
		{
			if (LogCalls)
			{
				// Same IBounds requirement as Paint.
				Console.WriteLine(string.Format("PaintControl(): Control {0} {1}", aControl.GetType().Name, ((IBounds) aControl).Bounds.ToString()));
			}
		}

		/// <summary>
		/// Log call.
		/// </summary>
		public static void JigRefresh(Rectangle aRectangle)
		{
			if (LogCalls)
			{
				Console.WriteLine(string.Format("PaintDeck.ControlBlaster.JigRefresh(): Rectangle {0}", aRectangle));
			}
		}

		/// <summary>
		/// Log call.
		/// </summary>
		public static void ShowControl(Control aControl)
		{
			if (LogCalls)
			{
				Console.WriteLine(string.Format("PaintDeck.ShowControl(): Control {0}", aControl.GetType().Name));
			}
		}

		/// <summary>
		/// Log call.
		/// </summary>
		public static void MoveControl(Control aControl)
		{
			if (LogCalls)
			{
				Console.WriteLine(string.Format("PaintDeck.MoveControl(): Control {0}", aControl.GetType().Name));
			}
		}

		/// <summary>
		/// Log call.
		/// </summary>
		public static void HideControl(Control aControl)
		{
			if (LogCalls)
			{
				Console.WriteLine(string.Format("PaintDeck.DragPainter.HideControl(): Control {0}", aControl.GetType().Name));
			}
		}

		/// <summary>
		/// Log call.
		/// </summary>
		public static void RefreshControl(Control aControl, Rectangle aClipBounds)
		{
			if (LogCalls)
			{
				// aClipBounds is accepted but not written out.
				Console.WriteLine(string.Format("PaintDeck.RefreshControl(): Control {0}", aControl.GetType().Name));
			}
		}

		/// <summary>
		/// Log call.
		/// </summary>
		public static void EraseControl(Control aControl, Rectangle aClipBounds)
		{
			if (LogCalls)
			{
				// aClipBounds is accepted but not written out.
				Console.WriteLine(string.Format("PaintDeck.ControlBlaster.EraseControl(): Control {0}", aControl.GetType().Name));
			}
		}

		/// <summary>
		/// Log call.
		/// </summary>
		public static void StartCacheMode(object aCaller, Rectangle aUnionBounds)
		{
			if (LogCalls)
			{
				Console.WriteLine(string.Format("PaintDeck.ControlBlaster.StartCacheMode(): Caller {0} {1}", aCaller.GetType().Name, aUnionBounds));
			}
		}

		/// <summary>
		/// Log call.
		/// </summary>
		public static void EndCacheMode(object aCaller, Rectangle aUnionBounds)
		{
			if (LogCalls)
			{
				Console.WriteLine(string.Format("PaintDeck.ControlBlaster.EndCacheMode(): Caller {0} {1}", aCaller.GetType().Name, aUnionBounds));
			}
		}

	}
}
