/*
 * Checks the Explorer-service messages. Requests go through the shared helper, and each result
 * passes through Xml before a plain-text comparison. Besides the XML, some tests read what the
 * creator leaves on the request, such as View, OIDtoNameMap and a rewritten ServiceMethod. The
 * last test calls the static builders with typed collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bravilio.ixreRio.BELRAVEL.Messaging;
using Xunit;

namespace Messaging.Tests
{
    public class ExplorerServiceTests
    {
        private const string Service = "EXPLORER_SERVICES";

        /// <summary>
        /// Checks the declaration and that every element is in the Explorer namespace, then gives the plain XML.
        /// </summary>
        private static string Xml(string message)
        {
            return Requests.Checked(message, "http://tempuri.org/BELRAVELExplorerServiceMessage.xsd");
        }

        /// <summary>
        /// Used only where a non-empty XML message is expected; SendsAFixedBody handles empty
        /// messages itself.
        /// </summary>
        private static string Send(string method, string parameters)
        {
            return Xml(Requests.Send(Service, method, parameters).Message);
        }

        /// <summary>
        /// One parameter set serves every row, so each row shows which keys its element reads and
        /// in what order. For instance, GetMultipleObjectProperties writes a GetObjectProperties
        /// element without OID, and RemoveAttribute puts Name before OID.
        /// </summary>
        [Theory]
        [InlineData("AddFolderContent", """<AddFolderContent FolderID="F1"><ObjectID>a</ObjectID><ObjectID>2</ObjectID></AddFolderContent>""")]
        [InlineData("AddFolderOriginalContent", """<AddFolderOriginalContent FolderID="F1"><ObjectID>a</ObjectID><ObjectID>2</ObjectID></AddFolderOriginalContent>""")]
        [InlineData("RemoveFolderContent", """<RemoveFolderContent FolderID="F1"><ObjectID>a</ObjectID><ObjectID>2</ObjectID></RemoveFolderContent>""")]
        [InlineData("RemoveFolderOriginalContent", """<RemoveFolderOriginalContent FolderID="F1"><ObjectID>a</ObjectID><ObjectID>2</ObjectID></RemoveFolderOriginalContent>""")]
        [InlineData("CreateFolder", """<CreateFolder Class="C" DisplayName="P &quot;A&quot;" ParentOID="P1" />""")]
        [InlineData("DeleteFolder", """<DeleteFolder FolderID="F1" />""")]
        [InlineData("GetSubFolders", """<GetSubFolders AllFolders="True" Depth="2" FolderOID="FO" />""")]
        [InlineData("GetObjectProperties", """<GetObjectProperties OID="O1" MultipleOIDs="O1,O2" />""")]
        [InlineData("GetMultipleObjectProperties", """<GetObjectProperties MultipleOIDs="O1,O2" />""")]
        [InlineData("AssertAttribute", """<AssertAttribute OID="O1" Name="N" Class="C" ClassView="CV" Index="0" CaseName="K" NewObjectID="NO" />""")]
        [InlineData("RemoveAttribute", """<RemoveAttribute Name="N" OID="O1" ClassView="CV" Index="0" CaseName="K" DeleteItem="True" />""")]
        [InlineData("ChangeAttributeClass", """<ChangeAttributeClass NewClass="NC" OID="O1" />""")]
        [InlineData("GetAttributeProperties", """<GetAttributeProperties OID="O1" Name="N" CaseName="K" UnitSetName="SI" ClassView="CV" Index="0" />""")]
        [InlineData("ModifyOpenEnumerationOption", """<ModifyOpenEnumerationOption EnumerationName="E" OptionToReplace="x" ReplacementOption="y" />""")]
        public void BuildsTheRootFromItsOwnKeysOnly(string method, string expected)
        {
            // JSON numbers and booleans come out as text. The array ["a",2] gives ObjectID
            // elements a and 2, Depth 2 becomes "2", and AllFolders true becomes "True", the
            // spelling of a .NET bool.
            string parameters = """
                {"FolderID":"F1","ObjectID":["a",2],"Class":"C","DisplayName":"P &quot;A&quot;","ParentOID":"P1",
                 "AllFolders":true,"Depth":2,"FolderOID":"FO","OID":"O1","MultipleOIDs":"O1,O2","Name":"N","ClassView":"CV",
                 "Index":0,"CaseName":"K","NewObjectID":"NO","UnitSetName":"SI","DeleteItem":true,"NewClass":"NC",
                 "EnumerationName":"E","OptionToReplace":"x","ReplacementOption":"y"}
                """;

            Assert.Equal(expected, Send(method, parameters));
        }

        [Theory]
        [InlineData("GetFolderContents")]
        [InlineData("ListObjectsAndCases")]
        public void ListsAFolderWithItsColumnsInOrder(string method)
        {
            string parameters = """
                {"Start":1,"Pipe":"P","FolderOID":"F1","Filter":"f","Count":50,
                 "Columns":[{"ColID":"Name","Type":"String"},{"Type":"Real","ColID":"Size"}]}
                """;

            // Both methods build a GetFolderContents element. The columns keep their array order
            // and write ColID before Type, even for the Size column whose JSON lists Type first.
            Assert.Equal("""<GetFolderContents Start="1" Pipe="P" FolderOID="F1" Filter="f" Count="50"><Columns><Column ColID="Name" Type="String" /><Column ColID="Size" Type="Real" /></Columns></GetFolderContents>""",
                Send(method, parameters));
        }

        [Theory]
        [InlineData("GetObjectAttributes", """OID="O1" """)]
        [InlineData("GetMultipleObjectAttributes", "")]
        public void AsksForAttributesAndWritesViewAndNamesBack(string method, string oid)
        {
            MessageInformation request = Requests.Send(Service, method, """
                {"OID":"O1","MultipleOIDs":"M","AllAttributes":"A","IncludeAssociations":"IA","IncludeSystem":"IS",
                 "IncludeDeprecated":"ID","ForceAttributeView":"FV","ClassView":"CV","CaseName":"K","AllCases":"AC",
                 "UnitSet":"U","SpecificAttributes":"S","CaseOrder":[{"CaseId":"c2"},{"CaseId":"c1"}],"optType":"Design",
                 "OIDtoNameMap":{"O1":"n1","O2":"n2"},"Class":"C","Index":0,"FromFolderOID":"FF","OptionToReplace":"x"}
                """);

            // The oid column ends with a space so it joins the next attribute, and only
            // GetObjectAttributes writes OID. Keys such as Class, Index and FromFolderOID are
            // ignored, and the CaseOrder entries become CaseOrder elements in array order, c2 then
            // c1.
            Assert.Equal("<Attributes " + oid + """MultipleOIDs="M" AllAttributes="A" IncludeAssociations="IA" IncludeSystem="IS" IncludeDeprecated="ID" ForceAttributeView="FV" ClassView="CV" CaseName="K" AllCases="AC" UnitSet="U" SpecificAttributes="S"><CaseOrder>c2</CaseOrder><CaseOrder>c1</CaseOrder></Attributes>""",
                Xml(request.Message));
            // optType does not enter the XML; it is kept on the request as View, and OIDtoNameMap
            // is copied there as a dictionary.
            Assert.Equal("Design", request.View);
            Assert.Equal(new Dictionary<string, string> { ["O1"] = "n1", ["O2"] = "n2" }, request.OIDtoNameMap);
        }

        /// <summary>
        /// Each OID entry becomes an Object inside PasteData; with no keys, an empty PasteData is
        /// still written.
        /// </summary>
        [Theory]
        [InlineData("""{"ToFolderOID":"T","PasteType":"Copy","FromFolderOID":"F","OID":[{"OID":"a"},{"OID":"b"}]}""",
            """<PasteObjects ToFolderOID="T" PasteType="Copy"><PasteData FromFolderOID="F"><Object OID="a" /><Object OID="b" /></PasteData></PasteObjects>""")]
        [InlineData("{}", "<PasteObjects><PasteData /></PasteObjects>")]
        public void PastesObjectsThroughPasteData(string parameters, string expected)
        {
            Assert.Equal(expected, Send("PasteFolderContents", parameters));
        }

        /// <summary>
        /// DataType names the child element. Each scalar type writes an element of that name with
        /// Data and IsSet, Object writes only OID, and an Items array becomes a Vector holding one
        /// element per item, with IsSet only where given. Lower-case string writes no child.
        /// </summary>
        [Theory]
        [InlineData("String", """{"Data":"x","IsSet":"1"}""", """<String Data="x" IsSet="1" />""")]
        [InlineData("Real", """{"Data":"1.5","IsSet":"1"}""", """<Real Data="1.5" IsSet="1" />""")]
        [InlineData("Boolean", """{"Data":"True","IsSet":"0"}""", """<Boolean Data="True" IsSet="0" />""")]
        [InlineData("Date", """{"Data":"2024-01-02","IsSet":"1"}""", """<Date Data="2024-01-02" IsSet="1" />""")]
        [InlineData("Enum", """{"Data":"Open","IsSet":"1"}""", """<Enum Data="Open" IsSet="1" />""")]
        [InlineData("Integer", """{"Data":"7","IsSet":"1"}""", """<Integer Data="7" IsSet="1" />""")]
        [InlineData("Object", """{"OID":"X"}""", """<Object OID="X" />""")]
        [InlineData("String", """{"Items":[{"Data":"a"},{"Data":"b","IsSet":"1"}]}""", """<Vector><String Data="a" /><String Data="b" IsSet="1" /></Vector>""")]
        [InlineData("string", """{"Data":"x"}""", "")]
        public void SetsAnAttributeValueByItsDataType(string dataType, string item, string value)
        {
            string parameters = """
                {"OID":"O1","ClassView":"CV","Case":[{"Name":"Design","Local":"False",
                 "Attribute":[{"Name":"A","DataType":"@T","Multiplicity":"1","Item":@I}]}]}
                """.Replace("@T", dataType).Replace("@I", item);
            // For the value "" the expected Attribute closes itself, matching the string row;
            // otherwise the value is nested inside it.
            string attribute = $"<Attribute Name=\"A\" DataType=\"{dataType}\" Multiplicity=\"1\""
                + (value == "" ? " />" : ">" + value + "</Attribute>");

            Assert.Equal("""<Attributes OID="O1" ClassView="CV"><Case Name="Design" Local="False">""" + attribute + "</Case></Attributes>",
                Send("SetObjectAttributes", parameters));
        }

        /// <summary>
        /// RenameFolder is rewritten as SetObjectAttributes on the DisplayName attribute, with a
        /// fixed Design case, String type and IsSet 1. Only OID and NewName come from the request,
        /// and with no keys both are empty.
        /// </summary>
        [Theory]
        [InlineData("""{"OID":"F1","NewName":"New"}""", "F1", "New")]
        [InlineData("{}", "", "")]
        public void RenamesAFolderAsASetObjectAttributes(string parameters, string oid, string name)
        {
            MessageInformation request = Requests.Send(Service, "RenameFolder", parameters);

            Assert.Equal($"""<Attributes OID="{oid}" ClassView=""><Case Name="Design" Local="False"><Attribute Name="DisplayName" DataType="String" Multiplicity="1"><String Data="{name}" IsSet="1" /></Attribute></Case></Attributes>""",
                Xml(request.Message));
            // The request's ServiceMethod is changed to SetObjectAttributes as well.
            Assert.Equal("SetObjectAttributes", request.ServiceMethod);
        }

        [Theory]
        [InlineData("GetObjectHierarchy", "")]
        [InlineData("GetUnfiledObjects", "")]
        [InlineData("GetModifyViewAttrPriviledge", "")]
        [InlineData("GetDocumentHierarchy", "<GetDocumentHierarchy />")]
        public void SendsAFixedBody(string method, string expected)
        {
            // The OID key is sent to show that none of these bodies reads it: three give an empty
            // message, and GetDocumentHierarchy gives an empty element.
            MessageInformation request = Requests.Send(Service, method, """{"OID":"O1"}""");

            // Only a non-empty message is passed to Xml; an empty one is compared as it is.
            Assert.Equal(expected, request.Message == "" ? "" : Xml(request.Message));
            Assert.Equal(method, request.ServiceMethod);
        }

        [Fact]
        public void LetsAnUnknownMethodOrKeyThrow()
        {
            // Method and key names are case-sensitive, so getFolderContents and FolderOid both
            // throw ArgumentException.
            Assert.Throws<ArgumentException>(() => Requests.Send(Service, "getFolderContents", "{}"));
            Assert.Throws<ArgumentException>(() => Requests.Send(Service, "GetFolderContents", """{"FolderOid":"F1"}"""));
        }

        [Fact]
        public void BuildsFromTypedValues()
        {
            // The static builder writes columns in the dictionary's own order, here a
            // SortedDictionary's key order, and omits Columns entirely for a null dictionary.
            Assert.Equal("""<GetFolderContents FolderOID="F1"><Columns><Column ColID="Name" Type="String" /><Column ColID="Size" Type="Real" /></Columns></GetFolderContents>""",
                Xml(ExplorerServiceMessageCreator.createGetFolderContentsMessage("F1",
                    new SortedDictionary<string, string> { ["Name"] = "String", ["Size"] = "Real" })));
            Assert.Equal("""<GetFolderContents FolderOID="F1" />""",
                Xml(ExplorerServiceMessageCreator.createGetFolderContentsMessage("F1", (IDictionary<string, string>)null)));
            // A SortedSet holding b and a yields a then b, so the ObjectID elements follow the
            // set's enumeration; a null set writes no ObjectID.
            Assert.Equal("""<RemoveFolderContent FolderID="F1"><ObjectID>a</ObjectID><ObjectID>b</ObjectID></RemoveFolderContent>""",
                Xml(ExplorerServiceMessageCreator.createRemoveFolderContentMessage("F1", new SortedSet<string> { "b", "a" })));
            Assert.Equal("""<RemoveFolderContent FolderID="F1" />""",
                Xml(ExplorerServiceMessageCreator.createRemoveFolderContentMessage("F1", null)));
        }
    }
}
