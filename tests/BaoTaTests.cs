using System;
using NewLife.Configuration;
using Xunit;

namespace Cysano.BaoTa.Tests
{
    /// <summary>
    /// One test for each job of the library: settings, signing and API paths.
    /// </summary>
    public class BaoTaTests
    {
        [Fact]
        public void SettingsAreSavedToAndReadFromTheBTConfigFile()
        {
            // A new key each run, so a file left by an earlier run can't pass the test.
            var key = Guid.NewGuid().ToString("N");
            var set = BTSettings.Current;
            set.BtPanel = "http://localhost:8888";
            set.BtKey = key;
            set.Save();

            // A fresh provider reads Config/BT.config from disk, not the object in memory.
            var provider = new XmlConfigProvider();
            provider.Init("BT");
            var read = provider.Load<BTSettings>();

            Assert.Equal("http://localhost:8888", read.BtPanel);
            Assert.Equal(key, read.BtKey);
        }

        [Fact]
        public void GetSignHashesTheTimeFollowedByTheHashedKey()
        {
            // echo -n "1700000000$(echo -n secret | md5sum | cut -c1-32)" | md5sum
            Assert.Equal("a9928977fac385df0305b03f9d039e65", BaoTaHelper.GetSign(1700000000, "secret"));
        }

        [Fact]
        public void GetMd5HashGivesLowercaseHex()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", BaoTaHelper.GetMd5Hash("abc"));
        }

        [Fact]
        public void GetMd5HashGivesEmptyForBlankInput()
        {
            Assert.Equal(String.Empty, BaoTaHelper.GetMd5Hash("   "));
        }

        [Fact]
        public void UrlsGivesThePathOfAnAction()
        {
            Assert.Equal("/system?action=GetSystemTotal", BaoTaHelper.Urls["GetSystemTotal"]);
        }
    }
}
