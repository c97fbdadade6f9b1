/*
 * Covers the data-model service. Most methods send one parameter's value as the whole message,
 * GetClassViewCollection builds a QUERY element, bad query types come back as ERROR text in
 * Message, and unknown keys or methods throw.
 */
using System;
using Xunit;

namespace Messaging.Tests
{
    public class DataModelServiceTests
    {
        /// <summary>
        /// A repeated SystemName keeps the later Pump, extra keys are ignored, ResolveRoute takes
        /// Route, and RetrievePaths with no keys gives an empty string.
        /// </summary>
        [Theory]
        [InlineData("FindClassView", """{"SystemName":"A","SystemName":"Pump"}""", "Pump")]
        [InlineData("GetClassesForClassView", """{"SystemName":"Pump","Route":"r"}""", "Pump")]
        [InlineData("GetAttributesForClassView", """{"SystemName":"Pump"}""", "Pump")]
        [InlineData("RetrievePaths", "{}", "")]
        [InlineData("ResolveRoute", """{"Route":"A/B","SystemName":"Pump"}""", "A/B")]
        public void ReturnsTheRawValue(string method, string parameters, string expected)
        {
            Assert.Equal(expected, Requests.Send("DATAMODEL_SERVICES", method, parameters).Message);
        }

        [Theory]
        [InlineData("contains", """<QUERY><CONTAINS lhs="Name" rhs="P-1" negated="" /></QUERY>""")]
        [InlineData("equalto", """<QUERY><EQUALTO lhs="Name" rhs="P-1" negated="" /></QUERY>""")]
        [InlineData("postfix", """<QUERY><POSTFIX lhs="Name" rhs="P-1" negated="" /></QUERY>""")]
        [InlineData("prefix", """<QUERY><PREFIX lhs="Name" rhs="P-1" negated="" /></QUERY>""")]
        [InlineData("Route", "<QUERY />")]
        public void BuildsTheQueryThatQTypeNames(string qType, string expected)
        {
            // For example, QType contains writes CONTAINS with lhs and rhs copied and negated left
            // empty, while QType Route writes an empty QUERY.
            string parameters = """{"lhs":"Name","rhs":"P-1","QType":"@"}""".Replace("@", qType);
            Assert.Equal(expected, Requests.PlainMessage("DATAMODEL_SERVICES", "GetClassViewCollection", parameters));
        }

        /// <summary>
        /// Upper-case CONTAINS is rejected with the exception text appended, while an empty QType
        /// gives a fixed text.
        /// </summary>
        [Fact]
        public void ReportsQueryTypeErrorsAsText()
        {
            Assert.StartsWith("ERROR: No valid query type supplied. Exception: ",
                Requests.Send("DATAMODEL_SERVICES", "GetClassViewCollection", """{"QType":"CONTAINS"}""").Message);
            Assert.Equal("ERROR: Query type is undefined.",
                Requests.Send("DATAMODEL_SERVICES", "GetClassViewCollection", """{"lhs":"Name","QType":""}""").Message);
        }

        /// <summary>
        /// Key and method names are case-sensitive, so systemname and FindClass both throw
        /// ArgumentException.
        /// </summary>
        [Fact]
        public void LetsAnUnknownKeyOrMethodThrow()
        {
            Assert.Throws<ArgumentException>(() => Requests.Send("DATAMODEL_SERVICES", "FindClassView", """{"systemname":"x"}"""));
            Assert.Throws<ArgumentException>(() => Requests.Send("DATAMODEL_SERVICES", "FindClass", "{}"));
        }
    }
}
