/*
 * Checks PalErrors, which turns native error codes into exceptions. Check throws a Win32Exception
 * only for failure codes. Error throws for whatever code it gets, keeps the code as
 * NativeErrorCode, and takes the message from SR for each known code.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Xunit;

namespace Library.Tests
{
	public class PalErrorsTests
	{
		[Fact]
		public void CheckThrowsForFailureCodesOnly()
		{
			var e = Assert.Throws<Win32Exception>(() => PalErrors.Check(PalErrors.FILE_NOT_FOUND));
			Assert.Equal(PalErrors.FILE_NOT_FOUND, e.NativeErrorCode);
			Assert.Equal(SR.GetString(SR.NativeFileNotFound), e.Message);
			// SUCCESS, FALSE and SE_ERR_ACCESSDENIED all return without throwing, so Check does
			// not treat them as failures.
			PalErrors.Check(PalErrors.SUCCESS);
			PalErrors.Check(PalErrors.FALSE);
			PalErrors.Check(PalErrors.SE_ERR_ACCESSDENIED);
		}

		[Theory]
		[InlineData(PalErrors.PATH_NOT_FOUND, SR.NativePathNotFound)]
		[InlineData(PalErrors.ACCESS_DENIED, SR.NativeAccessDenied)]
		[InlineData(PalErrors.NOT_ENOUGH_MEMORY, SR.NativeOutOfMemory)]
		[InlineData(PalErrors.INVALID_HANDLE, SR.NativeInvalidHandle)]
		[InlineData(PalErrors.SHARING_VIOLATION, SR.NativeSharingViolation)]
		[InlineData(PalErrors.DDE_FAIL, SR.NativeDdeFail)]
		[InlineData(PalErrors.NO_ASSOCIATION, SR.NativeNoAssociation)]
		[InlineData(PalErrors.DLL_NOT_FOUND, SR.NativeDllNotFound)]
		[InlineData(PalErrors.BAD_EXE_FORMAT, SR.NativeBadFormat)]
		public void EachKnownCodeHasItsMessage(int code, int message)
		{
			var e = Assert.Throws<Win32Exception>(() => PalErrors.Error(code));
			Assert.Equal(code, e.NativeErrorCode);
			Assert.Equal(SR.GetString(message), e.Message);
		}

		[Fact]
		public void OtherCodesThrowWithoutAMessageOfTheirOwn()
		{
			// INVALID_PARAMETER comes out as an ArgumentException instead of a Win32Exception.
			// SE_ERR_FNF still throws a Win32Exception carrying its code, but it has no entry in
			// the table above, and only the code is checked.
			Assert.Throws<ArgumentException>(() => PalErrors.Error(PalErrors.INVALID_PARAMETER));
			Assert.Equal(PalErrors.SE_ERR_FNF, Assert.Throws<Win32Exception>(() => PalErrors.Error(PalErrors.SE_ERR_FNF)).NativeErrorCode);
		}
	}
}
