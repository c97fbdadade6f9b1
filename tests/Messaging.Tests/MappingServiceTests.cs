/*
 * Tests that MAPPING_SERVICES requests become XML messages whose elements follow each message
 * class rather than the JSON order. One test feeds every scalar key to every builder to show which
 * keys each one keeps. Another covers the nested arrays, whose entries are read key by key and
 * where some keys are required. A third compares the full BatchData output, including declaration,
 * namespaces and indentation, against the expected document. The rest check the empty reply of
 * GetGlobalCases and which exception each wrong request raises: an unknown name, a wrong JSON
 * shape, or a missing required entry key.
 */
using System;
using Xunit;

namespace Messaging.Tests
{
    public class MappingServiceTests
    {
        /// <summary>
        /// Sends a Mapping request and gives its checked XML without namespaces.
        /// </summary>
        private static string Build(string method, string parameters)
        {
            // Checked is given the mapping service schema namespace.
            return Requests.Checked(Requests.Send("MAPPING_SERVICES", method, parameters).Message, "http://tempuri.org/BELRAVELMappingServiceMessage.xsd");
        }

        // Every builder gets all the scalar keys, in an order unlike any class: it takes its own,
        // writes them in class order, ignores the rest, and writes nothing for an absent array.
        [Theory]
        [InlineData("FindObjectsByClass", "<FindObjectsByClass><Classview>cv</Classview><Class>cl</Class></FindObjectsByClass>")]
        [InlineData("GetApplicationClasses", "<GetApplicationClasses><Activity>ac</Activity><Application>ap</Application><Class>cl</Class><Usage>us</Usage><Mode>mo</Mode></GetApplicationClasses>")]
        [InlineData("GetMappableObjects", "<GetMappableObjects><Application>ap</Application><Usage>us</Usage><Mode>mo</Mode><CaseId>ca</CaseId><Activity>ac</Activity><Class>cl</Class><SimName>si</SimName></GetMappableObjects>")]
        [InlineData("GetZyqadClasses", "<GetZyqadClasses><Activity>ac</Activity><Application>ap</Application><Class>cl</Class><Usage>us</Usage><Mode>mo</Mode></GetZyqadClasses>")]
        [InlineData("WriteSimulationCase", "<WriteSimulationCase><ObjectId>ob</ObjectId><Name>na</Name><AssociatedId>as</AssociatedId></WriteSimulationCase>")]
        [InlineData("GetMappableClasses", "<GetMappableClasses><Activity>ac</Activity><Application>ap</Application><Usage>us</Usage></GetMappableClasses>")]
        [InlineData("ReadView", "<ReadView><Application>ap</Application><Usage>us</Usage><Class>cl</Class><ObjectId>ob</ObjectId><CaseId>ca</CaseId></ReadView>")]
        [InlineData("TransferDatashareData", "<DatashareTransfer><Classview>cv</Classview><Class>cl</Class><Oid>OI</Oid><CaseId>ca</CaseId></DatashareTransfer>")]
        [InlineData("WriteView", "<WriteView><Application>ap</Application><Usage>us</Usage><Class>cl</Class><ObjectId>ob</ObjectId><CaseId>ca</CaseId><Flags>fl</Flags></WriteView>")]
        [InlineData("PortAssociativity", "<Object><oid>oi</oid></Object>")]
        [InlineData("ParentAssociativity", "<Parent><oid>oi</oid></Parent>")]
        public void WritesTheScalarsInClassOrder(string method, string expected)
        {
            // Key names are case-sensitive, so "Oid" reaches only TransferDatashareData while
            // "oid" reaches the two associativity builders. TransferDatashareData,
            // PortAssociativity and ParentAssociativity write their roots as DatashareTransfer,
            // Object and Parent.
            Assert.Equal(expected, Build(method,
                """{"SimName":"si","Oid":"OI","oid":"oi","Name":"na","Mode":"mo","Usage":"us","ObjectId":"ob","Flags":"fl","Classview":"cv","Class":"cl","CaseId":"ca","AssociatedId":"as","Application":"ap","Activity":"ac"}"""));
        }

        /// <summary>
        /// Attribute, Port and Child entries are written in array order, with each entry's fields
        /// in class order, so Name precedes StreamId and name precedes childid even when the JSON
        /// lists them the other way. Extra keys inside these entries, such as Name in a ReadView
        /// Attribute or name in a Port, are ignored.
        /// </summary>
        [Theory]
        // SourceClass is read from the inner object once per inner property (§5).
        [InlineData("GetMappableClasses", """{"Usage":"us","SourceClass":{"SourceClass":"A","Other":"B"}}""",
            "<GetMappableClasses><SourceClass>A</SourceClass><SourceClass>A</SourceClass><Usage>us</Usage></GetMappableClasses>")]
        [InlineData("ReadView", """{"Attribute":[{"Attribute":"a1","Name":"x"},{"Attribute":"a2"}],"CaseId":"ca"}""",
            "<ReadView><CaseId>ca</CaseId><Attribute>a1</Attribute><Attribute>a2</Attribute></ReadView>")]
        // Entries without Value or without Name are dropped; Units is optional.
        [InlineData("TransferDatashareData", """{"Attribute":[{"Units":"m","Type":"t1","Value":"v1","Name":"n1"},{"Name":"n2","Type":"t2"},{"Value":"v3","Type":"t3"},{"Name":"n4","Value":"v4","Type":"t4"}],"CaseId":"ca"}""",
            "<DatashareTransfer><CaseId>ca</CaseId><Attribute><Name>n1</Name><Value>v1</Value><Type>t1</Type><Units>m</Units></Attribute><Attribute><Name>n4</Name><Value>v4</Value><Type>t4</Type></Attribute></DatashareTransfer>")]
        // Type is never read.
        [InlineData("WriteView", """{"Attribute":[{"Units":"m","Type":"t","Value":"v1","Name":"n1"},{"Name":"n2","Value":"v2"}],"Flags":"fl"}""",
            "<WriteView><Flags>fl</Flags><Attribute><Name>n1</Name><Value>v1</Value><Units>m</Units></Attribute><Attribute><Name>n2</Name><Value>v2</Value></Attribute></WriteView>")]
        [InlineData("PortAssociativity", """{"Port":[{"StreamId":"S1","Name":"P1","name":"x"},{"Name":"P2","StreamId":"S2"}],"oid":"O1"}""",
            "<Object><oid>O1</oid><Port><Name>P1</Name><StreamId>S1</StreamId></Port><Port><Name>P2</Name><StreamId>S2</StreamId></Port></Object>")]
        [InlineData("ParentAssociativity", """{"Child":[{"childid":"C1","name":"c1"}],"oid":"P9"}""",
            "<Parent><oid>P9</oid><Child><name>c1</name><childid>C1</childid></Child></Parent>")]
        // A BatchData entry goes through the reused builder, which ignores unknown keys in a child.
        [InlineData("BatchData", """{"Parent":[{"oid":"P9","Child":[{"name":"c1","childid":"C1","Name":"x","zz":1}]}]}""",
            "<BatchData><Parent><oid>P9</oid><Child><name>c1</name><childid>C1</childid></Child></Parent></BatchData>")]
        [InlineData("BatchData", """{"Parent":[],"Class":"x"}""", "<BatchData />")]
        public void WritesTheArrays(string method, string parameters, string expected)
        {
            Assert.Equal(expected, Build(method, parameters));
        }

        [Fact]
        public void BuildsTheBatchDataOfTheSpec()
        {
            // This request goes through Send without Checked, so the reply keeps the XML
            // declaration, the schema namespaces and the indentation of the serialized document.
            string message = Requests.Send("MAPPING_SERVICES", "BatchData",
                """{"Object":[{"oid":"O1","Port":[{"Name":"P1","StreamId":"S1"}]}],"Parent":[{"oid":"P9","Child":[{"name":"c1","childid":"C1"}]}]}""").Message;

            // Calling ReplaceLineEndings on both sides makes the comparison hold whatever newline
            // the platform or the serializer uses.
            Assert.Equal("""
                <?xml version="1.0" encoding="utf-16"?>
                <BatchData xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns="http://tempuri.org/BELRAVELMappingServiceMessage.xsd">
                  <Object>
                    <oid>O1</oid>
                    <Port>
                      <Name>P1</Name>
                      <StreamId>S1</StreamId>
                    </Port>
                  </Object>
                  <Parent>
                    <oid>P9</oid>
                    <Child>
                      <name>c1</name>
                      <childid>C1</childid>
                    </Child>
                  </Parent>
                </BatchData>
                """.ReplaceLineEndings(), message.ReplaceLineEndings());
        }

        [Fact]
        public void GivesNothingForGetGlobalCases()
        {
            // GetGlobalCases builds no message, so the reply is empty even with a Class key that
            // other builders accept.
            Assert.Equal("", Requests.Send("MAPPING_SERVICES", "GetGlobalCases", """{"Class":"x"}""").Message);
        }

        /// <summary>
        /// Method and key names are case-sensitive, and unknown top-level keys raise
        /// ArgumentException. A Parent entry also rejects an unknown key such as Kid, even though
        /// its Child entries ignore theirs. An entry missing a field its builder reads raises
        /// NullReferenceException: a Port StreamId, a Child childid, a ReadView Attribute, a
        /// TransferDatashareData Type or a WriteView Value. An object where an array is expected, a
        /// string where an entry object is expected, or an array where SourceClass expects an
        /// object raises InvalidCastException.
        /// </summary>
        [Theory]
        [InlineData("batchData", "{}", typeof(ArgumentException))]
        [InlineData("FindObjectsByClass", """{"classview":"cv"}""", typeof(ArgumentException))]
        [InlineData("BatchData", """{"Objects":[]}""", typeof(ArgumentException))]
        [InlineData("BatchData", """{"Parent":[{"oid":"P9","Kid":[]}]}""", typeof(ArgumentException))]
        [InlineData("BatchData", """{"Object":[{"oid":"O1","Port":[{"Name":"P1"}]}]}""", typeof(NullReferenceException))]
        [InlineData("BatchData", """{"Parent":{"oid":"P9"}}""", typeof(InvalidCastException))]
        [InlineData("BatchData", """{"Object":["O1"]}""", typeof(InvalidCastException))]
        [InlineData("ParentAssociativity", """{"Child":[{"name":"c1"}]}""", typeof(NullReferenceException))]
        [InlineData("GetMappableClasses", """{"SourceClass":["A"]}""", typeof(InvalidCastException))]
        [InlineData("ReadView", """{"Attribute":[{"Name":"a1"}]}""", typeof(NullReferenceException))]
        [InlineData("TransferDatashareData", """{"Attribute":[{"Name":"n1","Value":"v1"}]}""", typeof(NullReferenceException))]
        [InlineData("WriteView", """{"Attribute":[{"Name":"n1"}]}""", typeof(NullReferenceException))]
        public void LetsAWrongRequestThrow(string method, string parameters, Type exception)
        {
            Assert.Throws(exception, () => Requests.Send("MAPPING_SERVICES", method, parameters));
        }
    }
}
