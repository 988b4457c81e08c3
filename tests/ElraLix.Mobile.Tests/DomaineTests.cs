using ElraLix.Mobile.Common.Helpers;
using ElraLix.Mobile.Common.Tools;
using Xunit;

namespace ElraLix.Mobile.Tests
{
    public class DomaineTests
    {
        /// <summary>
        /// Lowercase and a missing space are accepted. A hyphen, a leading D and an empty string
        /// are refused.
        /// </summary>
        [Theory]
        [InlineData("H2X 1Y4", true)]
        [InlineData("h2x1y4", true)]
        [InlineData("D2X 1Y4", false)]
        [InlineData("H2X-1Y4", false)]
        [InlineData("", false)]
        public void PostalCode(string postalCode, bool valid)
        {
            Assert.Equal(valid, Validator.IsValidPostalCode(postalCode));
        }

        /// <summary>
        /// Ten digits, with or without parentheses, come out as 514-555-1234. Seven digits, an
        /// unclosed parenthesis or a misplaced space are refused.
        /// </summary>
        [Theory]
        [InlineData("(514) 555-1234", "514-555-1234")]
        [InlineData("5145551234", "514-555-1234")]
        [InlineData("555-1234", "")]
        [InlineData("(514 555-1234", "")]
        [InlineData("514555 1234", "")]
        public void Phone(string phone, string formatted)
        {
            // An empty expected string stands for "invalid", and the out value is then empty too.
            Assert.Equal(formatted != "", Validator.IsValidPhone(phone, out string result));
            Assert.Equal(formatted, result);
        }

        [Theory]
        [InlineData("jean.tremblay@exemple.ca", true)]
        [InlineData("jean@exemple", false)]
        [InlineData("jean@@exemple.ca", false)]
        [InlineData("", false)]
        public void Email(string email, bool valid)
        {
            Assert.Equal(valid, Validator.IsValidEmail(email));
        }

        [Theory]
        [InlineData("1980-05-17", true)]
        [InlineData("1980-13-45", false)]
        public void Date(string date, bool valid)
        {
            Assert.Equal(valid, Validator.IsValidDate(date));
        }

        [Fact]
        public void LoginHeaderUnpacksToWhatWasPacked()
        {
            var login = HttpHeader.UnpackLoginHeader(HttpHeader.PackLoginHeader("Équipe Nord", "hélène", "mot de passe"));

            Assert.Equal("Équipe Nord", login.LogicalName);
            Assert.Equal("hélène", login.Login);
            Assert.Equal("mot de passe", login.Password);
            // No key is passed to PackLoginHeader, yet the unpacked one must equal
            // Crypto.PrivateKey.
            Assert.Equal(Crypto.PrivateKey, login.PrivateKey);
        }
    }
}
