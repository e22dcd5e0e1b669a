/*
 * A typed list of MouseTraps that rejects null, duplicate adds and removal of absent traps, and
 * finds a trap by the control it watches.
 */
using System;
using System.Collections;

namespace melriNo {
    public class MouseTrapCollection : CollectionBase {
        public void Add (MouseTrap aMouseTrap) {
            if(aMouseTrap == null) {
                throw new Exception(this.GetType().FullName + String.Format(".Add(): {0} is null", "aMouseTrap"));
            }
            // Contains compares with Equals, so the same trap object cannot be added twice.
            if(InnerList.Contains(aMouseTrap)) {
                throw new Exception(this.GetType().FullName + String.Format(".Add(): {0} is already in the collection", aMouseTrap.GetType().Name));
            }
            InnerList.Add(aMouseTrap);
        }
        public void Remove (MouseTrap aMouseTrap) {
            if(aMouseTrap == null) {
                throw new Exception(this.GetType().FullName + String.Format(".Remove(): {0} is null", "aMouseTrap"));
            }
            if(!InnerList.Contains(aMouseTrap)) {
                throw new Exception(this.GetType().FullName + String.Format(".Remove(): {0} not in the collection", aMouseTrap.GetType().Name));
            }
            InnerList.Remove(aMouseTrap);
        }
        /// <summary>
        /// Linear search by the trap's Control, compared with ==. It returns the first match's
        /// index or -1, so if two traps watch one control, only the one added earlier is found.
        /// </summary>
        public int IndexOf (Control aControl) {
            int _index = -1;
            int _count = 0;
            while (_index == -1 && _count < Count) {
                MouseTrap _trap = this[_count];
                if (_trap.Control == aControl) {
                    _index = _count;
                } else {
                    _count++;
                }
            }
            return _index;
        }
        /// <summary>
        /// Gives null rather than throwing when no trap watches the control, which Mouse relies on.
        /// </summary>
        public MouseTrap Find (Control aControl) {
            int _foundAt = IndexOf(aControl);
            if(_foundAt != -1) {
                return this[_foundAt];
            }
            return null;
        }
        public MouseTrap this[int aIndex] {
            get {
                return (MouseTrap) InnerList[aIndex];
                }
        }
        /// <summary>
        /// Same as Find: lookup by control, not by position.
        /// </summary>
        public MouseTrap this[Control aControl] {
            get {
                return Find(aControl);
                }
        }
    }
}
