using System.Collections;
using System.Reflection;	// for class To the metadata interface
using System.Drawing;
using System.IO;

namespace System.Windows.Forms {
   public class DataObject : IDataObject {
      //   Constructors:

      /// <summary>
      ///	Create a new empty IDataObject.
      /// </summary>
      public DataObject() {
         // Keys compare case-insensitively, matching the OrdinalIgnoreCase checks used to group
         // synonyms.
         m_hshtblData = new Hashtable(StringComparer.OrdinalIgnoreCase);
      }

      /// <summary>
      ///	Create a new IDataObject, putting the argument data object in the datastore against the argument type.
      /// </summary>
      public DataObject(string format, object data) : this() {
         // SetData checks the type, so constructing with an unsupported value throws
         // NotSupportedException.
         this.SetData(format, data);
      }

      /// <summary>
      ///	Create a new IDataObject, putting the argument data object in the datastore.
      /// </summary>
      public DataObject(object data) : this(data.GetType().FullName, data) { }

      //    Public:

      /// <summary>
      ///	Returns a data object that corresponds to the argument format.
      /// </summary>
      public virtual object GetData(string format, bool autoConvert) {
         return m_hshtblData[format];
      }

      public virtual object GetData(string format) {
         return GetData(format, true);
      }

      public virtual object GetData(Type format) {
         return GetData(format.FullName);
      }

      public virtual void SetData(string format, bool autoConvert, object data) {
         string[] additionalFormats;

         //    Deal with synonyms for mutually supported formats...
         if (String.Compare(format, DataFormats.Bitmap, StringComparison.OrdinalIgnoreCase) == 0 
            || String.Compare(format, "System.Drawing.Bitmap", StringComparison.OrdinalIgnoreCase) == 0) {
            // Do this dumb to make it easy to port later.  VJ++ is hiding this from me...!
            string[] es = new string[3];
            // Storing under the caller's spelling and both canonical names lets any synonym find
            // the same bitmap. If es[0] equals one of the others, the key is simply written twice.
            es[0] = format;
            es[1] = DataFormats.Bitmap;
            es[2] = "System.Drawing.Bitmap";
            
            additionalFormats = es;

            // null passes the check so that it can clear every synonym.
            if (data != null && !(data is Bitmap)) {
               throw new ArgumentException();
            }
         } else if (String.Compare(format, DataFormats.Text, StringComparison.OrdinalIgnoreCase) == 0 
            || String.Compare(format, DataFormats.StringFormat, StringComparison.OrdinalIgnoreCase) == 0 
            || String.Compare(format, DataFormats.UnicodeText, StringComparison.OrdinalIgnoreCase) == 0) {
            // Do this dumb to make it easy to port later.  VJ++ is hiding this from me...!
            String[] es = new String[4];
            es[0] = format;
            es[1] = DataFormats.Text;
            es[2] = DataFormats.UnicodeText;
            es[3] = DataFormats.StringFormat;

            additionalFormats = es;

            if (data != null && !(data is string)) {
               throw new ArgumentException();
            }
         } else if (data == null || data is Stream) {
            // Do this dumb to make it easy to port later.  VJ++ is hiding this from me...!
            String[] es = new String[1];
            es[0] = format;
            additionalFormats = es;
         } else {
            // Types other than string, Bitmap and Stream are refused.
            throw new NotSupportedException();
         }

         foreach (string s in additionalFormats) {
            // null removes every synonym at once. For example, SetData("Text", null) also clears
            // UnicodeText and System.String.
            if (data != null) {
               m_hshtblData[s] = data;
            } else {
               m_hshtblData.Remove(s);
            }
         }
      }

      public virtual void SetData(string format, object data) {
         SetData(format, true, data);
      }

      public virtual void SetData(Type format, object data) {
         SetData(format.FullName, data);
      }

      public virtual void SetData(object data) {
         // The key is the runtime type's full name. For example, a string lands under
         // System.String and then under every text synonym.
         SetData(data.GetType(), data);
      }

      public virtual bool GetDataPresent(string format, bool autoConvert) {
         // autoConvert is ignored here and in GetFormats. Only stored keys count.
         return m_hshtblData.ContainsKey(format);
      }

      public virtual bool GetDataPresent(string format) {
         return GetDataPresent(format, true);
      }

      public virtual bool GetDataPresent(Type format) {
         return GetDataPresent(format.FullName);
      }

      public virtual string[] GetFormats(bool autoConvert) {
         ICollection c = m_hshtblData.Keys;
         // Hashtable key order is not defined, so callers must not rely on the order of the
         // formats.
         string[] rgs = new String[c.Count];
         c.CopyTo(rgs, 0);
         return rgs;
      }

      public virtual string[] GetFormats() {
         return GetFormats(true);
      }


      //   Private:
      private Hashtable m_hshtblData;
   }
}
