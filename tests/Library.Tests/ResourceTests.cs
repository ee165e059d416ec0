/*
 * Checks the resource-reading pieces. FastBinaryReader must decode what a BinaryWriter wrote, seek
 * within it and reject bad input. ResourceTable keeps one offset per unique name.
 * DefaultResourceSetFactory must build a ResourceSet from the bytes a ResourceWriter generates.
 */
using System;
using System.Collections;
using System.IO;
using System.Resources;
using Xunit;

namespace Library.Tests
{
	public class ResourceTests
	{
		[Fact]
		public void ReaderDecodesABlob()
		{
			var blob = new MemoryStream();
			var writer = new BinaryWriter(blob);
			writer.Write(258);
			writer.Write(-2L);
			writer.Write(-12.5m);
			// The 150-character string needs a two-byte length prefix, since 150 is above 127, so
			// decoding a length longer than one byte is exercised. The next string has 2
			// characters but 3 UTF-8 bytes.
			writer.Write(new string('x', 150));
			writer.Write("né");
			writer.Write(new byte[] { 1, 2, 3 });
			writer.Write((short)-2);
			// The writes leave the stream's Position at its end, yet the first read returns 258,
			// so the reader starts at offset 0.
			var reader = new FastBinaryReader(blob);
			Assert.Equal(258, reader.ReadInt32());
			Assert.Equal(-2L, reader.ReadInt64());
			Assert.Equal(-12.5m, reader.ReadDecimal());
			Assert.Equal(new string('x', 150), reader.ReadString());
			Assert.Equal("né", reader.ReadString());
			Assert.Equal(new byte[] { 1, 2, 3 }, reader.CreateMemoryStream(3).ToArray());
			Assert.Equal(-2, reader.ReadInt16());
			// The Int32 fills bytes 0 to 3 and the Int64 bytes 4 to 11. SeekBegin(4) followed by
			// SeekCurrent(8) therefore lands on 12, where the decimal starts.
			reader.SeekBegin(4);
			reader.SeekCurrent(8);
			Assert.Equal(-12.5m, reader.ReadDecimal());
		}

		[Fact]
		public void ReaderRejectsBadInput()
		{
			Assert.Throws<ArgumentNullException>(() => new FastBinaryReader(null));
			var closed = new MemoryStream();
			closed.Close();
			// A closed MemoryStream reports that it cannot be read, so the constructor throws with
			// the Argument_StreamNotReadable message.
			Assert.Equal(MRes.GetString(MRes.Argument_StreamNotReadable), Assert.Throws<ArgumentException>(() => new FastBinaryReader(closed)).Message);
			// Not a MemoryStream: read into the reader's own buffer. The prefix says -1 bytes.
			var reader = new FastBinaryReader(new BufferedStream(new MemoryStream(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0x0F, 7 })));
			Assert.Equal(MRes.GetString(MRes.IO_InvalidStringLen_Len, -1), Assert.Throws<IOException>(() => reader.ReadString()).Message);
			Assert.Throws<ArgumentOutOfRangeException>(() => reader.ReadBytes(-1));
			// ReadString consumed the five prefix bytes before it failed, leaving only the byte 7.
			// That is why two bytes are out of range but one byte returns it.
			Assert.Throws<ArgumentOutOfRangeException>(() => reader.ReadBytes(2));
			Assert.Equal(new byte[] { 7 }, reader.ReadBytes(1));
			Assert.Throws<ArgumentOutOfRangeException>(() => reader.SeekBegin(-1));
			// An offset equal to the stream's six-byte length is rejected, just like a negative
			// one.
			Assert.Throws<ArgumentOutOfRangeException>(() => reader.SeekBegin(6));
		}

		[Fact]
		public void TableKeepsEachNamesOffset()
		{
			var table = new ResourceTable();
			table.Add("first", 4);
			table.Add("second", 9);
			var offsets = new Hashtable();
			// The enumerator yields the names as keys and ResourceEntry values whose Offset is the
			// number given to Add.
			for (IDictionaryEnumerator entry = table.GetEnumerator(); entry.MoveNext(); )
				offsets[entry.Key] = ((ResourceTable.ResourceEntry)entry.Value).Offset;
			Assert.Equal(4, offsets["first"]);
			Assert.Equal(9, offsets["second"]);
			// Adding a name that already exists throws instead of replacing its offset.
			Assert.Throws<ArgumentException>(() => table.Add("first", 12));
		}

		[Fact]
		public void FactoryBuildsARuntimeResourceSet()
		{
			var file = new MemoryStream();
			var writer = new ResourceWriter(file);
			writer.AddResource("Greeting", "hello");
			writer.Generate();
			var factory = new DefaultResourceSetFactory();
			ResourceSet set = factory.CreateResourceSet(new MemoryStream(file.ToArray()));
			// The returned set's type is exactly the one ResourceSetType reports. The
			// parameterless overload below throws NotSupportedException.
			Assert.Equal(factory.ResourceSetType, set.GetType());
			Assert.Equal("hello", set.GetString("Greeting"));
			Assert.Throws<NotSupportedException>(() => factory.CreateResourceSet());
		}
	}
}
