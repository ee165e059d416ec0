/*
 * Carries a value plus the type it should become; the settable Value lets an event handler swap in
 * a converted value, while DesiredType stays fixed from construction.
 */
using System;

namespace System.Windows.Forms {
    public class ConvertEventArgs : EventArgs {
        private object       value;
        private Type         desiredType;

        public ConvertEventArgs(object value, Type desiredType) {
            this.value = value;
            this.desiredType = desiredType;
        }

        public object Value {
            get {
                return value;
            }
            set {
                this.value = value;
            }
        }

        public Type DesiredType {
            get {
                return desiredType;
            }
        }
    }
}
