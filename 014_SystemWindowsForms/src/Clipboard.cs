using System;
using System.Drawing;
using System.IO;

namespace System.Windows.Forms {
	/// <summary>
	/// The Clipboard class is a singleton.  It can only be copied to or from, but you can
	/// can never have an instantiating instance of a Clipboard object.
	/// </summary>
	public sealed class Clipboard {
      //   Constructors:

		private Clipboard() { }

      /// <summary>
      /// The caller must ensure source points to at least length readable bytes and that startIndex
      /// + length fits within destination. Writes go through a pinned pointer with no index checks.
      /// </summary>
      private static unsafe void Copy(IntPtr source, byte[] destination, int startIndex, 
         int length) { 

         byte* unsafeSource = (byte *)(void *)source;
         fixed (byte * fixedBytes = destination) { 
            for (int i = 0; i < length; i++) 
               fixedBytes[i+startIndex] = unsafeSource[i];
         } 
      }

      /// <summary>
      ///	This method copies data to the clipboard.  It accepts types of System.String,
      ///  System.IO.MemoryStream, and IDataObject.  All other types produce an NotSupportedException.
      /// </summary>
        public static void SetDataObject(object data) {
            if (data == null) {
                throw new ArgumentNullException();
            }

            // Data read back through GetDataObject is rejected before the clipboard is reset, so
            // the current contents are left intact.
            if (data is ClipboardIDataObject) {
                throw new ArgumentException();
            }

            // Anything that is not already an IDataObject is wrapped under its type's full name.
            // DataObject throws NotSupportedException for types other than strings, bitmaps and
            // streams.
            IDataObject dataObject = data as IDataObject;
            if (dataObject == null) {
                dataObject = new DataObject(data);
            }

            Microsoft.AGL.Common.PAL_ERROR palErr;
            byte[] data1;
            int format1;
            object datareal;
            string formatData;

            // Cache off our formats

            string[] rgFormat = dataObject.GetFormats(false);

            // Open the clipboard (so I can mess with it).

            palErr = Microsoft.AGL.Forms.CLIP.SetData((int)Microsoft.AGL.Forms.AGL_SETCLIPSPECIAL.TABLERESET, 0, null);
            // If the reset fails, nothing below runs and CLOSE is not sent. Once it succeeds, the
            // finally block always sends CLOSE, even if a later format throws.
            Microsoft.AGL.Common.MISC.HandleAr(palErr);

            // Text and bitmap synonyms are only copied once each
            bool fTextDone = false;
            bool fBitmapDone = false;

            try {
            
            for (int iLoop = 0; iLoop < rgFormat.Length; iLoop++) {
                // -1 means "use all of data1". Only the stream branch sets a smaller count,
                // because GetBuffer can be longer than the data written.
                int cb = -1;

                formatData = rgFormat[iLoop];
                datareal = dataObject.GetData(formatData, false);

                //	Convert all string types to text.
                if (String.Compare(formatData, System.Windows.Forms.DataFormats.StringFormat, StringComparison.OrdinalIgnoreCase) == 0
                    || String.Compare(formatData, System.Windows.Forms.DataFormats.Text, StringComparison.OrdinalIgnoreCase) == 0
                    || String.Compare(formatData, System.Windows.Forms.DataFormats.UnicodeText, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // DataObject stores one string under Text, UnicodeText and System.String.
                    // Without this flag the same text would be written up to three times.
                    if (fTextDone)
                        continue;
                    fTextDone = true;

                    formatData = System.Windows.Forms.DataFormats.UnicodeText;
                    // The two extra bytes stay zero and form the UTF-16 terminator that the reader
                    // scans for. For example, "Hi" takes 4 bytes plus 2, giving 6.
                    data1 = new byte[System.Text.Encoding.Unicode.GetByteCount((string)datareal) + 2];
                    System.Text.Encoding.Unicode.GetBytes((string)datareal, 0, ((string)datareal).Length, data1, 0);
                } else if (String.Compare(formatData, System.Windows.Forms.DataFormats.Bitmap, StringComparison.OrdinalIgnoreCase) == 0
                    || String.Compare(formatData, "System.Drawing.Bitmap", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Bitmap and System.Drawing.Bitmap hold the same object, so only the first key
                    // met is written.
                    if (fBitmapDone)
                        continue;
                    fBitmapDone = true;

                    // We only support setting the bitmap as memory density bitmaps.
                    // Normally, there are actually numerous bitmap types.
                    formatData = System.Windows.Forms.DataFormats.Bitmap;
                    Bitmap bmp = (Bitmap)datareal;
                    BinaryWriter bw = null;
                    // Locking as Format24bppRgb makes the pixel rows match the 24 bits per pixel
                    // declared in the header.
                    System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(
                        new Rectangle(0, 0, bmp.Width, bmp.Height),
                        System.Drawing.Imaging.ImageLockMode.ReadWrite, 
                        System.Drawing.Imaging.PixelFormat.Format24bppRgb);


                    try { 
                        // The first 40 bytes hold the info header written below, followed by the
                        // rows. For example, Stride 32 and Height 2 give 40 + 64 = 104 bytes.
                        data1 = new byte[bmpData.Stride * bmpData.Height + 40];

                        MemoryStream ms = new MemoryStream(data1);
                        bw = new BinaryWriter(ms);

                        //	Taken from GetFormat
                        bw.Write(40);	//	The size of this header, in bytes. (Set to 40)
                        bw.Write(bmpData.Width);	//	= The bitmap width, in pixels (Set from GetFormat to wBitmapWidth) 
                        // A positive height declares a bottom-up bitmap, which is why the rows are
                        // copied in reverse below.
                        bw.Write(bmpData.Height);	//	= The bitmap height, in pixels. (Set from GetFormat to wBitmapHeight)
                        bw.Write((short)1);	//	= The number of planes for the target device. This value must be set to 1. 
                        bw.Write((short)24);	//	= The number of bits-per-pixel. (Set to 24) 
                        bw.Write((int)0);	//	= The type of compression for a compressed bottom-up bitmap,
                        bw.Write(bmpData.Stride * bmpData.Height);	//	= The size, in bytes, of the image.
                        bw.Write((int)0);	//	= The horizontal resolution, in pixels-per-meter, of the target device for the bitmap.  
                        //	. . normally 0 (Same as EMF)
                        bw.Write((int)0);	//	= The vertical resolution, in pixels-per-meter, of the target device for the bitmap. 
                        bw.Write((int)0);	//	= The number of color indexes in the color table that are actually used by the bitmap. 
                        bw.Write((int)0); 	//	= The number of color indexes that are required for displaying the bitmap. 

                        // copy the bitmap data, line-by-line
                        for (int iLine = 0; iLine < bmpData.Height; iLine++) {
                            // Output row iLine takes source row Height - 1 - iLine, so the top
                            // line of the locked image ends up last in the buffer.
                            Copy(
                                (IntPtr)((long)bmpData.Scan0 + (bmpData.Height - iLine - 1) * 
                                bmpData.Stride), 
                                data1, 
                                0 + 40 + (iLine * bmpData.Stride), 
                                bmpData.Stride);
                        }
                    } finally {
                        if (bw != null) {
                            bw.Close();
                        }

                        // UnlockBits runs even when writing fails, so the caller's bitmap is not
                        // left locked.
                        bmp.UnlockBits(bmpData);
                    }
                } else if (datareal is System.IO.Stream) {
                    // Handle a stream just by grabbing the whole darn thing.

                    System.IO.Stream stream = (System.IO.Stream)datareal;

                    // retrieve the position in the stream so we don't lose its 
                    // affectation to client code
                    long position = 0;
                    // Only a seekable stream is rewound and then restored to its old position. A
                    // forward-only stream is handed over without rewinding.
                    if (stream.CanSeek) {
                        position = stream.Position;
                        stream.Seek(0, SeekOrigin.Begin);
                    }

                    // Get the whole underlying stream -- ignore index and stuff
                    MemoryStream ms = Microsoft.AGL.Common.MISC.CreateMemoryStream(stream);

                    if (stream.CanSeek) {
                        stream.Seek(position, SeekOrigin.Begin);
                    }

                    data1 = ms.GetBuffer();
                    // GetBuffer can return more bytes than were written, so cb limits the copy to
                    // ms.Length.
                    cb = (int)ms.Length;
                } else {
                    // Any other data type aborts the whole loop. The finally block still sends
                    // CLOSE.
                    throw new NotSupportedException();
                }

                palErr = Microsoft.AGL.Forms.CLIP.GetFormatFromString(formatData, out format1);
                Microsoft.AGL.Common.MISC.HandleAr(palErr);

                if (cb == -1) cb = data1.Length;

                // Actually copy the data to the clipboard since all the other guys
                // will drop the data on the floor.


                palErr = Microsoft.AGL.Forms.CLIP.SetData(format1, cb, data1);
                Microsoft.AGL.Common.MISC.HandleAr(palErr);
            }
            } finally {
           
            // Close the clipboard...
            Microsoft.AGL.Forms.CLIP.SetData((int)Microsoft.AGL.Forms.AGL_SETCLIPSPECIAL.CLOSE, 0, null);
            }

        }

      /// <summary>
      ///	This method returns a IDataObject of whatever is currently present on the Clipboard.
      /// </summary>
        public static IDataObject GetDataObject()
        { 
            // Each call returns a stateless view that queries the clipboard when GetData or
            // GetFormats runs, not a snapshot.
            return new ClipboardIDataObject();
        }

        private class ClipboardIDataObject : IDataObject
        {
            // Nobody else can build one of these guys, but we have to wack together something
            // for public consumption

            internal ClipboardIDataObject()
            {
            }

            public object GetData(string format, bool autoConvert) {
              string formatData;
              
              // mapping of types
              if (String.Compare(format, DataFormats.Text, StringComparison.OrdinalIgnoreCase) == 0
                  || String.Compare(format, System.Windows.Forms.DataFormats.StringFormat, StringComparison.OrdinalIgnoreCase) == 0)
              {
                  // Text and System.String requests map to UnicodeText, the only text format
                  // SetDataObject writes. System.Drawing.Bitmap maps to Bitmap.
                  formatData = DataFormats.UnicodeText;
              } else if (String.Compare(format, "System.Drawing.Bitmap", StringComparison.OrdinalIgnoreCase) == 0) {
                  formatData = DataFormats.Bitmap;
              } else {
                  formatData = format;
              }

              Microsoft.AGL.Common.PAL_ERROR palErr;
              int nFormat;
              int cbBuffer;
              object returnData = null;

              try
			  {

				  palErr = Microsoft.AGL.Forms.CLIP.GetFormatFromString(formatData, out nFormat);
				  Microsoft.AGL.Common.MISC.HandleAr(palErr);


				  // The first GetData call, with a null buffer, only reports the size. A size of
				  // zero leaves returnData null.
				  cbBuffer = 0;
				  palErr = Microsoft.AGL.Forms.CLIP.GetData(nFormat, ref cbBuffer, null);
				  Microsoft.AGL.Common.MISC.HandleAr(palErr);


				  // Let's take a look at the data because you know what?  We could want 
				  // strings or we could want bitmaps!

				  if (cbBuffer != 0)
				  {


					  byte[] buffer = new byte[cbBuffer];
					  palErr = Microsoft.AGL.Forms.CLIP.GetData(nFormat, ref cbBuffer, buffer);
					  Microsoft.AGL.Common.MISC.HandleAr(palErr);

					  // If the size reported on the second call differs from the first, the data
					  // is ignored and null is returned.
					  if (cbBuffer == buffer.Length)
					  {
						  if (String.Compare(formatData, DataFormats.Bitmap, StringComparison.OrdinalIgnoreCase) == 0)
						  {
							  // This sad code works because the bitmap format for a
							  // memory card is the same as the bitmap file format.

							  MemoryStream memStr = new MemoryStream(buffer.Length + 14);
							  BinaryWriter binWtr = new BinaryWriter(memStr);

							  // A 14-byte file header is prepended so the stored
							  // device-independent bitmap loads as a .bmp file. The fields are the
							  // file signature, the total size, two reserved words written as one
							  // zero int, and the pixel offset.
							  binWtr.Write((short)0x4d42);
							  binWtr.Write((int)(buffer.Length + 14));
							  binWtr.Write((int)0);
							  // The pixel offset is 14 + 40 header bytes plus 4 bytes per palette
							  // entry, with the count read from offset 32 of the info header. For
							  // example, 0 entries give 54 and 256 give 1078.
							  binWtr.Write((int)(54 + BitConverter.ToInt32(buffer, 32) * 4));
							  binWtr.Write(buffer);
							  buffer = null;

							  binWtr.Flush();
							  memStr.Seek(0, System.IO.SeekOrigin.Begin);

							  returnData = new Bitmap(memStr);
						  }
						  else if (String.Compare(formatData,    System.Windows.Forms.DataFormats.UnicodeText, StringComparison.OrdinalIgnoreCase) == 0
								  || String.Compare(formatData, System.Windows.Forms.DataFormats.StringFormat, StringComparison.OrdinalIgnoreCase) == 0)
						  {

							  int iLoop;

							  // This scans whole UTF-16 code units for a two-byte zero. Text with
							  // no terminator inside the buffer is returned as null, not as a
							  // string.
							  for (iLoop = 0; iLoop < cbBuffer; iLoop += 2)
							  {
								  if (buffer[iLoop] == 0 && buffer[iLoop + 1] == 0)
									  break;  // yeah!
							  }

							  if (iLoop >= cbBuffer)
								  returnData = null;
							  else
								  returnData = System.Text.Encoding.Unicode.GetString(buffer, 0, iLoop);

						  }
						  else
						  {
                           // Every other format comes back as a MemoryStream over the raw bytes.
                           returnData = new MemoryStream(buffer);
						  }
					  }
				  }
			  }
			  catch
			  {
				  // Any exception along the way yields null instead of propagating.
				  returnData = null;
				}

              return returnData;
            }

         public object GetData(string format) {
            return GetData(format, true);
         }

         public object GetData(Type format) {
            return GetData(format.FullName);
         }

            /// <summary>
            /// All SetData overloads do nothing, so this view is read-only.
            /// </summary>
            public void SetData(string format, bool autoConvert, object data) {
            }

            public void SetData(string format, object data) {
            }

            public void SetData(Type format, object data) {
            }

            public void SetData(object data) {
            }

            public bool GetDataPresent(string format, bool autoConvert) {
              // Matching is case-insensitive against GetFormats, so the synonyms added there also
              // count as present.
              string[] formats = GetFormats(autoConvert);
              int iLoop;
              bool fPresent = false;

              for (iLoop = 0; iLoop < formats.Length; iLoop++) {
                if (String.Compare(format, formats[iLoop], StringComparison.OrdinalIgnoreCase) == 0) {
                      fPresent = true;
                      break;
                }
              }

              return fPresent;
            }

            public bool GetDataPresent(string format) {
               return GetDataPresent(format, true);
            }

            public bool GetDataPresent(Type format) {
               return GetDataPresent(format.FullName);
            }


            /// <summary>
            /// This appends the extra name's id at cfmt only when the base format is present and
            /// the extra one is not. The caller must leave a spare slot for each call.
            /// </summary>
            private static void AddFormatIfNecessary(string strBaseFormat, string strExtraFormat, 
               ref int cfmt, int[] rgfmt) {
                Microsoft.AGL.Common.PAL_ERROR palErr;
                int formatBase;
                
                palErr = Microsoft.AGL.Forms.CLIP.GetFormatFromString(strBaseFormat, out formatBase);
                Microsoft.AGL.Common.MISC.HandleAr(palErr);

                if (((System.Collections.IList)rgfmt).Contains(formatBase))
                {
                    int formatExtra;

                    palErr = Microsoft.AGL.Forms.CLIP.GetFormatFromString(strExtraFormat, out formatExtra);
                    Microsoft.AGL.Common.MISC.HandleAr(palErr);

                    if (!((System.Collections.IList)rgfmt).Contains(formatExtra))
                    {
                        rgfmt[cfmt] = formatExtra;
                        cfmt++;
                    }
                }
            }

            public string[] GetFormats(bool autoConvert) {
                string[] rgstr;
                int[] rgfmt;
                int cfmt = 0;
                Microsoft.AGL.Common.PAL_ERROR palErr;

                palErr = Microsoft.AGL.Forms.CLIP.GetClipboardFormats(ref cfmt, null);
                Microsoft.AGL.Common.MISC.HandleAr(palErr);

                // Reserve extra space for the three synonyms
                rgfmt = new int[cfmt + 3];
                
                palErr = Microsoft.AGL.Forms.CLIP.GetClipboardFormats(ref cfmt, rgfmt);
                Microsoft.AGL.Common.MISC.HandleAr(palErr);
               
                // Add synonyms. Under PB for Unicode text and Bitmaps, we need to always
                // add the base value (e.g., UnicodeText, Bitmap...) to match the semantics
                // of norcross desktop.  Although the inheritance in norc desktop dictates
                // this fails.  But, Bitmap is not a parent type and System.Drawing.Bitmap is
                // so what can you do.
                AddFormatIfNecessary(DataFormats.UnicodeText, System.Windows.Forms.DataFormats.StringFormat, ref cfmt, rgfmt);
                AddFormatIfNecessary(DataFormats.UnicodeText, DataFormats.Text, ref cfmt, rgfmt);
                AddFormatIfNecessary(DataFormats.Bitmap, "System.Drawing.Bitmap", ref cfmt, rgfmt);

                // Gotta build the array
                rgstr = new string[cfmt];

                {
                    // local buffer for the format names
                    char[] rgch = new char[512];

                    for (int iLoop = 0; iLoop < cfmt; iLoop++) {
                        // cch is reset on every pass because GetStringFromFormat overwrites it
                        // with the name's length.
                        int cch = 512;
                        palErr = Microsoft.AGL.Forms.CLIP.GetStringFromFormat(rgfmt[iLoop], rgch, ref cch);
                        Microsoft.AGL.Common.MISC.HandleAr(palErr);

                        rgstr[iLoop] = new string(rgch, 0, cch);
                    }
                }

                return rgstr;
            }

            public string[] GetFormats() {
               return GetFormats(true);
            }

        }   // ClipboardIDataObject

    }
}
