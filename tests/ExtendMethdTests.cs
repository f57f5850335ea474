/*
 * Tests the loose conversion extension methods: trimming, and int, double and decimal parsing that
 * gives zero on failure. They also cover away-from-zero rounding and convertibility checks that
 * reject null and blank input. An XML attribute reader that returns null instead of throwing is
 * tested as well.
 */
using System;
using System.Xml;
using TALDAVEL.Framework.Utils.ExtensionMethod;
using Xunit;

namespace TALDAVEL.Framework.Utils.Tests
{
    /// <summary>
    /// Jobs 1-3: loose value conversion, conversion checks and XML attribute reading.
    /// </summary>
    public class ExtendMethdTests
    {
        [Fact]
        public void ConvertsLooseValues()
        {
            Assert.Equal("a b", "  a b ".ToTrim());
            // DBNull converts to an empty string instead of throwing.
            Assert.Equal("", DBNull.Value.ToTrim());
            Assert.Equal(12, " 12 ".ToInt());
            // "1.5" is not an integer string, so ToInt gives 0 rather than truncating to 1.
            Assert.Equal(0, "1.5".ToInt());
            Assert.Equal(1.5, "1.5".ToDouble());
            Assert.Equal(0m, ((object)null).ToDecimal());
            Assert.Equal(2.5m, "2.5".ToDecimal());
            Assert.Equal(7, ExtendMethd.GetIntByObject("7"));
            Assert.Equal(0, ExtendMethd.GetIntByObject("x"));
            Assert.Equal(" a ", ExtendMethd.GetStringByObject(" a "));
            // Non-blank text keeps its surrounding spaces, while whitespace-only text becomes an
            // empty string.
            Assert.Equal("", ExtendMethd.GetStringByObject("   "));
        }

        [Fact]
        public void RoundsPositiveAndNegativeValuesAwayFromZero()
        {
            // Midpoints round away from zero and keep their sign: 2.345 gives 2.35 and -2.345
            // gives -2.35. Likewise, 2.5 to zero places gives 3, not 2.
            Assert.Equal(2.35, "2.345".ToDouble(2));
            Assert.Equal(-2.35, "-2.345".ToDouble(2));
            Assert.Equal(3.0, "2.5".ToDouble(0));
            Assert.Equal(2.35m, "2.345".ToDecimal(2));
            Assert.Equal(-2.35m, "-2.345".ToDecimal(2));
            Assert.Equal(0m, "abc".ToDecimal(2));
        }

        [Fact]
        public void ChecksWhetherValuesConvert()
        {
            // Single-digit month, day and time parts must still parse.
            Assert.True("2024-3-5 9:7:2".JudgeIsCouldConversionDateTime());
            Assert.False("not a date".JudgeIsCouldConversionDateTime());
            Assert.True(ExtendMethd.JudgeIsCouldConversionInt("-3"));
            // "3.5" is a valid double but not an int.
            Assert.False(ExtendMethd.JudgeIsCouldConversionInt("3.5"));
            Assert.True(ExtendMethd.JudgeIsCouldConversionDouble("3.5"));
            Assert.False(ExtendMethd.JudgeIsCouldConversionDouble("x"));
            Assert.True(ExtendMethd.JudgeIsCouldConversionStringOrHasValue("x"));
            // Null, empty and whitespace-only values count as not convertible for every check.
            foreach (object empty in new object[] { null, "", "  " })
            {
                Assert.False(empty.JudgeIsCouldConversionDateTime());
                Assert.False(ExtendMethd.JudgeIsCouldConversionInt(empty));
                Assert.False(ExtendMethd.JudgeIsCouldConversionDouble(empty));
                Assert.False(ExtendMethd.JudgeIsCouldConversionStringOrHasValue(empty));
            }
        }

        [Fact]
        public void ReadsAttributeWithoutNullChecks()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<root Key=\"v\"/>");
            Assert.Equal("v", doc.DocumentElement.AttributeValue("Key"));
            Assert.Null(doc.DocumentElement.AttributeValue("Missing"));
            // A null node and a text node, which has no attributes, both give null.
            Assert.Null(((XmlNode)null).AttributeValue("Key"));
            Assert.Null(doc.CreateTextNode("t").AttributeValue("Key"));
        }
    }
}
