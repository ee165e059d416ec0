/*
 * Maps native status codes to CLR exceptions. Statuses are signed: zero and positives count as
 * success, including FALSE (0x1001), and codes with the high bit set, such as 0x80001000, are
 * negative as int and count as failure. Check throws only for failures, and it does so through
 * Error. Error picks a localized Win32Exception message for known codes, an ArgumentException for
 * INVALID_PARAMETER, and a plain Win32Exception otherwise.
 */
namespace System.Diagnostics {
    using System;
    using System.ComponentModel;


    internal class PalErrors {
        public const int SUCCESS                     = 0;
        public const int FALSE                       = 0x1001;
        
        /// <summary>
        /// Error has no case for these small positive codes, and since they are non-negative they
        /// pass Check without an exception.
        /// </summary>
        public const int SE_ERR_FNF                  = 2;
        public const int SE_ERR_PNF                  = 3;
        public const int SE_ERR_ACCESSDENIED         = 5;
        public const int SE_ERR_OOM                  = 8;
        public const int SE_ERR_DLLNOTFOUND          = 32;
        public const int SE_ERR_SHARE                = 26;
        public const int SE_ERR_ASSOCINCOMPLETE      = 27;
        public const int SE_ERR_DDETIMEOUT           = 28;
        public const int SE_ERR_DDEFAIL              = 29;
        public const int SE_ERR_DDEBUSY              = 30;
        public const int SE_ERR_NOASSOC              = 31;
        
        /// <summary>
        /// unchecked keeps these high-bit values as negative ints, which is what makes FAILED true
        /// for them; for example, 0x80000001 becomes -2147483647.
        /// </summary>
        public const int NOT_ENOUGH_MEMORY           = unchecked((int)0x80000001);        
        public const int INVALID_HANDLE              = unchecked((int)0x80000003);        
        public const int ACCESS_DENIED               = unchecked((int)0x80000004);
        public const int INVALID_PARAMETER           = unchecked((int)0x80000006);
        public const int TIMEOUT                     = unchecked((int)0x80000019);        
        public const int FILE_NOT_FOUND              = unchecked((int)0x80001000);        
        public const int PATH_NOT_FOUND              = unchecked((int)0x80001001);        
        public const int SHARING_VIOLATION           = unchecked((int)0x80001008);
        
        public const int DDE_FAIL                    = unchecked((int)0x80009001);        
        public const int NO_ASSOCIATION              = unchecked((int)0x80009002);        
        public const int DLL_NOT_FOUND               = unchecked((int)0x80009003);        
        public const int BAD_EXE_FORMAT              = unchecked((int)0x80009004);


        // Succeeded ?        
        public static bool SUCCEEDED(int status) {
            return  status >= 0;
        }
        public static bool FAILED(int status) {
            return status < 0;
        }
        

        // Convert a native pal error into a known CLR exception
        public static void Error(int err) {
            // Every branch throws, so a call to Error never returns normally.
            switch (err) {
            case FILE_NOT_FOUND:
                throw new Win32Exception(err, SR.GetString(SR.NativeFileNotFound));
            case PATH_NOT_FOUND:
                throw new Win32Exception(err, SR.GetString(SR.NativePathNotFound));
            case ACCESS_DENIED:
                throw new Win32Exception(err, SR.GetString(SR.NativeAccessDenied));
            case NOT_ENOUGH_MEMORY:
                throw new Win32Exception(err, SR.GetString(SR.NativeOutOfMemory));
            case INVALID_HANDLE:
                throw new Win32Exception(err, SR.GetString(SR.NativeInvalidHandle));
            case INVALID_PARAMETER:
                // Only this code yields a non-Win32 exception, and it carries neither the status
                // nor a message.
                throw new ArgumentException();
            case SHARING_VIOLATION:
                throw new Win32Exception(err, SR.GetString(SR.NativeSharingViolation));
            case DDE_FAIL:
                throw new Win32Exception(err, SR.GetString(SR.NativeDdeFail));
            case NO_ASSOCIATION:
                throw new Win32Exception(err, SR.GetString(SR.NativeNoAssociation));
            case DLL_NOT_FOUND:
                throw new Win32Exception(err, SR.GetString(SR.NativeDllNotFound));
            case BAD_EXE_FORMAT:
                throw new Win32Exception(err, SR.GetString(SR.NativeBadFormat));
            default:
                // Unknown codes keep their numeric status in the exception but get no custom text.
                throw new Win32Exception(err);
            }
        }
        
        /// <summary>
        /// NativeMethods.GetCurrentProcessId calls this after its native call.
        /// </summary>
        public static void Check(int err) {
            if (FAILED(err))
                Error(err);
        }        
        

    } // class PalErrors
}
