/*
 * Tests that GENERIC_SERVICES requests are turned into XML messages, or into raw values, by the
 * generic message builders. Most rows send JSON parameters through Requests and compare the XML
 * without namespaces. They check which keys each method copies, the attribute names and order it
 * writes, how nested arrays and objects become child elements, and when an element is written
 * empty. Wrongly shaped nested values, unknown keys and unknown methods are expected to throw
 * rather than be skipped. One test drives MiroNor directly to build a request that has no
 * Parameters member.
 */
using System;
using Bravilio.ixreRio.BELRAVEL.Messaging;
using Xunit;

namespace Messaging.Tests
{
    public class GenericServiceTests
    {
        private const string Service = "GENERIC_SERVICES";

        // Every key is known, with its own value, so each row shows which keys its builder copies.
        private const string AllKeys = """
            {"OID":"o1","Attribute":"at","MultipleOIDs":"m1","FromCaseName":"f1","ToCaseName":"t1","ObjectId":"ob",
             "CaseName":"c1","CaseNameNew":"cn","CaseNameOld":"co","HoldName":"hn","HoldReason":"hr",
             "ExcludeDrawingItems":"1","FilterClass":"fc","FilterView":"fv","FilterRule":"fr","Parentless":true,
             "ReadWriteMode":"rw","ClassName":"Pump","KnownName":"kn","ClassView":"cv","BaseClass":"bc"}
            """;

        /// <summary>
        /// Every row receives the same AllKeys, so any key missing from a row's output was dropped
        /// by that builder. ObjectId is written as ObjectID, ClassName as Class, and the JSON true
        /// of Parentless as "True". ListAllMethod builds the same ListObjects element as
        /// ListObjects.
        /// </summary>
        [Theory]
        [InlineData("ObjectClass", """<ObjectClass OID="o1" />""")]
        [InlineData("ListObjectParts", """<ListObjectParts OID="o1" Attribute="at" />""")]
        [InlineData("InitializeFormatter", "<InitializeFormatter />")]
        [InlineData("CheckForCopyObjectCase", """<CheckForCopyObjectCase MultipleOIDs="m1" FromCaseName="f1" ToCaseName="t1" />""")]
        [InlineData("CopyObjectCase", """<CopyObjectCase ObjectID="ob" MultipleOIDs="m1" FromCaseName="f1" ToCaseName="t1" />""")]
        [InlineData("AssignObjectCase", """<AssignObjectCase CaseName="c1" ObjectID="ob" />""")]
        [InlineData("RemoveObjectCase", """<RemoveObjectCase CaseName="c1" ObjectID="ob" />""")]
        [InlineData("RenameCase", """<RenameCase CaseNameNew="cn" CaseNameOld="co" />""")]
        [InlineData("DeleteCase", """<DeleteCase CaseName="c1" />""")]
        [InlineData("ListActiveHolds", """<ListActiveHolds HoldName="hn" HoldReason="hr" />""")]
        [InlineData("ListKB", """<ListKB ExcludeDrawingItems="1" OID="o1" />""")]
        [InlineData("ListObjects", """<ListObjects FilterClass="fc" FilterView="fv" FilterRule="fr" Parentless="True" ReadWriteMode="rw" />""")]
        [InlineData("ListAllMethod", """<ListObjects FilterClass="fc" FilterView="fv" FilterRule="fr" Parentless="True" ReadWriteMode="rw" />""")]
        [InlineData("CreateObject", """<CreateObject Class="Pump" KnownName="kn" />""")]
        [InlineData("CopyObject", """<CopyObject OID="o1" />""")]
        [InlineData("CloneObject", """<CloneObject OID="o1" />""")]
        [InlineData("ListClasses", """<ListClasses ClassView="cv" BaseClass="bc" />""")]
        [InlineData("ObjectName", """<ObjectName OID="o1" />""")]
        public void BuildsTheSingleMessage(string method, string expected)
        {
            // Checked is given the generic service schema namespace together with the message.
            Assert.Equal(expected, Requests.Checked(Requests.Send(Service, method, AllKeys).Message,
                "http://tempuri.org/BELRAVELGenericServiceMessage.xsd"));
        }

        [Fact]
        public void BuildsListActiveHoldsWithoutParameters()
        {
            // The request JSON has no Parameters member at all, yet the builder still writes an
            // empty ListActiveHolds element.
            MiroNor miroNor = new MiroNor();
            MessageInformation request = miroNor.convertJSONToMessageObject(
                """{"ServiceType":"GENERIC_SERVICES","ServiceMethod":"ListActiveHolds"}""");
            // createServiceMessage stores its XML in request.Message rather than returning it.
            miroNor.createServiceMessage(request);

            Assert.Equal("<ListActiveHolds />", Requests.Plain(request.Message));
        }

        /// <summary>
        /// UserParameters carries an id that the Variant output drops, while each Inputs entry
        /// keeps its id on its Datum.
        /// </summary>
        private const string Script = """
            {"name":"n1","CaseID":"c1","ActiveDocOid":"d1","OID":"o1","UserParameters":{"value":"5","vt":"3","id":"x"},
             "ScriptUIResults":{"Inputs":[{"value":"a","vt":"8","id":"i1"},{"value":"b","vt":"2","id":"i2"}]}}
            """;

        /// <summary>
        /// RunMethod copies OID as the lowercase attribute oid, and RunRule writes no oid; the rest
        /// of the descriptor is identical.
        /// </summary>
        [Theory]
        [InlineData("RunMethod", Script, """<KBDescriptor name="n1" CaseID="c1" ActiveDocOid="d1" oid="o1"><UserParameters><Variant value="5" vt="3" /></UserParameters><ScriptUIResults><Inputs><Datum value="a" vt="8" id="i1" /><Datum value="b" vt="2" id="i2" /></Inputs></ScriptUIResults></KBDescriptor>""")]
        [InlineData("RunRule", Script, """<KBDescriptor name="n1" CaseID="c1" ActiveDocOid="d1"><UserParameters><Variant value="5" vt="3" /></UserParameters><ScriptUIResults><Inputs><Datum value="a" vt="8" id="i1" /><Datum value="b" vt="2" id="i2" /></Inputs></ScriptUIResults></KBDescriptor>""")]
        public void BuildsTheKBDescriptor(string method, string parameters, string expected)
        {
            Assert.Equal(expected, Requests.PlainMessage(Service, method, parameters));
        }

        /// <summary>
        /// OIDs may hold strings or numbers, and each is written as text. SetGoverningCase with an
        /// empty list writes a bare element with no attributes, while CreateCase keeps CaseName=""
        /// and Global="0". DeleteObjects and SetComponentGroupings keep array order and duplicates,
        /// and Map attributes come out as UOName then DPName whatever their JSON order.
        /// SetComponentGroupings ignores an unused OID key. GetGoverningCase turns an empty OID
        /// into NeedUpdated but writes no OID element when the key is absent.
        /// </summary>
        [Theory]
        [InlineData("SetGoverningCase", """{"CaseName":"c1","Global":"1","OIDs":["a",7]}""", """<SetGoverningCase CaseName="c1" Global="1"><OID>a</OID><OID>7</OID></SetGoverningCase>""")]
        [InlineData("SetGoverningCase", """{"CaseName":"","Global":"0","OIDs":[]}""", "<SetGoverningCase />")]
        [InlineData("CreateCase", """{"CaseName":"","Global":"0","OIDs":[{"OID":"a"},{"OID":"b"}]}""", """<CreateCase CaseName="" Global="0"><OID>a</OID><OID>b</OID></CreateCase>""")]
        [InlineData("ListCases", """{"RestrictedCases":true,"ObjectId":{"ObjectId":"x"}}""", """<ListCases RestrictedCases="True"><ObjectId>x</ObjectId></ListCases>""")]
        [InlineData("DeleteObjects", """{"OID":["b","a"]}""", """<DeleteObjects><Object OID="b" /><Object OID="a" /></DeleteObjects>""")]
        [InlineData("DeleteObjects", "{}", "<DeleteObjects />")]
        [InlineData("SetComponentGroupings", """{"UOComponent":["u2","u1"],"DisplayComponent":["d1","d1"],"Map":[{"UOName":"u1","DPName":"d1"},{"DPName":"d2","UOName":"u2"}]}""",
            """<Mapping><UOComponent>u2</UOComponent><UOComponent>u1</UOComponent><DisplayComponent>d1</DisplayComponent><DisplayComponent>d1</DisplayComponent><Map UOName="u1" DPName="d1" /><Map UOName="u2" DPName="d2" /></Mapping>""")]
        [InlineData("SetComponentGroupings", """{"OID":"o1"}""", "<Mapping />")]
        [InlineData("GetGoverningCase", """{"OID":""}""", "<GetGoverningCase><OID>NeedUpdated</OID></GetGoverningCase>")]
        [InlineData("GetGoverningCase", """{"OID":"a"}""", "<GetGoverningCase><OID>a</OID></GetGoverningCase>")]
        [InlineData("GetGoverningCase", "{}", "<GetGoverningCase />")]
        public void BuildsTheCaseAndListMessage(string method, string parameters, string expected)
        {
            Assert.Equal(expected, Requests.PlainMessage(Service, method, parameters));
        }

        /// <summary>
        /// Each row gives a nested value of the wrong shape or leaves out a nested key. Objects
        /// where SetGoverningCase expects strings, strings where CreateCase expects objects, a Map
        /// entry without DPName, a Variant without vt and a Datum without id all end in a
        /// NullReferenceException.
        /// </summary>
        [Theory]
        [InlineData("SetGoverningCase", """{"OIDs":[{"OID":"a"}]}""")]
        [InlineData("CreateCase", """{"OIDs":["a"]}""")]
        [InlineData("SetComponentGroupings", """{"Map":[{"UOName":"u1"}]}""")]
        [InlineData("RunMethod", """{"UserParameters":{"value":"5"}}""")]
        [InlineData("RunRule", """{"ScriptUIResults":{"Inputs":[{"value":"a","vt":"8"}]}}""")]
        public void LetsAWrongNestedValueThrow(string method, string parameters)
        {
            Assert.Throws<NullReferenceException>(() => Requests.Send(Service, method, parameters));
        }

        /// <summary>
        /// These methods build no XML. EnumerationOptions returns the name value and SearchObjects
        /// returns the searchText value, both matched by case-sensitive key names, and other keys
        /// are ignored. GetComponentGroupings and ClaimObject return an empty message for these
        /// parameters.
        /// </summary>
        [Theory]
        [InlineData("EnumerationOptions", """{"name":"Pump","OID":"o1"}""", "Pump")]
        [InlineData("EnumerationOptions", """{"OID":"o1"}""", "")]
        [InlineData("SearchObjects", """{"searchText":"P-1","anything":1}""", "P-1")]
        [InlineData("SearchObjects", """{"SearchText":"P-1"}""", "")]
        [InlineData("GetComponentGroupings", """{"anything":1}""", "")]
        [InlineData("ClaimObject", """{"anything":1}""", "")]
        public void ReturnsTheRawValueOrNothing(string method, string parameters, string expected)
        {
            Assert.Equal(expected, Requests.Send(Service, method, parameters).Message);
        }

        [Fact]
        public void LetsAnUnknownKeyOrMethodThrow()
        {
            // Key and method names are matched case-sensitively, so "oid" and "runMethod" are
            // unknown.
            Assert.Throws<ArgumentException>(() => Requests.Send(Service, "ObjectClass", """{"oid":"o1"}"""));
            Assert.Throws<ArgumentException>(() => Requests.Send(Service, "runMethod", "{}"));
        }
    }
}
