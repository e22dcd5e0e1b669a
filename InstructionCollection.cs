/*
 * Holds the instruction queue that Player draws from; membership uses Equals, which the shown
 * instruction types leave as reference identity.
 */
using System;
using System.Windows.Forms;

namespace melriNo
{
	/// <summary>
	/// Instructions are fed to an instruction player
	/// in a collection of this class.
	/// </summary>
	public class InstructionCollection : System.Collections.CollectionBase
	{
		//
		// Methods
		//

		public void Add(Instruction aInstruction)
		{
			// A second Add of the same instance throws instead of queuing it twice.
			if (InnerList.Contains(aInstruction))
			{
				throw new Exception(GetType().FullName
					+ string.Format(".Add(): {0} already in collection.", aInstruction.GetType().Name));
			}

			InnerList.Add(aInstruction);
		}

		public void Remove(Instruction aInstruction)
		{
			// Removing an instruction that is absent throws, so callers may only remove what they
			// added.
			if (!InnerList.Contains(aInstruction))
			{
				throw new Exception(GetType().FullName
					+ string.Format(".Remove(): {0} not in collection.", aInstruction.GetType().Name));
			}

			InnerList.Remove(aInstruction);
		}

		/// <summary>
		/// The copy is shallow: both collections share the same Instruction objects, so a Speed or
		/// ControlSystem change shows through either one.
		/// </summary>
		public InstructionCollection Clone()
		{
			InstructionCollection aInstructionCollection = new InstructionCollection();

			//
			// Wrapper new collection
			//
			foreach (Instruction aInstruction in this)
			{
				aInstructionCollection.Add(aInstruction);
			}

			return aInstructionCollection;
		}

		/// <summary>
		/// Indexer accessor.
		/// </summary>
		public Instruction this[int aIndex]
		{
			get
			{
				return  (Instruction) InnerList[aIndex];
			}
		}

	}
}
