/*
 * A remotable base class whose InitializeNewDomain hook does nothing by default, and whose
 * InitializationFlags property only stores and returns m_flags without checking the value.
 */
using System;
using System.Security;
using System.Security.Policy;
using System.Security.Permissions;

namespace System {
    [System.Runtime.InteropServices.ComVisible(true)]
    public class AppDomainManager : MarshalByRefObject {
        private AppDomainManagerInitializationOptions m_flags;
        public AppDomainManager () {
        }

        public virtual void InitializeNewDomain (AppDomainSetup appDomainInfo) {
        }

        public AppDomainManagerInitializationOptions InitializationFlags { 
            get {
                return m_flags;
            }
            set {
                m_flags = value;
            }
        }
    }
}
