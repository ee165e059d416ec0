/*
 * Native entry points in mscoree.dll, bound by ordinal, for locale data, code-page conversion,
 * case mapping, culture-aware string search and comparison, and time zone offsets. No member has a
 * managed body, so each call goes straight into native code, and callers must check arguments
 * before calling. Many methods return an int and also deliver their value through an out or ref
 * parameter, so callers read both. The comparison methods that take a void* expect the value that
 * GetNativeCompareInfo returns for the locale.
 */
using System;
using System.Configuration.Assemblies;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Runtime.Remoting;
using System.Runtime.InteropServices;
using System.Text;

namespace System.PInvoke
{
   internal static class NSLIntl
   {
       /// <summary>
       /// Has two output channels: an out int and a caller-allocated char array whose size goes in
       /// bufferSize. returnNumber selects which one the call fills, and the result is reported
       /// through the out result.
       /// </summary>
       [DllImportAttribute("mscoree.dll", EntryPoint = "#291")]
       public static extern int CallGetLocaleInfo(
                                   int     lcid,
                                   int     lcType,
                                   out int pOutputInt32,
                                   char[]  pOutputStr,
                                   int     bufferSize,
                                   bool    returnNumber,
                                   out int result);

       [DllImportAttribute("mscoree.dll", EntryPoint = "#292")]
       public static extern int GetCurrentCalendar();

       [DllImportAttribute("mscoree.dll", EntryPoint = "#293")]
       public static extern int CultureInfo_GetUserDefaultCultureID();

       [DllImportAttribute("mscoree.dll", EntryPoint = "#294")]
       public static extern int CultureInfo_GetUserDefaultUILanguage();

       [DllImportAttribute("mscoree.dll", EntryPoint = "#295")]
       public static extern bool IsSupportedLCID(int lcid);
       
       /// <summary>
       /// The code page is identified by name and returned as the int id that the conversion
       /// methods below take as cp.
       /// </summary>
       [DllImportAttribute("mscoree.dll", EntryPoint = "#296")]
       public static extern int GetCodePageFromName( String name);
       
       [DllImportAttribute("mscoree.dll", EntryPoint = "#297")]
       public static extern int GetDefaultEncoding();
       
       /// <summary>
       /// Returns a raw pointer rather than a managed object, so the caller reads the item through
       /// it in an unsafe context.
       /// </summary>
       [DllImportAttribute("mscoree.dll", EntryPoint = "#298")]  
       public static extern unsafe InternalCodePageDataItem* GetCodePageDataItem(int codepage);

       /// <summary>
       /// The char* must point to pinned memory, for example through a fixed block, so the GC
       /// cannot move the buffer while native code reads it. The computed size comes back through
       /// byteCount.
       /// </summary>
       [DllImportAttribute("mscoree.dll", EntryPoint = "#299")]  
       public static extern unsafe int GetBytesCount(int cp, char* chars, int charCount, ref int byteCount);

       /// <summary>
       /// Mirror of GetBytesCount for decoding: bytes must stay pinned for the call, and the size
       /// comes back through charCount.
       /// </summary>
       [DllImportAttribute("mscoree.dll", EntryPoint = "#300")]  
       public static extern unsafe int GetCharsCount(int cp, byte* bytes, int byteCount, ref int charCount);
       
       /// <summary>
       /// byteCount is ref, so native code can both read it and overwrite it. Both pointers must
       /// remain pinned until the call returns.
       /// </summary>
       [DllImportAttribute("mscoree.dll", EntryPoint = "#301")]  
       public static extern unsafe int UnicodeToBytes(int cp, int flags,
                                   char* chars, int charCount, 
                                   byte* bytes, ref int byteCount);
       
       /// <summary>
       /// Same contract as UnicodeToBytes with the directions swapped: the bytes are read, chars
       /// are written, and charCount is read and updated in place.
       /// </summary>
       [DllImportAttribute("mscoree.dll", EntryPoint = "#302")]  
       public static extern unsafe int BytesToUnicode(int cp, int flags,
                                    byte* bytes, int byteCount,
                                    char* chars, ref int charCount);

       /// <summary>
       /// The code point is passed as uint and the mapped char comes back through result, separate
       /// from the int return.
       /// </summary>
       [DllImportAttribute("mscoree.dll", EntryPoint = "#303")]  
       public static extern int ChangeCaseChar(bool isToUpper, uint ch, int win32LangID, out char result);

       /// <summary>
       /// target is a caller-owned array that is filled in place. length is passed separately, so
       /// callers must keep it within target's bounds.
       /// </summary>
       [DllImportAttribute("mscoree.dll", EntryPoint = "#304")]  
       public static extern int ChangeCaseString(bool isToUpper, 
                                   String source,
                                   char[] target,
                                   int    length,
                                   int    win32LangID);
                                   
       
       
       [DllImportAttribute("mscoree.dll", EntryPoint = "#305")]  
       public static extern int CompareOrdinalIgnoreCase(string str1, string str2, ref int pResult);
       
       /// <summary>
       /// index1, index2 and count select the ranges to compare, and the comparison outcome comes
       /// back through pResult rather than the return value.
       /// </summary>
       [DllImportAttribute("mscoree.dll", EntryPoint = "#306")]  
       public static extern int CompareOrdinalIgnoreCaseEx(String str1, int index1, string str2, int index2, int count, ref int pResult);
       
       /// <summary>
       /// The match position comes back through pResult. startIndex and count bound the part of
       /// source that is searched.
       /// </summary>
       [DllImportAttribute("mscoree.dll", EntryPoint = "#307")]  
       public static extern int IndexOfStringOrdinalIgnoreCase(String source, int startIndex, String pattern, int patternLength, int count, ref int pResult);
       
       [DllImportAttribute("mscoree.dll", EntryPoint = "#308")]  
       public static extern int LastIndexOfStringOrdinalIgnoreCase(String source, int startIndex, String pattern, int patternLength, int count, ref int pResult);

       [DllImportAttribute("mscoree.dll", EntryPoint = "#309")]  
       public static extern int GetTitleCaseChar(uint ch, out char result);

       /// <summary>
       /// Returns an opaque per-locale pointer that is passed on unchanged as pNativeCompInfo to
       /// CompareRegion, IndexOfString, LastIndexOfString, IsPrefix and IsSuffix.
       /// </summary>
       [DllImportAttribute("mscoree.dll", EntryPoint = "#310")]  
       public static extern unsafe void* GetNativeCompareInfo(int win32LCID);

       /// <summary>
       /// Each string is given with its own offset and length, so substrings can be compared
       /// without allocating new ones.
       /// </summary>
       [DllImportAttribute("mscoree.dll", EntryPoint = "#311")]  
       public static extern unsafe int CompareRegion(uint flags,
                              String string1, int offset1, int length1,
                              String string2, int offset2, int length2,
                              void *pNativeCompInfo);

       /// <summary>
       /// start and end bound the search within string1, and length2 gives how much of string2 is
       /// matched.
       /// </summary>
       [DllImportAttribute("mscoree.dll", EntryPoint = "#312")]  
       public static extern unsafe int IndexOfString(String string1,
                              String string2,
                              int start,
                              int end,
                              int length2,
                              uint flags,
                              bool bMatchFirstCharOnly,
                              void *pNativeCompInfo);                              

       /// <summary>
       /// Besides the return value, the call writes the end of the match to nMatchEndIndex.
       /// </summary>
       [DllImportAttribute("mscoree.dll", EntryPoint = "#313")]  
       public static extern unsafe int LastIndexOfString(String string1,
                              String string2,
                              int start,
                              int end,
                              int length2,
                              uint flags,
                              out int nMatchEndIndex,
                              void *pNativeCompInfo);

       /// <summary>
       /// Source and prefix lengths are passed explicitly rather than taken from the strings.
       /// </summary>
       [DllImportAttribute("mscoree.dll", EntryPoint = "#314")]  
       public static extern unsafe bool IsPrefix(String source,
                              int sourceLength,
                              String prefix,
                              int prefixLength,
                              uint flags,
                              void *pNativeCompInfo);

       [DllImportAttribute("mscoree.dll", EntryPoint = "#315")]  
       public static extern unsafe bool IsSuffix(String source,
                              int sourceLength,
                              String suffix,
                              int suffixLength,
                              uint flags,
                              void *pNativeCompInfo);

       [DllImportAttribute("mscoree.dll", EntryPoint = "#316")]  
       public static extern int CurrentTimeZone_GetTimeZoneMinuteOffset();

       /// <summary>
       /// The caller allocates arr, and native code fills it with the daylight transition data.
       /// </summary>
       [DllImportAttribute("mscoree.dll", EntryPoint = "#317")]  
       public static extern int CurrentTimeZone_GetDaylightChanges(short[] arr);
       
       [DllImportAttribute("mscoree.dll", EntryPoint = "#318")]  
       public static extern bool IsDBCSLeadByte(int cp, byte test);
   }
}
