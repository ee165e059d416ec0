using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Reflection;
using System.Resources;

// The class-library pieces on the files given on the command line: a .wav file is loaded by
// WaveParser (007), its format and length are written out and it is played on the sound device;
// a .resources file is read by the resource set factory (002) and its names and values are
// listed. A file the library refuses gets the library's own message.
static class Program
{
    static void Main(string[] files)
    {
        foreach (string file in files)
        {
            Console.WriteLine(file + ":");
            try
            {
                if (!File.Exists(file))
                    PalErrors.Error(PalErrors.FILE_NOT_FOUND);
                if (Path.GetExtension(file).ToLowerInvariant() == ".wav")
                    Play(file);
                else
                    List(file);
            }
            catch (Exception e)
            {
                Console.WriteLine("  " + e.Message + (e.InnerException == null ? "" : " (" + e.InnerException.Message + ")"));
            }
        }
    }

    static void Play(string file)
    {
        var parser = new WaveParser(new MemoryStream(File.ReadAllBytes(file)));
        parser.Load();
        // The parser keeps what it loaded to itself.
        var header = (WaveParser.FormatHeader)Field(parser, "_formatHeader");
        WaveParser.WaveFormat format = header.WaveFormat.waveFormat;
        int length = ((byte[])Field(parser, "_waveData")).Length;
        Console.WriteLine("  format {0}, {1} channel(s), {2} Hz, {3} bits, {4} bytes a second",
            format.CompressionCode, format.Channels, format.SampleRate, format.SignificantBitsPerSample, format.BytesPerSecond);
        Console.WriteLine("  length {0} bytes, {1:0.00} s", length, (double)length / format.BytesPerSecond);
        var clock = Stopwatch.StartNew();
        parser.Play(true, false);
        Console.WriteLine("  played in {0:0.00} s", clock.Elapsed.TotalSeconds);
    }

    static object Field(WaveParser parser, string name)
    {
        return typeof(WaveParser).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(parser);
    }

    static void List(string file)
    {
        ResourceSet set = new DefaultResourceSetFactory().CreateResourceSet(file);
        for (IDictionaryEnumerator entry = set.GetEnumerator(); entry.MoveNext(); )
            Console.WriteLine("  {0} = {1}", entry.Key, entry.Value);
    }
}
