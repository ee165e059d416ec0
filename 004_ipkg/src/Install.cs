/*
 * Unpacks the embedded skin images, configuration files and an executable from the running
 * assembly into an Art folder tree beside the program's bin folder, and records each written path
 * in an install log. Main first derives AppPath from the assembly location and calls
 * API.CheckResolution, because every resource name and target folder after that embeds API.VGA.
 * Each SaveSResource call reads one manifest resource, strips its dotted prefix to get the file
 * name, writes the file and appends a log line. Failures are swallowed per file, so one failed
 * file does not stop the rest, and Main goes on to API.Remove.
 */
using System;
using System.Reflection;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace ipkg
{
	public class Install
	{
		/// <summary>
		/// Root folder with a trailing backslash, shared by Main and SaveSResource. Every output
		/// path and the install log path are built by appending to it, so it must be set before the
		/// first SaveSResource call.
		/// </summary>
		public static string AppPath;
		/// <summary>
		/// Base name of the install log. SaveSResource appends to bin\DefaultSkin.install under
		/// AppPath using this value.
		/// </summary>
		public static string Name = "DefaultSkin";

		public Install()
		{
		}

		public static void Main()
		{
			// GetDirectoryName yields the folder holding the running assembly without a trailing
			// separator, for example C:\App\bin.
			AppPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
			// Dropping the last three characters assumes the assembly sits in a folder with a
			// three-letter name. For C:\App\bin (10 characters), Substring(0, 7) gives C:\App\,
			// which keeps the backslash that the relative paths below rely on.
			AppPath = AppPath.Substring(0, AppPath.Length - 3); // remoção de bin\
			// Called before the first read of API.VGA; every resource name and folder below is
			// built from that value, so this order must be kept.
			API.CheckResolution();
			// Names follow ipkg.<VGA>.<rest>, the manifest resource name. These two top-level
			// entries land directly in Art\ and keep their default.<VGA> part, so with VGA as V,
			// ipkg.V.default.V.conf is saved as Art\default.V.conf.
			SaveSResource("ipkg." + API.VGA + ".default." + API.VGA + ".conf", "Art\\");
			SaveSResource("ipkg." + API.VGA + ".default." + API.VGA + ".gif", "Art\\");
			// Entries whose rest has no ico, bg or app prefix go into Art\default.<VGA>\ under the
			// rest of the name, so ipkg.V.100.png becomes 100.png. A multi-part rest such as
			// 1050.1.png is kept whole.
			SaveSResource("ipkg." + API.VGA + ".100.png", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".1020.png", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".1021.png", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".1022.png", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".1023.png", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".1025.gif", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".1040.jpg", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".1041.gif", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".1042.jpg", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".1044.jpg", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".1045.jpg", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".1046.jpg", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".1048.jpg", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".1049.jpg", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".1050.1.png", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".1050.2.png", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".1050.jpg", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".1051.gif", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".2001.gif", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".2002.gif", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".2003.gif", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".2004.gif", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".2005.gif", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".2007.gif", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".2008.gif", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".2009.gif", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".2010.gif", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".2011.gif", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".2012.gif", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".2013.gif", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".2014.png", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".2015.png", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".2017.png", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".m1.gif", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".m2.gif", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".task.conf", "Art\\default." + API.VGA + "\\");
			// The executable is unpacked exactly like the images; SaveSResource never looks at
			// file type, only at the name it is given.
			SaveSResource("ipkg." + API.VGA + ".psShutXP.exe", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".psshutxp_skin.gif", "Art\\default." + API.VGA + "\\");
			SaveSResource("ipkg." + API.VGA + ".psshutxp_skin_eng.gif", "Art\\default." + API.VGA + "\\");
			// ICOs
			SaveSResource("ipkg." + API.VGA + ".ico.1.png", "Art\\default." + API.VGA + "\\ico\\");
			// The ico group lands in the ico subfolder. SaveSResource strips ipkg.<VGA>.ico., so
			// ico.8.gif is written as ico\8.gif and ico.cursor2.0.gif as ico\cursor2.0.gif.
			SaveSResource("ipkg." + API.VGA + ".ico.8.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.9.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.10.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.11.png", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.12.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.13.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.14.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.15.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.16.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.17.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.18.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.19.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.20.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.21.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.39.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.40.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.41.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.42.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.43.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.44.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.45.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.46.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.47.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.48.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.49.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.50.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.51.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.52.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.53.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.54.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.55.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.56.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.57.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.58.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.79.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.avi.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.conf.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.cursor2.0.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.cursor2.1.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.cursor2.2.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.cursor2.3.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.cursor2.4.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.cursor2.5.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.cursor2.6.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.cursor2.7.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.doc.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.exe.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.gif.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.htm.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.html.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.java.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.jpg.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.log.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.midi.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.mov.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.mp3.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.mpeg.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.mpg.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.pdf.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.tar.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.tsk.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.txt.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.unknown.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.xml.gif", "Art\\default." + API.VGA + "\\ico\\");
			SaveSResource("ipkg." + API.VGA + ".ico.zip.gif", "Art\\default." + API.VGA + "\\ico\\");
			// CORE
			System.Threading.Thread.Sleep(10);
			// The app entries are split by their second number into app\1, app\2 and app\3. The
			// matching app.N. prefix is stripped, so app.1.10.gif is written as app\1\10.gif.
			SaveSResource("ipkg." + API.VGA + ".app.1.10.gif", "Art\\default." + API.VGA + "\\app\\1\\");
			SaveSResource("ipkg." + API.VGA + ".app.1.11.gif", "Art\\default." + API.VGA + "\\app\\1\\");
			SaveSResource("ipkg." + API.VGA + ".app.1.12.gif", "Art\\default." + API.VGA + "\\app\\1\\");
			SaveSResource("ipkg." + API.VGA + ".app.1.13.gif", "Art\\default." + API.VGA + "\\app\\1\\");
			SaveSResource("ipkg." + API.VGA + ".app.1.14.gif", "Art\\default." + API.VGA + "\\app\\1\\");
			SaveSResource("ipkg." + API.VGA + ".app.1.15.gif", "Art\\default." + API.VGA + "\\app\\1\\");
			SaveSResource("ipkg." + API.VGA + ".app.1.16.gif", "Art\\default." + API.VGA + "\\app\\1\\");
			SaveSResource("ipkg." + API.VGA + ".app.1.17.gif", "Art\\default." + API.VGA + "\\app\\1\\");
			SaveSResource("ipkg." + API.VGA + ".app.1.18.gif", "Art\\default." + API.VGA + "\\app\\1\\");
			SaveSResource("ipkg." + API.VGA + ".app.1.19.gif", "Art\\default." + API.VGA + "\\app\\1\\");
			SaveSResource("ipkg." + API.VGA + ".app.1.2.gif", "Art\\default." + API.VGA + "\\app\\1\\");
			SaveSResource("ipkg." + API.VGA + ".app.1.3.gif", "Art\\default." + API.VGA + "\\app\\1\\");
			SaveSResource("ipkg." + API.VGA + ".app.1.4.gif", "Art\\default." + API.VGA + "\\app\\1\\");
			SaveSResource("ipkg." + API.VGA + ".app.1.5.gif", "Art\\default." + API.VGA + "\\app\\1\\");
			SaveSResource("ipkg." + API.VGA + ".app.1.6.gif", "Art\\default." + API.VGA + "\\app\\1\\");
			SaveSResource("ipkg." + API.VGA + ".app.1.7.gif", "Art\\default." + API.VGA + "\\app\\1\\");
			SaveSResource("ipkg." + API.VGA + ".app.1.8.gif", "Art\\default." + API.VGA + "\\app\\1\\");
			SaveSResource("ipkg." + API.VGA + ".app.1.9.gif", "Art\\default." + API.VGA + "\\app\\1\\");
			SaveSResource("ipkg." + API.VGA + ".app.2.10.gif", "Art\\default." + API.VGA + "\\app\\2\\");
			SaveSResource("ipkg." + API.VGA + ".app.2.11.gif", "Art\\default." + API.VGA + "\\app\\2\\");
			SaveSResource("ipkg." + API.VGA + ".app.2.12.gif", "Art\\default." + API.VGA + "\\app\\2\\");
			SaveSResource("ipkg." + API.VGA + ".app.2.13.gif", "Art\\default." + API.VGA + "\\app\\2\\");
			SaveSResource("ipkg." + API.VGA + ".app.2.14.gif", "Art\\default." + API.VGA + "\\app\\2\\");
			SaveSResource("ipkg." + API.VGA + ".app.2.15.gif", "Art\\default." + API.VGA + "\\app\\2\\");
			SaveSResource("ipkg." + API.VGA + ".app.2.16.gif", "Art\\default." + API.VGA + "\\app\\2\\");
			SaveSResource("ipkg." + API.VGA + ".app.2.17.gif", "Art\\default." + API.VGA + "\\app\\2\\");
			SaveSResource("ipkg." + API.VGA + ".app.2.18.gif", "Art\\default." + API.VGA + "\\app\\2\\");
			SaveSResource("ipkg." + API.VGA + ".app.2.19.gif", "Art\\default." + API.VGA + "\\app\\2\\");
			SaveSResource("ipkg." + API.VGA + ".app.2.2.gif", "Art\\default." + API.VGA + "\\app\\2\\");
			SaveSResource("ipkg." + API.VGA + ".app.2.3.gif", "Art\\default." + API.VGA + "\\app\\2\\");
			SaveSResource("ipkg." + API.VGA + ".app.2.4.gif", "Art\\default." + API.VGA + "\\app\\2\\");
			SaveSResource("ipkg." + API.VGA + ".app.2.5.gif", "Art\\default." + API.VGA + "\\app\\2\\");
			SaveSResource("ipkg." + API.VGA + ".app.2.6.gif", "Art\\default." + API.VGA + "\\app\\2\\");
			SaveSResource("ipkg." + API.VGA + ".app.2.7.gif", "Art\\default." + API.VGA + "\\app\\2\\");
			SaveSResource("ipkg." + API.VGA + ".app.2.8.gif", "Art\\default." + API.VGA + "\\app\\2\\");
			SaveSResource("ipkg." + API.VGA + ".app.2.9.gif", "Art\\default." + API.VGA + "\\app\\2\\");
			// Each call stands alone: a name with no matching resource is skipped silently by
			// SaveSResource. This list alone decides which files are installed, so adding an image
			// means adding both the embedded resource and a line here.
			SaveSResource("ipkg." + API.VGA + ".app.3.0.gif", "Art\\default." + API.VGA + "\\app\\3\\");
			SaveSResource("ipkg." + API.VGA + ".app.3.1.gif", "Art\\default." + API.VGA + "\\app\\3\\");
			SaveSResource("ipkg." + API.VGA + ".app.3.2.gif", "Art\\default." + API.VGA + "\\app\\3\\");
			SaveSResource("ipkg." + API.VGA + ".app.3.3.gif", "Art\\default." + API.VGA + "\\app\\3\\");
			SaveSResource("ipkg." + API.VGA + ".app.3.4.gif", "Art\\default." + API.VGA + "\\app\\3\\");
			SaveSResource("ipkg." + API.VGA + ".app.3.5.gif", "Art\\default." + API.VGA + "\\app\\3\\");
			SaveSResource("ipkg." + API.VGA + ".app.3.6.gif", "Art\\default." + API.VGA + "\\app\\3\\");
			SaveSResource("ipkg." + API.VGA + ".app.3.8.gif", "Art\\default." + API.VGA + "\\app\\3\\");
			SaveSResource("ipkg." + API.VGA + ".app.3.9.gif", "Art\\default." + API.VGA + "\\app\\3\\");
			SaveSResource("ipkg." + API.VGA + ".app.3.10.png", "Art\\default." + API.VGA + "\\app\\3\\");
			// The app.3. prefix is removed only once at the front, so ipkg.V.app.3.10.1.png is
			// written as app\3\10.1.png.
			SaveSResource("ipkg." + API.VGA + ".app.3.10.1.png", "Art\\default." + API.VGA + "\\app\\3\\");
			SaveSResource("ipkg." + API.VGA + ".app.3.10.2.png", "Art\\default." + API.VGA + "\\app\\3\\");
			SaveSResource("ipkg." + API.VGA + ".app.3.10.3.png", "Art\\default." + API.VGA + "\\app\\3\\");
			SaveSResource("ipkg." + API.VGA + ".app.3.10.4.png", "Art\\default." + API.VGA + "\\app\\3\\");
			SaveSResource("ipkg." + API.VGA + ".app.3.11.gif", "Art\\default." + API.VGA + "\\app\\3\\");
			SaveSResource("ipkg." + API.VGA + ".app.3.12.gif", "Art\\default." + API.VGA + "\\app\\3\\");
			SaveSResource("ipkg." + API.VGA + ".app.3.13.gif", "Art\\default." + API.VGA + "\\app\\3\\");
			SaveSResource("ipkg." + API.VGA + ".app.3.14.gif", "Art\\default." + API.VGA + "\\app\\3\\");
			// Background images go to bg. Names with extra parts keep them after the prefix, so
			// bg.gnome.1.jpg is written as bg\gnome.1.jpg.
			SaveSResource("ipkg." + API.VGA + ".bg.1.jpg", "Art\\default." + API.VGA + "\\bg\\");
			SaveSResource("ipkg." + API.VGA + ".bg.2.jpg", "Art\\default." + API.VGA + "\\bg\\");
			SaveSResource("ipkg." + API.VGA + ".bg.3.jpg", "Art\\default." + API.VGA + "\\bg\\");
			SaveSResource("ipkg." + API.VGA + ".bg.gnome.1.jpg", "Art\\default." + API.VGA + "\\bg\\");
			SaveSResource("ipkg." + API.VGA + ".bg.tux.2.jpg", "Art\\default." + API.VGA + "\\bg\\");
			SaveSResource("ipkg." + API.VGA + ".bg.kde.3.jpg", "Art\\default." + API.VGA + "\\bg\\");
			// Reached after all calls above return, including calls whose file failed, since
			// SaveSResource catches every exception.
			API.Remove();
		}

		/// <summary>
		/// Copies one manifest resource to AppPath + path under a name derived from res, then
		/// appends the full written path to the install log. res must be the exact manifest name.
		/// path must be relative to AppPath and end in a backslash, because the two are joined by
		/// plain concatenation.
		/// </summary>
		public static void SaveSResource(string res, string path)
		{
			try
			{
				// CreateDirectory builds every missing folder along the path and does nothing if
				// it already exists, so callers need not create parents such as app\3 first.
				Directory.CreateDirectory(AppPath + path);
				byte[] buffer;
				FileStream fsin;
				// GetManifestResourceStream returns null for an unknown name. The Length read
				// below then throws and the catch swallows it, so neither a file nor a log line is
				// produced.
				Stream Stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(res);
				int numBytesToRead = (int) Stream.Length;
				int offset = 0;
				// The buffer holds one byte more than the resource, but only offset bytes are
				// written later, so the extra byte never reaches the file.
				buffer = new byte[(int) Stream.Length + 1];
				// Read the stream and output the content.
				while (numBytesToRead + 1 > 0)
				{
					// The loop runs while numBytesToRead is zero or more and accumulates short
					// reads into offset. Once the whole resource is in, it asks for 0 bytes, Read
					// returns 0, and the break ends the loop. For a 500-byte resource read in one
					// call: offset 500, numBytesToRead 0, then bk 0.
					int bk = Stream.Read(buffer, offset, numBytesToRead);
					if (bk == 0)
						break;
					offset += bk;
					numBytesToRead -= bk;
				}
				Stream.Close();
				// And output the file.
				res = res.Replace("ipkg." + API.VGA + ".ico.", "");
				// Order matters. The specific ico, bg and app prefixes are removed before the
				// generic ipkg.<VGA>. at the end. If the generic removal ran first,
				// ipkg.V.ico.8.gif would become ico.8.gif and be saved under that name instead of
				// 8.gif.
				res = res.Replace("ipkg." + API.VGA + ".bg.", "");
				res = res.Replace("ipkg." + API.VGA + ".app.1.", "");
				res = res.Replace("ipkg." + API.VGA + ".app.2.", "");
				res = res.Replace("ipkg." + API.VGA + ".app.3.", "");
				// Only names that matched none of the specific prefixes reach this step with their
				// prefix intact. ipkg.V.default.V.gif becomes default.V.gif here, and
				// ipkg.V.task.conf becomes task.conf.
				res = res.Replace("ipkg." + API.VGA + ".", "");

				// FileMode.Create replaces an existing file of the same name, so rerunning
				// overwrites earlier copies. offset, not the buffer size, sets how many bytes are
				// written.
				fsin = new FileStream(AppPath + path + res, FileMode.Create);
				fsin.Write(buffer, 0, offset);
				fsin.Close();

				// AppendText creates the log if it is absent and appends otherwise, so repeated
				// runs add more lines, one full path per file written. This step is reached only
				// if the file write above succeeded.
				StreamWriter sw = File.AppendText(AppPath + "bin\\" + Install.Name + ".install");
				sw.WriteLine(AppPath + path + res);
				sw.Close();
			}
			catch (System.Exception excep)
			{
				// Any exception from the steps above, from a missing resource to an I/O error, is
				// recorded in and then cleared from the Visual Basic project error state and
				// otherwise dropped. The caller never sees it and moves on to the next file.
				ProjectData.SetProjectError(excep);
				System.Exception ex = excep;
				ProjectData.ClearProjectError();
			}
		}
	}
}
