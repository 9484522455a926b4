using System.IO;
using gFunction;
using RWini;
using Xunit;

namespace IxroTia.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void IniValueWrittenIsReadBackByANewInstance()
        {
            string path = Path.Combine(Path.GetTempPath(), "ixrotia-ini-test.ini");
            File.Delete(path);
            new ClassIniFile(path).WriteString("CardType", "CardType", "16");
            new ClassIniFile(path).WriteString("Database", "DatabaseName", "a.mdb");
            new ClassIniFile(path).WriteString("CardType", "CardType", "10");
            ClassIniFile ini = new ClassIniFile(path);
            Assert.Equal("10", ini.GetString("CardType", "CardType", ""));
            Assert.Equal("a.mdb", ini.GetString("Database", "DatabaseName", ""));
            Assert.Equal(10, ini.GetInt("CardType", "CardType", 99));
            Assert.Equal(99, ini.GetInt("UserCardAB", "UserCardAB", 99));
        }

        [Fact]
        public void IsValidIPTellsAnAddressFromAComNumber()
        {
            Assert.True(Match.IsValidIP("127.0.0.1"));
            Assert.False(Match.IsValidIP("3"));
            Assert.False(Match.IsValidIP("300.1.1.1"));
        }

        [Fact]
        public void PasswordsComeBackFromEncrypt()
        {
            string stored = EncryptDecrypt.Encrypt("123456");
            Assert.NotEqual("123456", stored);
            Assert.DoesNotContain("'", stored);
            Assert.Equal("123456", EncryptDecrypt.Decrypt(stored));
            Assert.Equal("FFFFFF", EncryptDecrypt.Decrypt(EncryptDecrypt.Encrypt("FFFFFF")));
        }
    }
}
