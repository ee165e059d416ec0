/*
 * Checks that AuthIdentityReal turns a user, password and domain into an AuthIdentity block whose
 * character buffers and lengths read back as given, with Flags 2, and that a null domain gives a
 * domain length of zero.
 */
using System.Net;
using Xunit;

namespace Library.Tests
{
	public class AuthIdentityTests
	{
		[Fact]
		public unsafe void BuildsTheCredentialBlock()
		{
			var identity = new AuthIdentityReal("user", "secret", "home");
			AuthIdentity block = identity.makeIdentity();
			try
			{
				Assert.Equal("user", new string(block.UserName, 0, block.UserNameLength));
				Assert.Equal("home", new string(block.Domain, 0, block.DomainLength));
				Assert.Equal("secret", new string(block.Password, 0, block.PasswordLength));
				Assert.Equal(2, block.Flags);
			}
			finally
			{
				// Release runs in finally, so the block is freed even when an assertion fails;
				// ToString is only checked afterwards, and it shows the password as stars.
				identity.releaseIdentity();
			}
			Assert.Equal(@"home\user:********", identity.ToString());

			var noDomain = new AuthIdentityReal("user", "secret", null);
			Assert.Equal(0, noDomain.makeIdentity().DomainLength);
			noDomain.releaseIdentity();
		}
	}
}
