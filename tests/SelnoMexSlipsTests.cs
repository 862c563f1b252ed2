/*
 * Covers two conversion edge cases: -1, as int and as long, reading as true, and float and double
 * members surviving an XML save and load while the thread culture writes decimals with a comma.
 */
using System.Globalization;
using System.Threading;
using System.Xml;
using selnoMex;
using Xunit;

namespace Tests
{
    public class SelnoMexSlipsTests
    {
        public class Sample
        {
            public float Scale;
            public double Ratio;
        }

        [Fact]
        public void MinusOneReadsAsTrue()
        {
            Assert.True(SafeDataCaster.ToBool(-1));
            Assert.True(SafeDataCaster.ToBool(-1L));
        }

        [Fact]
        public void FloatsSurviveSaveAndLoadUnderCommaCulture()
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            // de-DE writes 1.5 as "1,5", so a save or load that depends on the current culture
            // would fail here.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement element = doc.CreateElement("Sample");
                // 1.5 and 2.25 are exact in binary, so the checks below can use exact equality.
                sytarexXML.ElementObjectSave(element, new Sample { Scale = 1.5f, Ratio = 2.25 });
                Sample loaded = new Sample();
                sytarexXML.ElementObjectLoad(element, loaded);
                Assert.Equal(1.5f, loaded.Scale);
                Assert.Equal(2.25, loaded.Ratio);
            }
            finally
            {
                // The old culture is restored in finally, so later tests on this thread keep their
                // culture even when an assertion fails.
                Thread.CurrentThread.CurrentCulture = old;
            }
        }
    }
}
