/*
 * Holds mutable provider state: a handle, container and provider names, a type, flags and two
 * booleans. SafeProvHandle.SetContext stores an instance of this class and takes its handle from
 * m_hProv.
 */
namespace System.Security.Cryptography {
    using System;
    using System.Runtime.ConstrainedExecution;
    using System.Security.Permissions;

    internal sealed class CRYPT_PROV_CTX : Object {
        public IntPtr  	    m_hProv;
        public String  	    m_pwszContainer;
        public String  	    m_pwszProvider;
        public UInt32  	    m_dwType;
        public UInt32  	    m_dwFlags;
        public bool	 	    m_fPersistKeyInCsp;
        public bool    	    m_fReleaseProvider;

        internal CRYPT_PROV_CTX() {    
            m_hProv              = new IntPtr ();        		
            m_pwszContainer      = null;
            m_pwszProvider       = null;
            // Both booleans start true, the handle starts as IntPtr.Zero, and the numeric fields
            // start at zero.
            m_fReleaseProvider   = true;
            m_dwType             = 0;
            m_dwFlags            = 0;
            m_fPersistKeyInCsp   = true;
        }
    }
}
