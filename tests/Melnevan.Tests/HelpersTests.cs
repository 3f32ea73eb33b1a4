/*
 * Exercises static helpers from Melnevan.NetStandard: the configuration-file store, Base64
 * decoding, id generators and XML serialisation. The configuration test writes a real key named
 * TestKey and removes it only at its last step.
 */
using Melnevan.NetStandard.Configurations;
using Melnevan.NetStandard.Helpers;
using System.Text.RegularExpressions;
using Xunit;

namespace Melnevan.Tests
{
    public class HelpersTests
    {
        [Fact]
        public void ConfFileAddsReadsUpdatesAndRemovesAKey()
        {
            CdConfFile.AddUpdateValue("TestKey", "one");
            Assert.Equal("one", CdConfFile.GetValue("TestKey"));
            Assert.Contains("TestKey", CdConfFile.ReadAllConfigurations());
            CdConfFile.AddUpdateValue("TestKey", "two");
            Assert.Equal("two", CdConfFile.GetValue("TestKey"));
            CdConfFile.RemoveKey("TestKey");
            // A removed key must read back as null, not as an empty string.
            Assert.Null(CdConfFile.GetValue("TestKey"));
        }

        [Fact]
        public void Base64ToByteArrayTakesDataUrlsAndPlainText()
        {
            // A data URL and the bare Base64 after its comma must give the same bytes; text that
            // is not Base64, and an empty string, give null instead of throwing.
            Assert.Equal(new byte[] { 1, 2, 3 }, CdUtils.Base64ToByteArray("data:image/png;base64,AQID"));
            Assert.Equal(new byte[] { 1, 2, 3 }, CdUtils.Base64ToByteArray("AQID"));
            Assert.Null(CdUtils.Base64ToByteArray("not base 64!"));
            Assert.Null(CdUtils.Base64ToByteArray(""));
        }

        [Fact]
        public void GuidsHaveTheirShapes()
        {
            // Web ids must be 19 to 22 upper-case letters or digits, and short ids exactly 6.
            Assert.Matches(new Regex("^[A-Z0-9]{19,22}$"), CdUtils.GenerateWebGuid());
            Assert.Matches(new Regex("^[A-Z0-9]{6}$"), CdUtils.GenerateShortGuid());
        }

        public class Item { public int Id { get; set; } public string Name { get; set; } }

        [Fact]
        public void XmlRoundTrips()
        {
            // The round trip must keep both the int and the string property.
            string xml = CdXML.Serialize(new Item { Id = 3, Name = "soup" });
            var back = CdXML.Deserialize<Item>(xml);
            Assert.Equal(3, back.Id);
            Assert.Equal("soup", back.Name);
        }
    }
}
