/*
 * Event data holding one item index, fixed at construction, that only code inside this assembly
 * can create.
 */
using System;

namespace System.Windows.Forms {
    public class ItemChangedEventArgs : EventArgs {
        private int index;

        internal ItemChangedEventArgs(int index) {
            this.index = index;
        }

        public int Index {
            get {
                return index;
            }
        }
    }
}
