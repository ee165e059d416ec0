/*
 * Reads little-endian integers, floating-point values, decimals, length-prefixed strings and byte
 * ranges from a byte array that the constructor fills from a stream and then closes. Every read
 * indexes mbuffer at mposition and advances it by the bytes consumed. SeekBegin and SeekCurrent
 * move mposition within mlength. Strings carry a 7-bit encoded byte length followed by that many
 * bytes, which m_decoder turns into chars; it decodes UTF-8 unless another encoding is given.
 * Close drops the buffer and decoder, so reads after it fail.
 */
namespace System.Resources {
	using System;
	using System.IO;
	using System.Resources;

    internal sealed class FastBinaryReader {
		//
		// Optimized BinaryReader
		//
		private byte[] mbuffer;
		/// <summary>
		/// Index of the next byte to read. Each read method advances it by exactly the number of
		/// bytes it consumes.
		/// </summary>
		private int mposition;
		/// <summary>
		/// Upper bound used by SeekBegin and ReadBytes.
		/// </summary>
		private int mlength;
		private System.Text.Decoder m_decoder;

        /// <summary>
        /// Chains to the two-argument constructor so that decoding defaults to UTF-8.
        /// </summary>
        public FastBinaryReader(Stream input) : this (input, new System.Text.UTF8Encoding())
        {
        }

		public FastBinaryReader(Stream input, System.Text.Encoding encoding)
		{
			if (encoding == null || input == null)
				throw new ArgumentNullException();

			if (!input.CanRead)
				throw new ArgumentException(MRes.GetString(MRes.Argument_StreamNotReadable));

            // Optimize for when the input is already in a buffer.
            if (input is MemoryStream) {
                // Shares the stream's underlying array instead of copying it. The array stays
                // reachable after input.Close below.
                mbuffer = ((MemoryStream)input).GetBuffer();
                mlength = mbuffer.Length;
            }
            else {
                // Otherwise read the stream.
                mlength = (int)input.Length;
                // The whole stream is read up front, so later reads never touch the stream again.
                mbuffer = new byte[mlength];

                long pos = 0;
                // A single Read may return fewer bytes than requested, so the loop runs until all
                // mlength bytes have arrived. For example, a 10-byte stream that returns 4 bytes
                // and then 6 moves pos from 0 to 4 to 10. A return of 0 means the stream ended
                // early.
                while (pos < mlength) {
                    int bytesRead = input.Read(mbuffer, (int)pos, (int)(mlength - pos));
                    if (bytesRead == 0) {
                        // Should not happen (file shortened by other thread?)
                        throw new EndOfStreamException();
                    }
                    pos += bytesRead;
                }
            }

			// The input is closed in both branches, so the caller can't use that stream
			// afterwards.
			input.Close(); // We no longer need the stream
			mposition = 0;

			// A single Decoder is reused by ReadString and InternalReadChars. A Decoder keeps
			// partial-sequence state between GetChars calls.
			m_decoder = encoding.GetDecoder(); // Initialize value
		}

        public long GetPosition()
        {
            return mposition;
        }

        public void SeekBegin(long position)
        {
            // Valid positions are 0 through mlength - 1. With mlength 100, position 99 is accepted
            // and position 100 throws.
            if (position < 0 || position >= mlength)
                throw new ArgumentOutOfRangeException();
            mposition = (int)position;
        }

        public void SeekCurrent(long position)
        {
            // The offset is relative and may be negative. The sum goes through the same range
            // check as SeekBegin.
            SeekBegin(mposition + position);
        }

        public int PeekChar()
        {
            // Saves the position in a local so that the char can be decoded and the reader then
            // put back where it was.
            int mposition = this.mposition;

            int ret = ReadChar();

            this.mposition = mposition;
            return ret;
        }

		public int Read(byte[] buffer, int index, int count)
		{
            // Always returns count. Buffer.BlockCopy throws instead of copying fewer bytes when
            // the range runs past the end of either array.
            Buffer.BlockCopy(mbuffer, mposition, buffer, index, count);
            mposition += count;
            return count;
		}

        public Boolean ReadBoolean()
        {
            // Any nonzero byte reads as true.
            return mbuffer[mposition++] != 0;
        }

        public Byte ReadByte()
        {
            return mbuffer[mposition++];
        }

        public MemoryStream CreateMemoryStream(int length)
        {
            // Wraps the shared array without copying it. The stream is not writable, and because
            // publiclyVisible is false, calling GetBuffer on it throws.
            MemoryStream ret = new MemoryStream(mbuffer, mposition, length, false, false);
            mposition += length;
            return ret;
        }

        public Char ReadChar()
        {
            Char[] ch = new Char[1];
            if (InternalReadChars(ch, 0, 1) == 1)
                return ch[0];
            throw new EndOfStreamException();
        }

        public Double ReadDouble()
        {
            // BitConverter uses the platform's byte order, whereas the integer readers in this
            // class build their values explicitly in little-endian order.
            Double ret = BitConverter.ToDouble(mbuffer, mposition);
            mposition += 8;
            return ret;
        }

        public Int16 ReadInt16()
        {
            // Low byte first: the bytes 34 12 produce 0x1234.
            Int16 ret = (Int16)(mbuffer[mposition] | (mbuffer[mposition + 1] << 8));
            mposition += 2;
            return ret;
        }

        public Int32 ReadInt32()
        {
            int pos = this.mposition;
            // The bytes 01 00 00 80 produce 0x80000001, which is -2147483647 as an Int32.
            Int32 ret = (Int32)(mbuffer[pos] | (mbuffer[pos + 1] << 8) | (mbuffer[pos + 2] << 16) | (mbuffer[pos + 3] << 24));
            this.mposition = pos + 4;
            return ret;
        }

        public Int64 ReadInt64()
        {
            UInt32 lo = (UInt32)(mbuffer[mposition] | (mbuffer[mposition + 1] << 8) | (mbuffer[mposition + 2] << 16) | (mbuffer[mposition + 3] << 24));
            UInt32 hi = (UInt32)(mbuffer[mposition + 4] | (mbuffer[mposition + 5] << 8) | (mbuffer[mposition + 6] << 16) | (mbuffer[mposition + 7] << 24));
            mposition += 8;
            // lo is a UInt32, so widening it to ulong zero-extends. That keeps its top bit from
            // spilling into the high half.
            return (Int64)(((ulong)hi << 32) | lo);
        }

        public SByte ReadSByte()
        {
            return (sbyte)mbuffer[mposition++];
        }

        public Single ReadSingle()
        {
            Single ret = BitConverter.ToSingle(mbuffer, mposition);
            mposition += 4;
            return ret;
        }

        public Decimal ReadDecimal()
        {
            int lo = (int)(mbuffer[mposition] | (mbuffer[mposition + 1] << 8) | (mbuffer[mposition + 2] << 16) | (mbuffer[mposition + 3] << 24));
            int mid = (int)(mbuffer[mposition + 4] | (mbuffer[mposition + 5] << 8) | (mbuffer[mposition + 6] << 16) | (mbuffer[mposition + 7] << 24));
            int hi = (int)(mbuffer[mposition + 8] | (mbuffer[mposition + 9] << 8) | (mbuffer[mposition + 10] << 16) | (mbuffer[mposition + 11] << 24));
            int signScale = (int)(mbuffer[mposition + 12] | (mbuffer[mposition + 13] << 8) | (mbuffer[mposition + 14] << 16) | (mbuffer[mposition + 15] << 24));
            mposition += 16;
            // Decimal expects the four ints in the order lo, mid, hi, flags. Its constructor
            // throws ArgumentException if the flags value is invalid.
            return new Decimal(new int[] { lo, mid, hi, signScale });
        }

		public String ReadString()
		{
			int length = Read7BitEncodedInt();
            // Read7BitEncodedInt can yield a negative value when the final byte sets the top bits.
            // That negative length is formatted into the IOException message.
            if (length<0) throw new IOException(MRes.GetString(MRes.IO_InvalidStringLen_Len,length));
            if (length == 0)
                return String.Empty;

            // length counts bytes, not chars. For example, the bytes 03 C3 A9 61 give a length of
            // 3 and decode to the two chars é and a, so charLength is 2.
            char[] ret = new char[length];
            // UTF8Encoding always appears to allocate enough space to hold a character array even
            // if there aren't enough bytes to load a full char[] of that length so this is safe
            // so long as the length passed in was valid & there are at least length bytes remaining in the stream.
            int charLength = m_decoder.GetChars(mbuffer, mposition, length, ret, 0);
            mposition += length;

            return new String(ret, 0, charLength);
		}

		public UInt16 ReadUInt16()
		{
			UInt16 ret = (UInt16)(mbuffer[mposition] | (mbuffer[mposition + 1] << 8));
			mposition += 2;
			return ret;
		}

		public UInt32 ReadUInt32()
		{
			UInt32 ret = (UInt32)(mbuffer[mposition] | (mbuffer[mposition + 1] << 8) | (mbuffer[mposition + 2] << 16) | (mbuffer[mposition + 3] << 24));
			mposition += 4;
			return ret;
		}

		public UInt64 ReadUInt64()
		{
			UInt32 lo = (UInt32)(mbuffer[mposition] | (mbuffer[mposition + 1] << 8) | (mbuffer[mposition + 2] << 16) | (mbuffer[mposition + 3] << 24));
			UInt32 hi = (UInt32)(mbuffer[mposition + 4] | (mbuffer[mposition + 5] << 8) | (mbuffer[mposition + 6] << 16) | (mbuffer[mposition + 7] << 24));
			mposition += 8;
			return ((UInt64)hi << 32) | lo;
		}

        public byte[] ReadBytes(int count)
        {
            if (count < 0) {
                throw new ArgumentOutOfRangeException(MRes.GetString(MRes.ArgumentOutOfRange_NeedNonNegNum));
            }

            // Checks count against the bytes remaining, so a request that runs too far throws
            // before anything is copied or advanced.
            if ((mposition + count) > mlength) {
                throw new ArgumentOutOfRangeException();
            }

            byte[] ret = new byte[count];
            Buffer.BlockCopy(mbuffer, mposition, ret, 0, count);
            mposition += count;
            return ret;            
        }


		public int Read7BitEncodedInt() {
			// Read out an Int32 7 bits at a time.  The high bit
			// of the byte when on means to continue reading more bytes.
			int count = 0;
			// Each byte contributes its low 7 bits, starting with the least significant group. For
			// example, the bytes 96 01 give 0x16 | (1 << 7), which is 22 + 128 = 150.
			int shift = 0;
			byte b;
			do {
				b = mbuffer[mposition++];
				count |= (b & 0x7F) << shift;
				shift += 7;
			} while ((b & 0x80) != 0);
			return count;
		}

		// InternalReadChars
		private int InternalReadChars(char[] buffer, int index, int count)
		{
			// Each pass decodes charsRemaining bytes from mposition into buffer at charsRead and
			// advances mposition by that many bytes. ReadChar passes a count of 1, so each pass
			// consumes one byte until a char comes out.
			int charsRemaining = count;
            int charsRead = index;

			while (charsRemaining > 0)
            {
                int charsRead2 = m_decoder.GetChars(mbuffer, mposition, charsRemaining, buffer, charsRead);
                mposition += charsRemaining;
                charsRemaining -= charsRead2;
                charsRead += charsRead2;
			}
			return count - charsRemaining;
		}

		// These readers are readonly and hence they don't need flushing.
		public void Close()
		{
            // Once closed, mlength is 0, so every SeekBegin call throws, and reads fail on the
            // null buffer.
            m_decoder = null;
            mbuffer = null;
            mposition = int.MaxValue;
            mlength = 0;
        }

        // Returns a byte array backing this resource reader
        public byte[] GetBuffer()
        {
            // Returns the internal array itself, not a copy. For MemoryStream input, this is that
            // stream's own buffer.
            return mbuffer;
        }
	}
}
