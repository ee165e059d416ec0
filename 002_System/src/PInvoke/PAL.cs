/*
 * Console, threading, timer, file system, environment, clock, decimal and floating-point entry
 * points in mscoree.dll. Native objects are handled as opaque values: a create or open call
 * returns an IntPtr or an int handle, directly or through out/ref, and later calls take that
 * handle back. This gives a fixed order: create, use, then delete, close or free. Decimal and
 * double operations return nothing and write their result into a ref parameter. Most other calls
 * return an int alongside any output parameters.
 */
namespace System.PInvoke {
using System;
using System.Security;
using System.Configuration.Assemblies;
using System.Threading;
using System.Reflection.Emit;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;

/// <summary>
/// Holds static extern declarations only, grouped by area, with no managed state shared between
/// them.
/// </summary>
internal static class PAL
{


  /*********************
   * Console functions *
   *********************/

    [DllImport("mscoree.dll", EntryPoint = "#185")]
    public static extern void Console_printf_i(int i, int line);
    
   /// <summary>
   /// The character count is passed with the string, so only the first cch characters are meant to
   /// be written.
   /// </summary>
   [DllImport("mscoree.dll", EntryPoint = "@186")] 
   public static extern void Console_printf_ws(int cch, String psz);
   
   /// <summary>
   /// The pointer variant of the call above: psz must stay pinned for the call, and count limits
   /// how many characters are read.
   /// </summary>
   [DllImport("mscoree.dll", EntryPoint="@187")] 
   public static extern unsafe void Console_printf_wsp(char* psz, int count); 

   /// <summary>
   /// pszBuf is filled in place, and cchBuf tells native code how many characters it holds.
   /// </summary>
   [DllImport("mscoree.dll", EntryPoint = "@188")] 
   public static extern int Console_ReadLine(char[] pszBuf, int cchBuf);


  /***********************
   * Threading functions *
   ***********************/

  /* Returns IntPtr. */
  [DllImport("mscoree.dll", EntryPoint = "#189")] 
  public static extern IntPtr Threading_Mutex_Create();
    
  /// <summary>
  /// Takes the IntPtr returned by Threading_Mutex_Create, and that value must not be used again
  /// after deletion.
  /// </summary>
  [DllImport("mscoree.dll", EntryPoint="#190")] 
  public static extern int  Threading_Mutex_Delete(IntPtr handle); 

  [DllImport("mscoree.dll", EntryPoint="#191")] 
  public static extern int Threading_Mutex_Wait(IntPtr handle); 

  /// <summary>
  /// timeout is an int in the same units as the matching event and thread wait calls, and the
  /// outcome comes back as the int return.
  /// </summary>
  [DllImport("mscoree.dll", EntryPoint="#192")] 
  public static extern int Threading_Mutex_WaitTimeout(IntPtr handle, int timeout); 

  [DllImport("mscoree.dll", EntryPoint="#193")] 
  public static extern int Threading_Mutex_Release(IntPtr handle); 
    
    
  /* Returns IntPtr. */
  [DllImport("mscoree.dll", EntryPoint = "#194")] 
  public static extern IntPtr Threading_Event_Create(bool ManualReset, bool InitalState);
  
  /// <summary>
  /// Ends an event created by Threading_Event_Create, and is the last call that may use that
  /// IntPtr.
  /// </summary>
  [DllImport("mscoree.dll", EntryPoint="#195")]
  public static extern int  Threading_Event_Delete(IntPtr handle); 
   
  /// <summary>
  /// Returns bool, while the timed variant below returns int, so callers handle the two results
  /// differently.
  /// </summary>
  [DllImport("mscoree.dll", EntryPoint="#196")]
  public static extern bool Threading_Event_Wait(IntPtr handle); 
    
  [DllImport("mscoree.dll", EntryPoint="#197")]
  public static extern int Threading_Event_WaitTimeout(IntPtr handle, int timeout); 
    
  [DllImport("mscoree.dll", EntryPoint = "#198")]
  public static extern bool Threading_Event_Set(IntPtr handle); 

  [DllImport("mscoree.dll", EntryPoint = "#199")]
  public static extern bool Threading_Event_Reset(IntPtr handle); 

    
  /* Threads */
  [DllImport("mscoree.dll", EntryPoint = "#200")] 
  public static extern int Threading_Thread_Create(Object threadStart, int maxStackSize, Thread pThreadObject);

  /// <summary>
  /// Takes the same Thread object that was passed to Threading_Thread_Create, so creation must
  /// happen before start.
  /// </summary>
  [DllImport("mscoree.dll", EntryPoint="#201")] 
  public static extern int Threading_Thread_Start(Thread pThreadObject); 
        
  [DllImport("mscoree.dll", EntryPoint="#202")] 
  public static extern int Threading_Thread_Abort(Thread pThreadObject); 
    
  [DllImport("mscoree.dll", EntryPoint="#203")] 
  public static extern int Threading_Thread_Join(Thread pThreadObject); 
        
  /// <summary>
  /// A timed form of Join that reports through the int return whether the wait ended.
  /// </summary>
  [DllImport("mscoree.dll", EntryPoint="#204")] 
  public static extern int Threading_Thread_JoinTimeout(Thread pThreadObject, int timeout); 
        
  [DllImport("mscoree.dll", EntryPoint="#205")] 
  public static extern int Threading_Thread_SetBackground(Thread pThreadObject, bool value); 

  [DllImport("mscoree.dll", EntryPoint="#206")] 
  public static extern int Threading_Thread_SetPriority(Thread pThreadObject, int pri); 
    
  /// <summary>
  /// aProcessors is passed with its element count cProcessors, which must not exceed the array
  /// length.
  /// </summary>
  [DllImport("mscoree.dll", EntryPoint="#207")] 
  public static extern int Threading_Thread_SetProcessorAffinity(Thread pThreadObject, int[] aProcessors, int cProcessors);
	
  [DllImport("mscoree.dll", EntryPoint="#208")] 
  public static extern int Threading_Thread_GetApartmentState(Thread pThreadObject);
	
  [DllImport("mscoree.dll", EntryPoint="#209")] 
  public static extern int Threading_Thread_SetApartmentState(Thread pThreadObject, int apartmentState);
	
  [DllImport("mscoree.dll", EntryPoint="#210")] 
  public static extern void Threading_Thread_Sleep(int MsToSleep); 
  
  /// <summary>
  /// Returns the managed Thread object, while the Lite variant below returns only an IntPtr.
  /// </summary>
  [DllImport("mscoree.dll", EntryPoint="#211")] 
  public static extern Thread Threading_Thread_CurrentThread();
  
  [DllImport("mscoree.dll", EntryPoint="#212")]
  public static extern IntPtr Threading_Thread_CurrentThreadLite();
  
  [DllImport("mscoree.dll", EntryPoint="#213")] 
  public static extern void Threading_Thread_NameChange(Thread pThreadObject);
	
  /// <summary>
  /// Passes the same Thread object used by the other thread calls.
  /// </summary>
  [DllImport("mscoree.dll", EntryPoint="#214")] 
  public static extern void Threading_Thread_Destroy(Thread pThreadObject);
  
  

  /// <summary>
  /// Returns the domain's LocalDataStore, and the setter below accepts it back typed only as
  /// Object.
  /// </summary>
  [DllImport("mscoree.dll", EntryPoint="#215")] 
  public static extern LocalDataStore Threading_Thread_GetDomainLocalStore();
    
  [DllImport("mscoree.dll", EntryPoint="#216")] 
  public static extern void Threading_Thread_SetDomainLocalStore(Object dls);
    

  /* Timer */
  [DllImport("mscoree.dll", EntryPoint="#217")] 
  public static extern int Threading_Timer_initTimer(Object callback, Object securityEngine, ref int handle); 
        
  /// <summary>
  /// handle is the value written by Threading_Timer_initTimer through its ref parameter, so init
  /// must run first. dueTime is unsigned.
  /// </summary>
  [DllImport("mscoree.dll", EntryPoint="#218")] 
  public static extern int Threading_Timer_startTimer(int handle, uint dueTime, bool IsHttpRequest);
        
  /// <summary>
  /// Cancels the timer but does not release it; freeTimer below is the separate final step.
  /// </summary>
  [DllImport("mscoree.dll", EntryPoint="#219")] 
  public static extern bool Threading_Timer_cancelTimer(int timer); 

  /// <summary>
  /// After this call the handle must not be passed to startTimer or cancelTimer again.
  /// </summary>
  [DllImport("mscoree.dll", EntryPoint="#220")] 
  public static extern void Threading_Timer_freeTimer(int timer); 

   /* File System functions */
   [DllImport("mscoree.dll", EntryPoint = "@221")]
   public static extern int File_Open(String filePath, int mode, int access, int share, out int handle);

   /// <summary>
   /// Closes the handle that File_Open produced through its out parameter.
   /// </summary>
   [DllImport("mscoree.dll", EntryPoint = "@222")]
   public static extern int File_Close(int handle);
   
   /// <summary>
   /// offset and count select the span of buffer to fill, and the number of bytes actually read
   /// comes back in BytesRead.
   /// </summary>
   [DllImport("mscoree.dll", EntryPoint = "#223")]
   public static extern int File_Read(int handle, byte[] buffer, int offset, int count, out int BytesRead);
   
   /// <summary>
   /// Same buffer contract as File_Read, with BytesWritten reporting how many bytes were written.
   /// </summary>
   [DllImport("mscoree.dll", EntryPoint = "#224")]
   public static extern int File_Write(int handle, byte[] buffer, int offset, int count, out int BytesWritten);

   /// <summary>
   /// offset and newOffset are int, so positions beyond the int range cannot be expressed. start
   /// gives the seek origin as an int code.
   /// </summary>
   [DllImport("mscoree.dll", EntryPoint = "@225")]
   public static extern int File_Seek(int handle, int offset, int start, out int newOffset);
   
   /// <summary>
   /// The size comes back as an unsigned 32-bit value through size.
   /// </summary>
   [DllImport("mscoree.dll", EntryPoint = "@226")]
   public static extern int File_GetFileSize(int handle, out uint size);
   
   [DllImport("mscoree.dll", EntryPoint = "@227")]
   public static extern int File_SetFileAttributes(String fullPath, int attributes);
   
   [DllImport("mscoree.dll", EntryPoint = "@228")]
   public static extern int File_GetFileAttributes(String fullPath, out int attributes);

   /// <summary>
   /// The attribute struct is passed by ref, so native code fills the caller's copy in place.
   /// </summary>
   [DllImport("mscoree.dll", EntryPoint = "@229")]
   public static extern int File_GetFileAttributesEx(String fullPath,  ref System.Host.HostNative.FILE_ATTRIBUTE_DATA data);

   /// <summary>
   /// chBuf's capacity is given as cchBuf, and the produced length comes back in cc.
   /// </summary>
   [DllImport("mscoree.dll", EntryPoint = "@230")]
   public static extern int File_GetFullPathName(String fullPath, StringBuilder chBuf, int cchBuf, out int cc);

   [DllImport("mscoree.dll", EntryPoint = "@231")]
   public static extern bool File_IsRootDirectory(String path);
    
   [DllImport("mscoree.dll", EntryPoint = "@232")]
   public static extern int File_CreateDirectory(String fullPath);

   /// <summary>
   /// The caller supplies outBuffer and its capacity, and cc reports the length that was written.
   /// </summary>
   [DllImport("mscoree.dll", EntryPoint = "@233")]
   public static extern int File_GetCurrentDirectory(char[] outBuffer, int cchBuffer, out int cc);

   [DllImport("mscoree.dll", EntryPoint = "@234")]
   public static extern int File_SetCurrentDirectory(String path);
    
   [DllImport("mscoree.dll", EntryPoint = "@235")]
   public static extern int File_MoveFile(String srcDirName, String dstDirName);

   /// <summary>
   /// bFailIfExists decides whether an existing destination file stops the copy.
   /// </summary>
   [DllImport("mscoree.dll", EntryPoint = "@236")]
   public static extern int File_CopyFile(String srcDirName, String dstDirName, bool bFailIfExists);
   
   [DllImport("mscoree.dll", EntryPoint = "@237")]
   public static extern int File_RemoveDirectory(String path);
   
   [DllImport("mscoree.dll", EntryPoint = "@238")]
   public static extern int File_DeleteFile(String path);
   
   [DllImport("mscoree.dll", EntryPoint = "@239")]
   public static extern int File_GetTempPath(char[] buffer, int cchBuffer, out int cc);
   
   [DllImport("mscoree.dll", EntryPoint = "@240")]
   public static extern int File_GetTempFileName(String path, char[] buffer, int cchBuffer, out int cc);
   
   /// <summary>
   /// Opens a directory search, writes the first entry into data, and returns a handle through out
   /// handle. File_ReadDir uses that handle for each later entry, and File_CloseDir ends the
   /// search.
   /// </summary>
   [DllImport("mscoree.dll", EntryPoint = "#241")]
   public static extern int File_OpenAndReadDir(String fileName, out int handle, System.Host.HostNative.FIND_DATA data);
   
   [DllImport("mscoree.dll", EntryPoint = "#242")]
   public static extern int File_ReadDir(int handle, System.Host.HostNative.FIND_DATA data);
   
   /// <summary>
   /// Must be called with the handle from File_OpenAndReadDir once enumeration is done.
   /// </summary>
   [DllImport("mscoree.dll", EntryPoint = "@243")]
   public static extern int File_CloseDir(int handle);
   
   [DllImport("mscoree.dll", EntryPoint = "@244")]
   public static extern int File_SetEndOfFile(int handle, int value);

    [DllImport("mscoree.dll", EntryPoint = "@245")]
   public static extern int File_Flush(int handle);
    
    /// <summary>
    /// No buffer length is passed, so the StringBuilder's capacity is the only limit that native
    /// code sees.
    /// </summary>
    [DllImport("mscoree.dll", EntryPoint = "@246")]
    public static extern int Environment_GetSpecialFolder(StringBuilder chBuf, int nFolder, bool fCreate);

    /// <summary>
    /// All four version parts come back through out parameters, and the int return is separate from
    /// them.
    /// </summary>
    [DllImport("mscoree.dll", EntryPoint = "#247")]
    public static extern int Environment_OSVersion(out int major,out int minor,out int build,out int platId);
    
    [DllImport("mscoree.dll", EntryPoint = "#248")]
    public static extern int Environment_GetProcessorCount();

    [DllImport("mscoree.dll", EntryPoint = "#249")]
    public static extern int Environment_TickCount();
    

    /// <summary>
    /// The struct is passed by ref and is filled by native code.
    /// </summary>
    [DllImport("mscoree.dll", EntryPoint = "#250")]
    public static extern bool DateTime_GetSystemTime(ref InternalSystemTime st);

    [DllImport("mscoree.dll", EntryPoint = "#251")]
    public static extern String CurrentTimeZone_GetDaylightName();

    [DllImport("mscoree.dll", EntryPoint = "#252")]
    public static extern String CurrentTimeZone_GetStandardName();
    

    /// <summary>
    /// The operands are passed by ref and the sum is written into result, which is the pattern for
    /// every Decimal call here.
    /// </summary>
    [DllImport("mscoree.dll", EntryPoint = "#253")]
    public static extern void Decimal_Add(ref Decimal d1, ref Decimal d2, ref Decimal result);
    
    [DllImport("mscoree.dll", EntryPoint = "#254")]
    public static extern int Decimal_Compare(ref Decimal d1, ref Decimal d2);
    
    [DllImport("mscoree.dll", EntryPoint = "#255")]
    public static extern void Decimal_Divide(ref Decimal d1, ref Decimal d2, ref Decimal result);
    
    [DllImport("mscoree.dll", EntryPoint = "#256")]
    public static extern void Decimal_Multiply(ref Decimal d1, ref Decimal d2, ref Decimal result);
    
    [DllImport("mscoree.dll", EntryPoint = "#257")]
    public static extern void Decimal_Subtract(ref Decimal d1, ref Decimal d2, ref Decimal result);
    
    [DllImport("mscoree.dll", EntryPoint = "#258")]
    public static extern void Decimal_Floor(ref Decimal d, ref Decimal result);
    
    [DllImport("mscoree.dll", EntryPoint = "#259")]
    public static extern void Decimal_Truncate(ref Decimal d, ref Decimal result);

    /// <summary>
    /// n is the number of decimal places passed to native rounding. For example, 2 asks for a
    /// result with two digits after the point.
    /// </summary>
    [DllImport("mscoree.dll", EntryPoint = "#260")]
    public static extern void Decimal_Round(ref Decimal d, int n, ref Decimal result);

    [DllImport("mscoree.dll", EntryPoint = "#261")]
    public static extern void Decimal_Remainder(ref Decimal d1, ref Decimal d2, ref Decimal result);

    /// <summary>
    /// Converts between double and decimal through ref parameters only, with nothing returned.
    /// </summary>
    [DllImport("mscoree.dll", EntryPoint = "#262")]
    public static extern void Decimal_FromDouble(ref Double din, ref Decimal dout);
    
    [DllImport("mscoree.dll", EntryPoint = "#263")]
    public static extern void Decimal_ToDouble(ref Decimal din, ref Double dout);
    
    [DllImport("mscoree.dll", EntryPoint = "#264")]
    public static extern void Decimal_FromSingle(ref Single fin, ref Decimal dout);
    
    [DllImport("mscoree.dll", EntryPoint = "#265")]
    public static extern void Decimal_ToSingle(ref Decimal din, ref Single fout);


    /// <summary>
    /// The float is passed by ref, and the answer is the bool return.
    /// </summary>
    [DllImport("mscoree.dll", EntryPoint = "#266")]
    public static extern bool Single_IsInfinity(ref float f);
    
    [DllImport("mscoree.dll", EntryPoint = "#267")]
    public static extern bool Single_IsNegative(ref float f);

    [DllImport("mscoree.dll", EntryPoint = "#268")]
    public static extern bool Double_IsInfinity(ref double d);
    
    [DllImport("mscoree.dll", EntryPoint = "#269")]
    public static extern bool Double_IsNegative(ref double d);

    /// <summary>
    /// Each Double call reads its input by ref and writes its output into result rather than
    /// returning it.
    /// </summary>
    [DllImport("mscoree.dll", EntryPoint = "#270")]
    public static extern void Double_Abs(ref Double d, ref Double result);
    
    [DllImport("mscoree.dll", EntryPoint = "#271")]
    public static extern void Double_Ceil(ref Double d, ref Double result);
    
    [DllImport("mscoree.dll", EntryPoint = "#272")]
    public static extern void Double_Floor(ref Double d, ref Double result);
    
    [DllImport("mscoree.dll", EntryPoint = "#273")]
    public static extern void Double_Sqrt(ref Double d, ref Double result);
    
    [DllImport("mscoree.dll", EntryPoint = "#274")]
    public static extern void Double_Power(ref Double d1, ref Double d2, ref Double result);
    
    [DllImport("mscoree.dll", EntryPoint = "#275")]
    public static extern void Double_Sin(ref Double f, ref Double result);
    
    [DllImport("mscoree.dll", EntryPoint = "#276")]
    public static extern void Double_ASin(ref Double f, ref Double result);
    
    [DllImport("mscoree.dll", EntryPoint = "#277")]
    public static extern void Double_Sinh(ref Double f, ref Double result);
    
    [DllImport("mscoree.dll", EntryPoint = "#278")]
    public static extern void Double_Cos(ref Double f, ref Double result);
    
    [DllImport("mscoree.dll", EntryPoint = "#279")]
    public static extern void Double_ACos(ref Double f, ref Double result);
    
    [DllImport("mscoree.dll", EntryPoint = "#280")]
    public static extern void Double_Cosh(ref Double f, ref Double result);
    
    [DllImport("mscoree.dll", EntryPoint = "#281")]
    public static extern void Double_Tan(ref Double f, ref Double result);
    
    [DllImport("mscoree.dll", EntryPoint = "#282")]
    public static extern void Double_ATan(ref Double f, ref Double result);
    
    /// <summary>
    /// Takes two inputs, f1 and f2, plus the result slot, unlike the single-input trig calls.
    /// </summary>
    [DllImport("mscoree.dll", EntryPoint = "#283")]
    public static extern void Double_ATan2(ref Double f1, ref Double f2, ref Double result);
    
    [DllImport("mscoree.dll", EntryPoint = "#284")]
    public static extern void Double_Tanh(ref Double f, ref Double result);
    
    [DllImport("mscoree.dll", EntryPoint = "#285")]
    public static extern void Double_Exp(ref Double f, ref Double result);
    
    [DllImport("mscoree.dll", EntryPoint = "#286")]
    public static extern void Double_Log(ref Double f, ref Double result);
    
    [DllImport("mscoree.dll", EntryPoint = "#287")]
    public static extern void Double_Log10(ref Double f, ref Double result);


    /// <summary>
    /// Takes no arguments and returns a bool flag from native code.
    /// </summary>
    [DllImport("mscoree.dll", EntryPoint = "#288")]
    public static extern bool Security_IsEnabled();



}
}
