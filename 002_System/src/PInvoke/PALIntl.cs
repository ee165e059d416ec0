/*
 * MLang-based code-page support in mscoree.dll. CreateIMultiLanguage is called first, and
 * ReleaseIMultiLanguage when done. The conversion calls take managed arrays with start indexes,
 * and counts passed by ref are read and updated.
 */
namespace System.PInvoke {
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


    internal static class PALIntl {
    
        // For MLang code page data.
        [DllImport("mscoree.dll", EntryPoint = "#319")]
        public static extern bool CreateIMultiLanguage();
        
        [DllImport("mscoree.dll", EntryPoint = "#320")]        
        public static extern bool IsValidMLangCodePage(int codepage);
        
        [DllImport("mscoree.dll", EntryPoint = "#321")]        
        public static extern void ReleaseIMultiLanguage();
        /// <summary>
        /// ByteCount and CharCount are updated in place, and dwMode carries conversion state from
        /// one call to the next.
        /// </summary>
        [DllImport("mscoree.dll", EntryPoint = "#322")]        
        public static extern int MLangBytesToUnicode(int nCodePage, byte[] bytes, int byteIndex, ref int ByteCount, char[] chars, int charIndex, ref int CharCount, ref int dwMode);
        [DllImport("mscoree.dll", EntryPoint = "#323")]        
        public static extern int MLangUnicodeToBytes(int nCodePage, char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex, ref int ByteCount);
        
    }
}
