using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
namespace System.Media {
    /// <summary>
    /// WaveParser reads a wave stream and plays it.  It also has the From-the-
    /// stream read functions.
    /// </summary>
    internal class WaveParser {
        /// <summary>
        /// Holds every instance between Lock and Unlock, so a playing parser and the delegate it
        /// gave the driver stay reachable after the caller drops it. Hashtable.Add throws on a
        /// duplicate key, so Lock must never run twice without an Unlock in between.
        /// </summary>
        private static Hashtable activePlayers = new Hashtable();
        // Windows CE Declarations
        [StructLayout(LayoutKind.Sequential)]
        internal class WAVEHDR {
            internal IntPtr lpData;
            internal int dwBufferLength;
            internal int dwBytesRecorded;
            internal int dwUser;
            internal WHDR dwFlags;
            internal int dwLoops;
            internal IntPtr lpNext;
            internal int reserved;
        }
        internal struct RiffHeader {
            internal ChunkHeader Chunk;
            internal WaveHeaderData Data;
            /// <summary>
            /// Rejects anything whose outer chunk is not RIFF with a WAVE type before any other
            /// chunk is read.
            /// </summary>
            internal void Verify() {
                if (this.Chunk.Id != ChunkTypes.RIFF ||
                    this.Data.RiffType != ChunkTypes.WAVE) {
                    throw new InvalidOperationException(SR.GetString(SR.InvalidWaveFile));
                }
            }
        }
        internal struct ChunkHeader {
            internal ChunkTypes Id;
            internal int ChunkDataSize;
        }
        /// <summary>
        /// Chunk ids are stored as four ASCII bytes, read here as one little-endian int and
        /// compared directly with ChunkHeader.Id.
        /// </summary>
        internal enum ChunkTypes : int {
            RIFF = 0x46464952,
            WAVE = 0x45564157,
            FORMAT = 0x20746d66,
            DATA = 0x61746164,
            FACT = 0x74636166,
            WAVL = 0x6C766177,
            SILENT = 0x746E6C73,
            CUE = 0x20657563,
            PLIST = 0x746E6C73,
            LIST = 0x746E696C,
            LABEL = 0x6C62616C,
            NOTE = 0x65746f6e,
            LTEXT = 0x7478746c,
            SAMPLER = 0x6C706D73,
            INST = 0x74736e69,
        }
        /// <summary>
        /// Format tags as stored in the fmt chunk. Nothing here checks them; the tag reaches
        /// waveOutOpen unchanged and the driver decides what it can play.
        /// </summary>
        internal enum Compression : short {
            PCM = 1,              // PCM
            MS_ADPCM = 2,         // Microsoft ADPCM Format
            ALAW = 6,             // ITU-T standard  
            MULAW = 7,            // ITU-T standard
            IMA_ADPCM = 17,       // IMA ADPCM Format
            YAMAHA_ADPCM = 20,    // Yamaha ADPCM Format
            GSM610 = 49,          // GSM 6.10 Format
            ADPCM = 64,           // ADPCM Format
            MPEG = 80,            // MPEG-1 Format
        }
        internal struct DataHeader {
            internal ChunkHeader Chunk;
        }
        internal struct WAVEFORMATEX {
            internal WaveFormat waveFormat;
            internal ExtraFormatData extraFormat;
        }
        /// <summary>
        /// The fixed 1024-byte tail lets any fmt chunk up to the size of WAVEFORMATEX fit, and Load
        /// rejects larger chunks.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)] internal struct ExtraFormatData {
            internal const int MaxExtraSize = 1024;
            internal short cbSize;  // Size of extension not including size of cbSize
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxExtraSize)]
            internal byte[] extraFormat;
        }
        internal struct FormatHeader {
            internal ChunkHeader Chunk;
            internal WAVEFORMATEX WaveFormat;
        }
        [FlagsAttribute]
        internal enum OPEN_FLAGS : int {
            CALLBACK_EVENT = 0x00050000,    /* dwCallback is an EVENT handle */
            CALLBACK_FUNCTION = 0x00030000, /* dwCallback is a FARPROC */
            CALLBACK_NULL = 0x00000000,    /* no callback */
            CALLBACK_THREAD = 0x00020000,    /* dwCallback is a THREAD handle */
            CALLBACK_WINDOW = 0x00010000,    /* dwCallback is a HWND */
            WAVE_FORMAT_QUERY = 0x0001,
            WAVE_ALLOWSYNC = 0x0002,
            WAVE_MAPPED = 0x0004,
            WAVE_FORMAT_DIRECT = 0x0008,
            WAVE_FORMAT_DIRECT_QUERY = (WAVE_FORMAT_QUERY | WAVE_FORMAT_DIRECT),
            WAVE_NOMIXER = 0x0080
        }
        internal static class UnsafeNativeMethods {
            private const string LIBRARY = "coredll.dll";
            [DllImport(LIBRARY)]
            internal static extern int waveOutOpen(out int phwo, int uDeviceID,
                ref WaveParser.WAVEFORMATEX pwfx, IntPtr dwCallback,
                int dwInstance, WaveParser.OPEN_FLAGS fdwOpen);
            [DllImport(LIBRARY)]
            internal static extern int waveOutClose(int hwo);
            [DllImport(LIBRARY)]
            internal static extern int waveOutPrepareHeader(int hwo,
                WaveParser.WAVEHDR pwh, int cbwh);
            [DllImport(LIBRARY)]
            internal static extern int waveOutUnprepareHeader(int hwo,
                WaveParser.WAVEHDR pwh, int cbwh);
            [DllImport(LIBRARY)]
            internal static extern int waveOutWrite(int hwo,
                WaveParser.WAVEHDR pwh, int cbwh);
            [DllImport(LIBRARY)]
            internal static extern int waveOutReset(int hwo);
            [DllImport(LIBRARY, CharSet = CharSet.Unicode)]
            internal static extern int waveOutGetErrorText(int mmrError, StringBuilder pszText, int cchText);
            /// <summary>
            /// Passed as the device id so that the system picks a device able to play the format.
            /// </summary>
            internal const int WAVE_MAPPER = -1;
        }
        [FlagsAttribute]
        internal enum WHDR : int {
            WHDR_DONE = 0x00000001,    /* done bit */
            WHDR_PREPARED = 0x00000002,    /* set if this header has been prepared */
            WHDR_BEGINLOOP = 0x00000004,    /* loop start block */
            WHDR_ENDLOOP = 0x00000008,    /* loop end block */
            WHDR_INQUEUE = 0x00000010,    /* reserved for driver */
        }
        /// <summary>
        /// Compared with uMsg in waveOutCallBackProc; other messages are ignored.
        /// </summary>
        internal enum WOM_MSG : int {
            WOM_OPEN = 0x3BB,
            WOM_CLOSE = 0x3BC,
            WOM_DONE = 0x3BD
        }
        /// <summary>
        /// This layout takes 16 bytes (2+2+4+4+2+2), the smallest fmt chunk that Load accepts.
        /// </summary>
        internal struct WaveFormat {                  // Required, always present.
            internal Compression CompressionCode;     // { PCM, MSADPCM, ... }
            internal short Channels;                  // { 1=mono, 2=stereo }
            internal int SampleRate;                  // { 8.0kz, 11.025kz, 22.05kz, 44.1kz ... }
            internal int BytesPerSecond;              // Calculated average data rate
            internal short BlockAlign;                // Block alignment of the wave data
            internal short SignificantBitsPerSample;  // with PCM, this would be be {8,16}
        }
        internal struct WaveHeaderData {
            internal ChunkTypes RiffType;  // 'WAVE'
        }
        internal delegate void WaveOutCallBackDelegate(int hdrvr, uint uMsg, uint dwUser, uint dw1, uint dw2);

        /// <summary>
        /// Kept in a field so that the delegate whose function pointer goes to waveOutOpen is not
        /// collected while the device is open.
        /// </summary>
        private WaveOutCallBackDelegate _waveOutCallBack;        // WaveOut callback
        private object _lockItem = new Object();                          // Object used for synchronization during locking
        private ManualResetEvent _deviceClosedEvent;             // allows to wait until the waveOut device is closed.
        private bool _isLoaded;                                  // Is the wave stream loaded?
        private Stream _stream;                                  // e.g file on disk , could be a stream in memory as well.
        private int _dataLeft;                                   // Keep track how much data is left to read from stream since the stream may not support seek.
        private byte[] _waveData;                                // Raw wave data.
        private GCHandle _waveDataHandle;                        // Pinning Handle if the _waveData
        private WAVEHDR _waveOutHeader;                          // waveOut Header
        private GCHandle _waveOutHeaderHandle;                   // Pinning Handle for the _waveOutHeader
        private RiffHeader _riffHeader;                          // Riff Header in the stream
        private DataHeader _dataHeader;                          // Data Header in the stream
        private FormatHeader _formatHeader;                      // Format Header in the stream
        private int _deviceHandle;                               // handle of the opened waveOut device.
        private volatile Thread _donePlayingThread;              // thread running onDonePlaying after WOM_DONE.

        /// <summary>
        // Stream the stream contains the wave data.
        // It is the caller responsibility to dispose the stream.
        // This Stream needs to be seekable.
        /// </summary>
        internal WaveParser(Stream stream) {
            _stream = stream;
            // Read budget for the RIFF header itself, an 8-byte chunk header plus a 4-byte type,
            // so 12 bytes. GetBytesFormStream refuses any read larger than _dataLeft.
            _dataLeft = Marshal.SizeOf(_riffHeader);
            _riffHeader = new RiffHeader();
            _dataHeader = new DataHeader();
            _formatHeader = new FormatHeader();
            _waveOutCallBack = new WaveOutCallBackDelegate(waveOutCallBackProc);
            // Starts signaled, so Stop and onDonePlaying return at once when no device was ever
            // opened. WOM_OPEN resets it and WOM_CLOSE sets it again.
            _deviceClosedEvent = new ManualResetEvent(true);
            _waveOutHeader = new WAVEHDR();
        }

        /// <summary>
        /// load seek the stream and parse headers.
        /// if stream is not seekable load will throw an exception
        /// </summary>
        internal void Load() {
            // Every failure leaves _isLoaded false and _waveData null and surfaces as an
            // InvalidOperationException.
            bool formatChunck = false;
            bool dataChunk = false;
            try {
                // Read the riff header. If it's not a wave
                // file, should throw an exception.
                this._riffHeader = (RiffHeader)FillStructureFromStream(typeof(RiffHeader), 0);
                _riffHeader.Verify();
                // From here on, every read and skip is bounded by the RIFF size, so a chunk
                // claiming more than the file holds fails instead of over-reading.
                _dataLeft = this._riffHeader.Chunk.ChunkDataSize;
                // Ends only once both fmt and data have been seen. A stream that ends first fails
                // inside the read helpers.
                while (!dataChunk || !formatChunck) {
                    ChunkHeader chunk = (ChunkHeader)FillStructureFromStream(typeof(ChunkHeader), 0);
                    switch (chunk.Id) {
                    case ChunkTypes.FORMAT:
                        // Get the format from the wave chunk.
                        // Only one format chunk is allowed.
                        if (formatChunck) {
                            throw new InvalidOperationException(SR.GetString(SR.InvalidWaveData));
                        }
                        // The format chunk smaller than WaveFormat or
                        // bigger than WAVEFORMATEX means that the file is
                        // corupted.
                        if (chunk.ChunkDataSize < Marshal.SizeOf(typeof(WaveFormat))) {
                            throw new InvalidOperationException(SR.GetString(SR.InvalidWaveData));
                        }
                        if (chunk.ChunkDataSize > Marshal.SizeOf(typeof(WAVEFORMATEX))) {
                            throw new InvalidOperationException(SR.GetString(SR.InvalidWaveData));
                        }
                        this._formatHeader.Chunk = chunk;
                        this._formatHeader.WaveFormat =
                            (WAVEFORMATEX)FillStructureFromStream(typeof(WAVEFORMATEX), chunk.ChunkDataSize);
                        // We are setting cbSize to 0 if the file
                        // only specifies a portion of the format (i.e. WaveFormat)
                        // instead of WAVEFORMATEX. This might enhance performances.
                        if (Marshal.SizeOf(typeof(WaveFormat)) == _formatHeader.Chunk.ChunkDataSize) {
                            this._formatHeader.WaveFormat.extraFormat.cbSize = 0;
                        }
                        if (this._formatHeader.WaveFormat.extraFormat.cbSize < 0 ||
                            this._formatHeader.WaveFormat.extraFormat.cbSize > ExtraFormatData.MaxExtraSize) {
                            throw new InvalidOperationException(SR.GetString(SR.InvalidWaveData));
                        }
                        formatChunck = true;
                        break;
                    case ChunkTypes.DATA:
                        // They file can contain more than one wave data chunk
                        // we are going to use the first.
                        if (!formatChunck) {
                            throw new InvalidOperationException(SR.GetString(SR.InvalidWaveData));
                        }
                        this._dataHeader.Chunk = chunk;
                        // The whole data chunk is read into memory, and playback later uses only
                        // this buffer, never the stream.
                        _waveData = GetBytesFormStream(this._dataHeader.Chunk.ChunkDataSize);
                        dataChunk = true;
                        break;
                    default:
                        // Unknown chunks are skipped together with their pad byte.
                        SkipBytesFormStream(chunk.ChunkDataSize);
                        break;
                    }
                }
                _isLoaded = true;
                _stream = null;   // after load there is no need to keep this object alive
            } catch (Exception e) {
                _isLoaded = false;
                _waveData = null;
                // Be careful not to hide InvalidOperationException.
                // Basically at this stage any exception is invalid Operation.
                if (e is InvalidOperationException) {
                    throw e;
                } else {
                    throw new InvalidOperationException(SR.GetString(SR.InvalidWaveData), e);
                }
            }
        }

        /// <summary>
        /// Play plays the wave file that was previously loaded.
        /// If file is already playing, it'll restart. 
        /// Play asynchronously will open a wave device play byte[] in memory 
        /// and close the device.
        /// Play synchronous is doing approx the same steps but block till the buffer is 
        /// done playing.
        /// Setting looping to true will override the synchronously flag and will never
        /// be blocking.
        /// To stop looping call Stop.
        /// </summary>
        internal void Play(bool synchronously, bool looping) {
            // Order matters: stop earlier playback, open the device, pin the buffers, then prepare
            // and write the header. Any failure runs onDonePlaying to close and unpin before
            // rethrowing.
            try {
                Stop();  // ensures that any previous wave file is stopped before playing another.
                int rc;
                lock (_lockItem) {
                    // Done under _lockItem, the same lock that Stop and WOM_CLOSE take when
                    // reading or clearing _deviceHandle.
                    rc = UnsafeNativeMethods.waveOutOpen(out _deviceHandle,
                                                         UnsafeNativeMethods.WAVE_MAPPER,
                                                         ref _formatHeader.WaveFormat,
                                                         Marshal.GetFunctionPointerForDelegate(_waveOutCallBack),
                                                         0,
                                                         OPEN_FLAGS.CALLBACK_FUNCTION |
                                                         (synchronously ? OPEN_FLAGS.WAVE_ALLOWSYNC : 0));
                    CheckNativeError(rc);
                    // Pinning must come before lpData is taken from _waveDataHandle below and
                    // before the driver sees the header.
                    Lock(); // Pin the managed objects.
                    _waveOutHeader.dwBufferLength = _waveData.Length;
                    // One pass by default; together with dwFlags 0 the block plays once.
                    _waveOutHeader.dwLoops = 1;
                    _waveOutHeader.lpNext = IntPtr.Zero;
                    _waveOutHeader.dwFlags = 0;
                    _waveOutHeader.lpData = _waveDataHandle.AddrOfPinnedObject();
                    if (looping) {
                        // int.MaxValue loops with BEGINLOOP and ENDLOOP on the same block, so the
                        // one buffer repeats until Stop resets the device.
                        _waveOutHeader.dwLoops = 0x7fffffff;
                        _waveOutHeader.dwFlags = WHDR.WHDR_BEGINLOOP | WHDR.WHDR_ENDLOOP;
                    }
                    rc = UnsafeNativeMethods.waveOutPrepareHeader(_deviceHandle, _waveOutHeader,
                                                                Marshal.SizeOf(_waveOutHeader));
                    CheckNativeError(rc);
                    rc = UnsafeNativeMethods.waveOutWrite(_deviceHandle, _waveOutHeader, Marshal.SizeOf(_waveOutHeader));
                    CheckNativeError(rc);
                } // of lock
                // Looping playback never reaches WOM_CLOSE on its own, so only non-looping
                // synchronous play waits for the device to close.
                if (synchronously && !looping) {
                    _deviceClosedEvent.WaitOne();
                }
            } catch(Exception e) {
                onDonePlaying();
                throw e;
            }
        }

        /// <summary>
        /// Stop stops the wave file that is playing. It will block on all case until wave device is 
        /// closed.
        /// </summary>
        internal void Stop() {
            lock (_lockItem) {
                if (_deviceHandle != 0) {
                    // Reset ends playback and raises WOM_DONE. The close that follows it then
                    // signals _deviceClosedEvent.
                    UnsafeNativeMethods.waveOutReset(_deviceHandle);
                }
            }
            // Blocks until WOM_CLOSE, and returns at once when nothing is open because the event
            // is then signaled.
            _deviceClosedEvent.WaitOne();
            Thread doneThread = _donePlayingThread;
            if (doneThread != null && doneThread != Thread.CurrentThread) {
                doneThread.Join();
            }
            Unlock(); //  Unlock can be called multiple times.
        }

        /// <summary>
        /// This method is called when a waveout event occurs. 
        /// This is an unsafe call.
        /// when exiting this function you are not allowed to call pinvoke methods.
        /// so care should be taken. 
        /// onDonePlaying and Unlock handle all exceptions
        /// </summary>
        private void waveOutCallBackProc(int hdrvr, uint uMsg, uint dwUser, uint dw1, uint dw2) {
            switch ((WOM_MSG)uMsg) {
                case WOM_MSG.WOM_OPEN:
                    // From here until WOM_CLOSE, Stop and synchronous Play block on the event.
                    _deviceClosedEvent.Reset();
                    break;
                case WOM_MSG.WOM_DONE:
                    // call onDonePlaying in a separate thread to avoid unsafe calls
                    // note: I considered not to use _deviceClosedEvent but I need to wait
                    // for WOM_CLOSE as the code assume the device is closed before proceeding
                    // when the client call load...
                    // The managed buffer should not get unpinned until close is called.
                    Thread t = new Thread(new ThreadStart(this.onDonePlaying));
                    _donePlayingThread = t;
                    t.Start();
                    break;
                case WOM_MSG.WOM_CLOSE:
                    lock (_lockItem) {
                        // Cleared before the event is set, so a thread woken by the event never
                        // sees a stale handle.
                        _deviceHandle = 0;
                    }
                    _deviceClosedEvent.Set();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Can be called from any thread as long as it is not a
        /// driver callback thread.
        /// </summary>
        private void CheckNativeError(int error) {
            // Any nonzero waveOut result is an error. The driver's text, up to 1024 characters,
            // becomes the message of the inner Win32Exception.
            if (error != 0) {
                StringBuilder sb = new StringBuilder(1024);
                UnsafeNativeMethods.waveOutGetErrorText(error, sb, sb.Capacity);
                throw new InvalidOperationException(SR.GetString(SR.WaveNativeError),
                                                    new Win32Exception(error, sb.ToString()));
            }
        }

        /// <summary>
        /// Prevents GC from collecting the _waveData and _waveOutHeader.
        /// </summary>
        private void Lock() {
            // We need to prevent GC heap compaction so we can unsafe
            // to _waveData which is a managed object, unfortunately the only
            // way to do that on Windows CE is to pin the object, thus allocating
            // a GCHandle.
            _waveDataHandle = GCHandle.Alloc(_waveData, GCHandleType.Pinned);
            // Same for the _waveOutHeader
            _waveOutHeaderHandle = GCHandle.Alloc(_waveOutHeader, GCHandleType.Pinned);
            // Due to the lack of weak reference on Windows CE we need a new mechanism 
            // that prevents this object from being GCed while it is still playing
            // hence the creation of the static list activePlayers with a lifetime
            // equivalent to the whole application.            
            lock (activePlayers) {
                // Throws if this instance is already registered; see activePlayers.
                activePlayers.Add(this, this);
            }
        }

        /// <summary>
        /// Called by another thread than the calling one, can be called if the current
        /// thread is a driver callback thread.
        /// </summary>
        private void onDonePlaying() {
            // called at the end of the wave file, when in synchronous play or
            // when waiting for WOM_DONE msg in unsynchronous play.
            // Unpreapare headers and close device
            UnsafeNativeMethods.waveOutUnprepareHeader(_deviceHandle, _waveOutHeader, Marshal.SizeOf(_waveOutHeader));
            // Return codes are ignored here because this also runs from the catch block in Play,
            // where the device may never have opened.
            UnsafeNativeMethods.waveOutClose(_deviceHandle);
            // Unpins only after WOM_CLOSE, so the driver never holds a pointer into an unpinned
            // buffer.
            _deviceClosedEvent.WaitOne();
            Unlock();
        }

        /// <summary>
        /// Can be called from any thread.
        /// </summary>
        private void Unlock() {
            lock (_lockItem) {
                // The IsAllocated checks make repeated calls harmless, for example Stop after
                // onDonePlaying has already unpinned.
                if (_waveDataHandle.IsAllocated) {
                    _waveDataHandle.Free();
                }
                if (_waveOutHeaderHandle.IsAllocated) {
                    _waveOutHeaderHandle.Free();
                }
            }
            // No one can hold a reference on this object so we can safely remove it.
            // if Play is called. it will add itself to the list again.
            lock (activePlayers) {
                // Hashtable.Remove ignores a missing key, so this is also harmless when Lock never
                // ran.
                activePlayers.Remove(this);
            }
        }

        /// <summary>
        /// Marshal assume the buffer is unsigned
        /// </summary>
        private unsafe Object FillStructureFromStream(Type structure, int bytesToRead) {
            // Zero means read exactly the size of the structure.
            bytesToRead = (bytesToRead == 0) ? Marshal.SizeOf(structure) : bytesToRead;
            byte[] buf = GetBytesFormStream(bytesToRead) ;
            int structureSize = Marshal.SizeOf(structure);
            // A shorter read, such as a 16-byte fmt chunk read as WAVEFORMATEX, is zero-padded to
            // full size so PtrToStructure never reads past the buffer.
            if (buf.Length < structureSize) {
                byte[] padded = new byte[structureSize];
                Array.Copy(buf, padded, buf.Length);
                buf = padded;
            }
            // The array is pinned only for the conversion; the result is a new boxed structure.
            fixed (byte* pbuf = buf) {
                return Marshal.PtrToStructure((IntPtr)pbuf, structure);
            }
        }

        private void SkipBytesFormStream(int size) {
            // chunk always starts on a WORD boundary
            if ((size & 1) == 1) {
                // A 7-byte chunk therefore skips 8 bytes.
                size++;
            }
            // The padded size must fit in the remaining RIFF budget.
            if (size < 0 || _dataLeft < size) {
                throw new InvalidOperationException(SR.GetString(SR.InvalidWaveData));
            }
            if (_stream.CanSeek) {
                long idx = _stream.Position + size;
                // Any position other than the expected one is treated as a corrupt file.
                if (idx != _stream.Seek(size,SeekOrigin.Current)) {
                    throw new InvalidOperationException(SR.GetString(SR.InvalidWaveData));
                }
            }
            else { // skip bytes
                // Non-seekable streams are consumed one byte at a time, and reaching the end
                // before the count means a truncated file.
                int remaining = size;
                while (remaining > 0) {
                    if (( _stream.ReadByte() ) == -1) {
                        throw new InvalidOperationException(SR.GetString(SR.InvalidWaveData));
                    }
                    remaining--;
                }
            }
            _dataLeft -= size;
        }

        private byte[] GetBytesFormStream(int size) {
            byte[] buffer = null;
            int nRead = 0;
            // Checked before allocating, so no chunk can request more than the remaining RIFF
            // budget.
            if (_dataLeft < size) {
                throw new InvalidOperationException(SR.GetString(SR.InvalidWaveData));
            }
            buffer = new byte[size];
            // Stream.Read may return fewer bytes than asked, so this loops until size bytes
            // arrive; a return of 0 means end of stream.
            while (nRead < size) {
                int n = _stream.Read(buffer, nRead, (size - nRead));
                if (n == 0) {
                    throw new InvalidOperationException(SR.GetString(SR.InvalidWaveData));
                }
                _dataLeft -= n;
                nRead += n;
            }
            //  Extra read to word align if necessary
            if ((size & 1) == 1) {
                // Odd sizes consume the pad byte too: size 7 lowers _dataLeft by 8.
                _stream.ReadByte();
                _dataLeft--;
            }
            return buffer;
        }
    }
}
