/*
 * Checks WaveParser against RIFF files built in memory. Format writes an 8-bit mono format block,
 * Chunk wraps bytes with an id and a declared size, and Riff nests chunks after a WAVE tag. Loaded
 * parses such a file. The tests then play it with a time bound, feed it malformed files that must
 * fail with particular SR messages, and declare a format the device refuses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Library.Tests
{
	public class WaveParserTests
	{
		// 8 kHz, mono, 8 bits: 8000 bytes a second.
		private static byte[] Format(short tag = 1, int size = 16)
		{
			var format = new MemoryStream();
			var writer = new BinaryWriter(format);
			writer.Write(tag);
			writer.Write((short)1);
			writer.Write(8000);
			writer.Write(8000);
			writer.Write((short)1);
			writer.Write((short)8);
			// SetLength trims or zero-pads the 16 bytes written, so size 14 gives a block too
			// short to hold the last field.
			format.SetLength(size);
			return format.ToArray();
		}

		private static byte[] Chunk(string id, byte[] data, int size = -1)
		{
			var chunk = new MemoryStream();
			var writer = new BinaryWriter(chunk);
			writer.Write(Encoding.ASCII.GetBytes(id));
			// A non-negative size replaces the declared length without changing the bytes written,
			// so a chunk can claim more data than it holds.
			writer.Write(size < 0 ? data.Length : size);
			writer.Write(data);
			// Odd-length data gets one pad byte that the declared size does not count, because
			// RIFF chunks are word-aligned.
			if (data.Length % 2 == 1)
				writer.Write((byte)0);
			return chunk.ToArray();
		}

		private static byte[] Riff(string id, params byte[][] chunks)
		{
			var body = new List<byte>(Encoding.ASCII.GetBytes("WAVE"));
			foreach (byte[] chunk in chunks)
				body.AddRange(chunk);
			// The outer size covers the WAVE tag and every inner chunk. Passing the outer id in
			// lets a wrong tag such as RIFX be built.
			return Chunk(id, body.ToArray());
		}

		private static WaveParser Loaded(byte[] file)
		{
			var parser = new WaveParser(new MemoryStream(file));
			parser.Load();
			return parser;
		}

		// The device ends on its own, or the run would hang: give it a bound.
		private static void Within(int seconds, Action play)
		{
			Assert.True(Task.Run(play).Wait(seconds * 1000));
		}

		[Fact]
		public void LoadsAndPlaysAtTheFormatsRate()
		{
			// A 3-byte LIST chunk, padded to 4, comes before fmt, so the parser must skip unknown
			// chunks and their pad byte. 2000 bytes at 8000 bytes a second last 250 ms.
			WaveParser parser = Loaded(Riff("RIFF", Chunk("LIST", new byte[3]), Chunk("fmt ", Format()), Chunk("data", new byte[2000])));
			var clock = Stopwatch.StartNew();
			Within(10, () => parser.Play(true, false));
			// The 240 ms lower bound, just under the 250 ms of sound, shows that Play with a first
			// argument of true returns only after the sound has played. The upper bound matches
			// the Within limit.
			Assert.InRange(clock.ElapsedMilliseconds, 240, 10000);
		}

		public static IEnumerable<object[]> BrokenFiles()
		{
			byte[] format = Chunk("fmt ", Format());
			byte[] data = Chunk("data", new byte[8]);
			// Each case pairs a file with the expected SR id. A non-RIFF outer id is an invalid
			// file. A short format block, a repeated format chunk, data before format, no data
			// chunk at all, or data declaring 100 bytes but holding 8 each count as invalid data.
			yield return new object[] { Riff("RIFX", format, data), SR.InvalidWaveFile };
			yield return new object[] { Riff("RIFF", Chunk("fmt ", Format(size: 14)), data), SR.InvalidWaveData };
			yield return new object[] { Riff("RIFF", format, format, data), SR.InvalidWaveData };
			yield return new object[] { Riff("RIFF", data, format), SR.InvalidWaveData };
			yield return new object[] { Riff("RIFF", format), SR.InvalidWaveData };
			yield return new object[] { Riff("RIFF", format, Chunk("data", new byte[8], 100)), SR.InvalidWaveData };
		}

		[Theory]
		[MemberData(nameof(BrokenFiles))]
		public void LoadRejectsBrokenFiles(byte[] file, int message)
		{
			var e = Assert.Throws<InvalidOperationException>(() => Loaded(file));
			Assert.Equal(SR.GetString(message), e.Message);
		}

		[Fact]
		public void LoopingPlayEndsWithStopOrANewPlay()
		{
			WaveParser parser = Loaded(Riff("RIFF", Chunk("fmt ", Format()), Chunk("data", new byte[400])));
			Within(10, () =>
			{
				// Within requires the whole sequence to finish in 10 seconds: a looping play, a
				// blocking play in its place, another looping play, then Stop.
				parser.Play(false, true);
				System.Threading.Thread.Sleep(100);
				parser.Play(true, false);
				parser.Play(false, true);
				parser.Stop();
			});
		}

		[Fact]
		public void DeviceErrorsComeBackWithTheDriversText()
		{
			// Format tag 2 is not PCM, so the device refuses it. The parser wraps the driver's
			// Win32Exception, code 32 with its own text, inside an InvalidOperationException
			// carrying the WaveNativeError message.
			WaveParser parser = Loaded(Riff("RIFF", Chunk("fmt ", Format(tag: 2)), Chunk("data", new byte[8])));
			var e = Assert.Throws<InvalidOperationException>(() => parser.Play(false, false));
			Assert.Equal(SR.GetString(SR.WaveNativeError), e.Message);
			Assert.Equal("The sound device plays PCM only.", e.InnerException.Message);
			Assert.Equal(32, ((Win32Exception)e.InnerException).NativeErrorCode);
		}
	}
}
