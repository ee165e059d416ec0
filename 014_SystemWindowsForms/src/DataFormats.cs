/*
 * Holds the format names that DataObject and Clipboard compare case-insensitively, treating Text,
 * UnicodeText and StringFormat as one text format.
 */
using System.Reflection;	// for class To the metadata interface
using System.Drawing;

namespace System.Windows.Forms {
    public class DataFormats {
		internal DataFormats() {}
      public static readonly string Text = "Text"; 
      public static readonly string UnicodeText = "UnicodeText"; 
      public static readonly string Bitmap = "Bitmap"; 
      /// <summary>
      /// Equals "System.String", which DataObject(object) uses as the key for a string argument, so
      /// that key joins the text synonyms.
      /// </summary>
      public static readonly string StringFormat = typeof(string).FullName;
   }
}
