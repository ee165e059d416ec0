using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Resources;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms
{
	/// <summary>
	/// The managed list mirrors the native image list in the same order, so an index means the same
	/// image in both.
	/// </summary>
	public sealed class ImageList : Component
	{
		/// <devdoc>
		///    This defines an imagecollection object which is nothing more than
		///    a wrapper around an arraylist
		/// </devdoc>
		public sealed class ImageCollection : IList
		{
			internal	ImageList			m_imlOwner;

			internal	ArrayList			m_rlimg;

			/// <devdoc>
			///   These are our basic utility functions
			/// 
			///   <B>Owner</B> is the imagelist object which owns this imagecollection
			/// </devdoc>
			internal ImageCollection(ImageList owner)
			{
				m_imlOwner = owner;
				m_rlimg = new ArrayList();
			}

			/// <devdoc>
			///    This represents the indexer of the object.  In this case
			///    it is the indexer for the internal arraylist object.
			/// 
			///    <B>Value</B> is an image resource
			///    <B>index</B> is the position within our arraylist
			/// </devdoc>
			public Image this[int index]
			{
				// Each get returns a new bitmap at the current ImageSize, drawn from the native
				// list rather than the stored object.
				get
				{
					PAL_ERROR ar;
					Bitmap bmp;
					Size size;

					size = m_imlOwner.m_sizeImg;
					bmp = new Bitmap(size.Width, size.Height);
					ar = IML.Draw(m_imlOwner.m_himl, index, bmp.m_how);
					MISC.HandleAr(ar);

					return (bmp);
				}
				set
				{
					throw (new NotSupportedException());
				}
			}

			object IList.this[int index]
			{
				get
				{
					return (this[index]);
				}
				set
				{
					throw (new NotSupportedException());
				}
			}

			/// <devdoc>
			/// <para>Gets the number of image resources in the collection.</para>
			/// </devdoc>
			public int Count
			{
				get
				{
					return (m_rlimg.Count);
				}
			}

			/// <devdoc>
			///    Adds an image to the collection and the associated imagelist
			/// </devdoc>
			public void Add(Image image)
			{
				PAL_ERROR ar;

				// The image is stored only after the native add succeeds, which keeps both lists
				// the same length.
				ar = IML.AddImageEntry(m_imlOwner.m_himl, image.m_how);
				if (((int)ar) >= 0)
				{
					m_rlimg.Add(image);
				}
				MISC.HandleAr(ar);
			}

			/// <devdoc>
			///    Adds an image to the collection and the associated imagelist
			/// </devdoc>
			public void Add(Icon icon)
			{
				PAL_ERROR ar;

				ar = IML.AddIconEntry(m_imlOwner.m_himl, icon.m_hicn);
				if (((int)ar) >= 0)
				{
					m_rlimg.Add(icon);
				}
				MISC.HandleAr(ar);
			}

			int IList.Add(object value)
			{
				if (value is Image)
				{
					Add((Image)value);
				}
				else if (value is Icon)
				{
					Add((Icon)value);
				}
				else
				{
					throw (new ArgumentException());
				}

				// The new image is always last.
				return m_rlimg.Count - 1;
			}

			/// <devdoc>
			///    Removes all images from the collection
			/// </devdoc>
			public void Clear()
			{
				PAL_ERROR ar;

				// -1 asks the native layer to remove every entry.
				ar = IML.RemoveEntry(m_imlOwner.m_himl, -1);
				if (((int)ar) >= 0)
				{
					m_rlimg.Clear();
				}
				MISC.HandleAr(ar);
			}

			bool IList.Contains(object image)
			{
				throw (new NotSupportedException());
			}

			int IList.IndexOf(object image)
			{
				throw (new NotSupportedException());
			}

			void IList.Insert(int index, object value)
			{
				throw (new NotSupportedException());
			}

			void IList.Remove(object image)
			{
				throw (new NotSupportedException());
			}

			/// <devdoc>
			///    Removes the speciified image from the collection
			/// </devdoc>
			public void RemoveAt(int index)
			{
				PAL_ERROR ar;

				// The managed list is updated first, so an out-of-range index throws before any
				// native call.
				m_rlimg.RemoveAt(index);
				ar = IML.RemoveEntry(m_imlOwner.m_himl, index);
				MISC.HandleAr(ar);
			}

			void ICollection.CopyTo(Array array, int index)
			{
				m_rlimg.CopyTo(array, index);
			}

			/// <devdoc>
			///   This implements IEnumerable.  We forward the enumerator
			///   request to the arraylist object.
			/// 
			///   <B>Returns</B> an enumerator for the collection's imagelist
			/// </devdoc>
			public IEnumerator GetEnumerator()
			{
				return (m_rlimg.GetEnumerator());
			}

			public bool IsReadOnly
			{
				get
				{
					return (false);
				}
			}

			object ICollection.SyncRoot
			{
				get
				{
					return (this);
				}
			}

			bool ICollection.IsSynchronized
			{
				get
				{
					return (false);
				}
			}

			bool IList.IsFixedSize
			{
				get
				{
					return (false);
				}
			}
		}
		
		internal	IntPtr				m_himl;
		
		internal	Size				m_sizeImg;

		internal	ImageCollection		m_imgcol;
		
		/// <devdoc>
		///    Create a new instance of ImageList with default settings.  This uses the default
		///    size of 16x16 bitmaps.
		/// </devdoc>
		public ImageList()
		{
			PAL_ERROR ar;
			IntPtr himl;

			m_imgcol = new ImageCollection(this);
			m_sizeImg = new Size(16, 16);
			ar = IML.Create(out himl, m_sizeImg.Width, m_sizeImg.Height);
			if ((int)ar >= 0)
			{
				m_himl = himl;
			}
			MISC.HandleAr(ar);
		}

		protected override void Dispose(bool disposing)
		{
			IntPtr himl;

			if (m_himl != IntPtr.Zero)
			{
				himl = m_himl;
				// The field is cleared before Destroy, so a second Dispose does nothing.
				m_himl = IntPtr.Zero;
				IML.Destroy(himl);
			}
			base.Dispose(disposing);
		}

		public IntPtr Handle
		{
			get
			{
				PAL_ERROR ar;
				IntPtr himl;

				// The handle is obtained from the native layer, not returned straight from m_himl.
				ar = IML.GetHandle(m_himl, out himl);
				MISC.HandleAr(ar);

				return (himl);
			}
		}

		public ImageCollection Images
		{
			get
			{
				return (m_imgcol);
			}
		}

		public Size ImageSize
		{
			get
			{
				return (m_sizeImg);
			}
			set
			{
				PAL_ERROR ar;
 
				// On success the stored images are kept with the new size; on failure the managed
				// list is emptied and the old size kept.
				ar = IML.Recreate(m_himl, value.Width, value.Height);
				if ((int)ar >= 0)
				{
					m_sizeImg = value;
				}
				else
				{
					m_imgcol.m_rlimg.Clear();
				}

				MISC.HandleAr(ar);
			}
		}
	}
}
