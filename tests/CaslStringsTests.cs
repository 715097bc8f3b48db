/*
 * Checks CaslStrings lookups in three cases. A known key under en-US gives its text. A missing key
 * under zh-HK resolves to a culture with LCID 1028, and that culture's English name appears in the
 * placeholder. A null id gives a placeholder with no culture in it.
 */
using System;
using System.Globalization;
using System.Threading;
using HandlersStrings;
using Xunit;

namespace Tests
{
    public class CaslStringsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so each test's
        /// culture change is undone here.
        /// </summary>
        private readonly CultureInfo saved = Thread.CurrentThread.CurrentCulture;

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = saved;
        }

        [Fact]
        public void KeyOfTheResourcesGivesItsText()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Assert.Equal("The display is already in that orientation; nothing was rotated.",
                new CaslStrings().GetString("IDSERR_NO_ROTATION"));
        }

        [Fact]
        public void HongKongReadsAsTaiwanAndAnUnknownKeyNamesThatCulture()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-HK");
            var strings = new CaslStrings();
            Assert.Equal(1028, strings.CI.LCID);
            Assert.Equal("<<<String for 'NO_SUCH_KEY' where culture is " + new CultureInfo(1028).EnglishName + " not found.>>>",
                strings.GetString("NO_SUCH_KEY"));
        }

        [Fact]
        public void NullIdGivesThePlainPlaceholder()
        {
            Assert.Equal("<<<String for '' not found.>>>", new CaslStrings().GetString(null));
        }
    }
}
