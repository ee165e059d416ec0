/*
 * Declares extern entry points and the value types passed to them, so managed callers can hand
 * handles, buffers and records to native code. Records such as ProviderRecord, ObjectInfo,
 * PendingRequest and LayoutRecord travel by ref, so the native side can read and overwrite the
 * caller's copy. Several calls pair a buffer pointer with a size and a ref or out count, and the
 * arithmetic calls return an int while delivering their value through an out parameter.
 * ContextDefault is the only mutable state the class holds, and every caller shares it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

#pragma warning disable CS0626

/// <summary>
/// Warning CS0626, which the compiler raises for extern members that carry no import attribute, is
/// disabled just above for the whole file, so these declarations compile without it.
/// </summary>
internal static class NativeMethods
{
	/// <summary>
	/// Being static readonly, it can be assigned only during this class's type initialization.
	/// </summary>
	internal static readonly IntPtr InvalidHandleValue;
	/// <summary>
	/// Not readonly, so any caller can overwrite this shared copy, and passing it by ref to
	/// QueryRecordDetails lets native code write into it as well.
	/// </summary>
	internal static ContextInfo ContextDefault;

	/// <summary>
	/// PreserveSig keeps each signature exactly as declared, so bool and int results reach the
	/// caller directly; a bool return is marshaled as a 4-byte Win32 BOOL by default.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern bool CloseHandle(IntPtr handle);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern bool AssociateHandle(IntPtr handle, IntPtr target);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern bool IsHandleValid(IntPtr handle);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern IntPtr OpenNamedObject(ref PendingRequest request, int access, int flags, string name);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern IntPtr CreateNamedObject(string name, uint access, int share, ref PendingRequest request, int mode, int attributes, int template);
	/// <summary>
	/// The callback delegate becomes a native function pointer only for this call; if native code
	/// keeps that pointer, the caller must hold a reference to the delegate until it is done, or
	/// the garbage collector may reclaim it.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern bool GetQueuedCompletion(IntPtr handle, [Out] IntPtr buffer, uint length, [In] ref NativeOverlapped overlapped, IoCompletionCallback callback);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern uint GetLastStatus(IntPtr handle, int code);
	/// <summary>
	/// transferred is out, so it needs no starting value and is written by the callee.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern bool GetOverlappedResult(IntPtr handle, IntPtr buffer, uint length, out uint transferred, [In] ref NativeOverlapped overlapped);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern void SetHandleFlags(IntPtr handle, int flags);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern bool WaitForCompletion(IntPtr handle, [In] ref NativeOverlapped overlapped, out int transferred, bool wait);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern uint SetStatusTimeout(int timeout, bool enable);
	/// <summary>
	/// record, required and written are ref, so the caller must initialise them before the call and
	/// reads them back afterwards.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public static extern bool EnumerateRecords(IntPtr handle, ref ProviderRecord record, int index, ref int required, IntPtr buffer, int size, ref int written);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public static extern bool QueryRecordDetails(IntPtr handle, ref ProviderRecord record, ref ContextInfo context, ref ulong type, IntPtr buffer, int size, ref int required, uint flags);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern bool ReadRecord(IntPtr handle, int index, ref ProviderRecord record);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern int CountItems(IntPtr handle);
	/// <summary>
	/// ObjectInfo is passed by ref here and to both ReadStructuredData overloads, so one
	/// caller-owned instance can carry values between these calls.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern bool LookupByGuid(IntPtr handle, ref ProviderRecord record, ref Guid guid, int index, ref ObjectInfo info);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern IntPtr OpenByGuid(ref Guid guid, string name, int parent, int flags);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern bool ReadStructuredData(IntPtr handle, ref ObjectInfo info, IntPtr buffer, int size, ref int required, IntPtr reserved);
	/// <summary>
	/// Because NamedValue holds a string it is not blittable; the marshaler copies it out before
	/// the call and back after it, since it is passed by ref.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern bool ReadStructuredData(IntPtr handle, ref ObjectInfo info, ref NamedValue value, int size, ref int required, IntPtr reserved);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern bool FetchRecordLength(IntPtr handle, ref ProviderRecord record, IntPtr buffer, uint size, out uint required);
	/// <summary>
	/// As with ComputeRemainder, ComputeQuotient and ComputeProduct, the computed value arrives
	/// through result and the int return is left for the caller to check.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern int ComputeSum(out uint result, uint left, uint right);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern int SendMessageBlock(uint message, IntPtr buffer, int size, uint flags);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern int ComputeRemainder(out uint result, uint left, uint right);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern int ComputeQuotient(out uint result, uint left, uint right);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern int ComputeProduct(out uint result, uint left, uint right);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern bool InitializeRecord(IntPtr handle, ref LayoutRecord record);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern bool MatchHandles(IntPtr first, IntPtr second, int length);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern void ResetGuid(ref Guid guid);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern bool TryGetHandle(IntPtr handle, ref IntPtr result);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern bool IsSignaled(IntPtr handle);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern bool CompareBuffers(IntPtr first, IntPtr second, int length);
	/// <summary>
	/// ScaleTable is copied field by field in declaration order, so reordering its fields changes
	/// what native code sees.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern int ReadStatus(IntPtr handle, ref ScaleTable table);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern int SumShorts(short value, IntPtr data, ref short result, IntPtr context);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern bool VerifyHandle(IntPtr handle, IntPtr buffer, int length);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern bool CheckHandle(IntPtr handle, IntPtr buffer, int length);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	internal static extern int DiffShorts(short value, IntPtr data, ref short result, IntPtr context);
	/// <summary>
	/// length is ref, so it goes in with the caller's value and comes back with whatever the callee
	/// writes.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public static extern int ExchangeData(int type, ushort page, ushort usage, IntPtr data, ref uint length, IntPtr context, IntPtr report, uint reportLength);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public static extern int TransferRecords(int type, ushort page, ushort collection, ushort usage, IntPtr data, ushort count, IntPtr context, IntPtr report, uint reportLength);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public static extern int ControlRecord(int type, IntPtr data, ref uint length, IntPtr context, IntPtr report, uint reportLength);
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public static extern int QueryStatus(int type, IntPtr context);

	/// <summary>
	/// Evaluates to 0 on every read, since it returns default(int); DefaultLimit below behaves the
	/// same.
	/// </summary>
	internal static int DefaultCount => default(int);

	internal static int DefaultLimit => default(int);

	/// <summary>
	/// ZeroId and NilId both return default(Guid), equal to Guid.Empty, on every read.
	/// </summary>
	internal static Guid ZeroId => default(Guid);

	internal static Guid NilId => default(Guid);

	/// <summary>
	/// Passed by ref to OpenNamedObject and CreateNamedObject; the bool field marshals as 4 bytes
	/// by default, so the struct is copied rather than pinned.
	/// </summary>
	internal struct PendingRequest
	{
		public int Status;
		public IntPtr Handle;
		public bool IsPending;

		/// <summary>
		/// Static and independent of Status, it returns 0 on every read.
		/// </summary>
		public static int ResultCode => default(int);

	}
	/// <summary>
	/// Revision below reads no field and returns 0.
	/// </summary>
	internal struct ObjectInfo
	{
		internal int Flags;
		internal Guid Identifier;
		internal int Length;
		internal IntPtr Buffer;

		public int Revision => default(int);
	}
	/// <summary>
	/// Taken by ref in five extern calls: EnumerateRecords, QueryRecordDetails, ReadRecord,
	/// LookupByGuid and FetchRecordLength. Epoch returns 0 on every read.
	/// </summary>
	internal struct ProviderRecord
	{
		internal int Flags;
		internal Guid Token;
		internal int Count;
		internal IntPtr Buffer;

		public int Epoch => default(int);
	}
	/// <summary>
	/// Explicit offsets fix Major at bytes 0–1, Minor at 2–3 and Reserved at 4–7, an 8-byte field
	/// layout; Size returns default(uint), 0, whatever the fields hold.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	internal struct StatusWords
	{
		[FieldOffset(0x0)] public ushort Major;
		[FieldOffset(0x2)] public ushort Minor;
		[FieldOffset(0x4)] public uint Reserved;

		public uint Size => default(uint);
	}
	/// <summary>
	/// Fields follow declaration order under the default sequential layout; Palette and Data.Values
	/// are managed array references, not inline storage.
	/// </summary>
	internal struct ExtendedDeviceInfo
	{
		internal ushort Type;
		internal byte Kind;
		internal bool IsEnabled;
		internal ushort Width;
		internal ushort Height;
		internal ushort Depth;
		internal ushort Stride;
		internal bool IsLocked;
		internal bool IsVisible;
		internal bool IsReadOnly;
		internal bool IsHidden;
		internal bool IsSystem;
		internal byte Channel;
		internal ushort Alignment;
		internal ushort Padding;
		internal ushort[] Palette;
		internal uint Offset;
		internal uint Span;
		internal int Left;
		internal int Top;
		internal int Right;
		internal int Bottom;
		internal ExtendedDeviceInfo.ArrayBuffer Data;
		internal struct ArrayBuffer
		{
			internal ushort[] Values;
		}
	}
	/// <summary>
	/// All fields are blittable, so InitializeRecord can receive a pointer to the caller's instance
	/// and fill it in place.
	/// </summary>
	internal struct LayoutRecord
	{
		internal int Id;
		internal ushort Code;
		internal ushort Category;
		internal short Delta;
	}
	/// <summary>
	/// A Guid followed by a ulong, both blittable; it reaches native code through
	/// QueryRecordDetails.
	/// </summary>
	internal struct ContextInfo
	{
		public Guid Key;
		public ulong Mask;
	}
	/// <summary>
	/// Like ExtendedDeviceInfo, the Entries and IndexData.Indices arrays are references held in the
	/// struct, not inline element storage.
	/// </summary>
	internal struct ExtendedLayout
	{
		internal ushort Category;
		internal byte Level;
		internal bool IsActive;
		internal ushort Count;
		internal ushort Limit;
		internal ushort Weight;
		internal ushort Rank;
		internal bool IsMarked;
		internal bool IsDirty;
		internal bool IsClosed;
		internal bool IsFixed;
		internal uint[] Entries;
		internal ExtendedLayout.IndexBuffer IndexData;
		internal struct IndexBuffer
		{
			internal ushort[] Indices;
		}
	}
	/// <summary>
	/// StdCall fixes the calling convention of the function pointer that native code receives for
	/// this delegate.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate void IoCompletionCallback(int dwErrorCode, int dwNumbmerOfBytesTransfered, IntPtr lpOverlapped);

	/// <summary>
	/// In sequential order the Samples array reference sits between Fifth and Sixth.
	/// </summary>
	internal struct ScaleTable
	{
		internal short First;
		internal short Second;
		internal short Third;
		internal short Fourth;
		internal short Fifth;
		internal short[] Samples;
		internal short Sixth;
		internal short Seventh;
		internal short Eighth;
		internal short Ninth;
		internal short Tenth;
		internal short Eleventh;
		internal short Twelfth;
		internal short Thirteenth;
		internal short Fourteenth;
		internal short Fifteenth;
	}
	/// <summary>
	/// CharSet.Unicode makes Label marshal as a UTF-16 string, and sequential layout keeps Index
	/// first at offset 0.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct NamedValue
	{
		internal int Index;
		internal string Label;
	}
}
