/*
 * Runs a caller-supplied delegate as one queued step, so arbitrary code can sit between mouse
 * steps; Play passes on whatever the delegate throws.
 */
using System.Windows.Forms;

namespace melriNo
{
	/// <summary>
	/// Summary description for CallbackInstruction.
	/// </summary>
	public class CallbackInstruction : Instruction
	{
		private CallbackInstructionDelegate _CallbackDelegate;

		public CallbackInstruction(CallbackInstructionDelegate aCallbackDelegate)
		{
			_CallbackDelegate = aCallbackDelegate;
		}

		public override void Play()
		{
			_CallbackDelegate();
		}
	}
}
