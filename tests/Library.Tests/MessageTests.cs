/*
 * Checks four message tables (MRes, CryptoSR, RegExRes and SR), each looked up by integer id or by
 * name through GetString and HasString. A lookup by id formats its arguments into the text. Every
 * literal id must resolve to a message, and an unknown name or id reports that nothing was found.
 */
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace Library.Tests
{
	public class MessageTests
	{
		[Fact]
		public void EachTableGivesItsMessageByIdWithArguments()
		{
			Assert.Equal("The string length -3 is not valid.", MRes.GetString(MRes.IO_InvalidStringLen_Len, -3));
			Assert.Equal("The hash size must be 20 bytes.", CryptoSR.GetString(CryptoSR.Cryptography_InvalidHashSize, 20));
			Assert.Equal("The back reference to group 4 is not defined.", RegExRes.GetString(RegExRes.UndefinedBackref, 4));
			Assert.Equal("The wave device reported an error.", SR.GetString(SR.WaveNativeError));
		}

		[Theory]
		[InlineData(typeof(MRes))]
		[InlineData(typeof(CryptoSR))]
		[InlineData(typeof(RegExRes))]
		[InlineData(typeof(SR))]
		public void EveryIdHasAMessage(Type table)
		{
			// GetString(int, object[]) is found by reflection as a static non-public method. Every
			// const field of the table is treated as an id and must give non-null text, and the
			// field name is the failure message.
			MethodInfo getString = table.GetMethod("GetString", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(int), typeof(object[]) }, null);
			foreach (FieldInfo id in table.GetFields(BindingFlags.Static | BindingFlags.NonPublic))
				if (id.IsLiteral)
					Assert.True(getString.Invoke(null, new[] { id.GetValue(null), new object[0] }) != null, id.Name);
		}

		[Fact]
		public void KeysAndMissingMessages()
		{
			Assert.Equal(MRes.GetString(MRes.PathTooLong), MRes.GetString("PathTooLong"));
			// A lookup by name with no arguments returns the raw template with its placeholder
			// still unfilled.
			Assert.Equal("The string length {0} is not valid.", MRes.GetString("IO_InvalidStringLen_Len"));
			Assert.True(CryptoSR.HasString(CryptoSR.Cryptography_UnknownError));
			Assert.True(RegExRes.HasString("CountTooSmall"));
			Assert.False(RegExRes.HasString("NoSuchMessage"));
			Assert.False(MRes.HasString(-1));
			// An unknown name gives null even when arguments are passed, instead of throwing.
			Assert.Null(CryptoSR.GetString("NoSuchMessage", 1));
		}
	}
}
