/*
 * Checks the datasheet-service messages against exact XML. Most methods wrap one choice element in
 * an XMLMessage envelope whose TargetId and Status come either from fixed values or from the
 * request. A few methods return one raw value, ChangeDimensionUnit sends a bare Dimensions
 * document, and SetSketchField stages an image file first. AssertEnvelope rebuilds the envelope
 * around each expected payload, and the staging tests point the static
 * FileServiceAddIn.StagingFolder at a temporary folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Bravilio.BELRAVEL.DatasheetService.Message;
using Bravilio.ixreRio.BELRAVEL.Extensions;
using Bravilio.ixreRio.BELRAVEL.Messaging;
using Xunit;

namespace Messaging.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so the tests in it that set the
    /// static StagingFolder do not run at the same time.
    /// </summary>
    [Collection("FileServiceAddIn folders")]
    public class DatasheetServiceTests
    {
        /// <summary>
        /// The namespace that every element of the checked datasheet messages must carry.
        /// </summary>
        const string NS = "http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd";

        // Scalar keys read by the builders below, each with its own value, so a key copied to the
        // wrong attribute shows. TargetId and Status are overrides: only some envelopes take them.
        const string Scalars = """{"TargetId":"t","Status":"s","PageId":"p","FieldId":"f","Index":"i","Value":"v","ConfirmedClass":"cc","CaseId":"c","UnitId":"u","Primary":"pr","Name":"n","MovePageId":"mp","Before":"b","SortId":"so","FilterId":"fi","Attach":"a","X":"x","Y":"y","Markup":"mk","AnnotationId":"an","Published":"pu","Prefix":"pre","Postfix":"post","Substitution":"sub","Format":"fmt","Confirmed":"cf","ObjectId":"o","HoldName":"hn","HoldReason":"hr","DocumentId":"d","ID":"id","Revision":"r","IssueReason":"ir","TemplateName":"tn"}""";

        // Array keys; Status is left out, so the field envelopes show their default.
        const string Lists = """{"TargetId":"t","PageId":"p","Before":"b","CaseId":"c","CreateAsBuiltSummary":"ab","Confirmed":"cf","IsLocked":"l","IsHeld":"h","HoldId":"hi","IsSecured":"se","ConfirmedClass":"cc","Datasheets":[{"DocumentId":"d","Status":"s","Name":"n","ObjectId":"o","TemplateId":"tp"}],"FieldId":[{"ID":"f1","Index":"1"},{"ID":"f2"}],"Field":[{"FieldId":"f1","PageId":"p1","ObjectId":"o1","Index":"1"},{"FieldId":"f2","PageId":"p2"}],"ObjectId":[{"ObjectId":"o1"},{"ObjectId":"o2"}],"TemplateId":[{"TemplateId":"t1"},{"TemplateId":"t2"}],"Page":[{"ObjectId":"o1","TemplateId":"t1","TemplatePageId":"tp1"},{"TemplateId":"t2","TemplatePageId":"tp2"}]}""";

        /// <summary>
        /// Objects and FieldIds are the payloads produced by the ObjectId and FieldId arrays in
        /// Lists. The second FieldId entry has no Index, so no Index attribute is written for it.
        /// </summary>
        const string Objects = "<ObjectId>o1</ObjectId><ObjectId>o2</ObjectId>";
        const string FieldIds = """<FieldId ID="f1" Index="1" /><FieldId ID="f2" />""";
        /// <summary>
        /// Setter and Number are attribute tails for Scalars; each starts with a space and closes
        /// the element, so a row adds only "&lt;@". Their order follows the message class, not the
        /// JSON: Scalars lists Index before Value, yet Value is written first.
        /// </summary>
        const string Setter = """ PageId="p" FieldId="f" Value="v" Index="i" ConfirmedClass="cc" />""";
        const string Number = """ PageId="p" FieldId="f" Value="v" Published="pu" Index="i" Prefix="pre" Postfix="post" Format="fmt" Substitution="sub" ConfirmedClass="cc" />""";
        /// <summary>
        /// Begins with the &gt; that closes the opening tag, so "&lt;@" + OneDatasheet +
        /// "&lt;/@&gt;" holds one Datasheet with DocumentId d and Status s.
        /// </summary>
        const string OneDatasheet = """><Datasheet DocumentId="d" Status="s" />""";

        static MessageInformation Send(string method, string parameters) => Requests.Send("DATASHEET_SERVICES", method, parameters);

        // In a payload, @ stands for the method name, which is also the choice element.
        static void AssertEnvelope(string message, string targetId, string status, string payload, string method = "@")
        {
            payload = payload.Replace("@", method);
            // The root carries TargetId, then Status, with the payload as its only content. With
            // the default method "@" the Replace changes nothing, so callers can spell the element
            // name out.
            Assert.Equal($"""<XMLMessage TargetId="{targetId}" Status="{status}">{payload}</XMLMessage>""", Requests.Checked(message, NS));
        }

        /// <summary>
        /// The targetId and status columns show which envelopes honour the overrides. The "1" rows
        /// ignore the sent Status s, the App rows keep TargetId App with an empty Status, and the
        /// app rows send ID as DocumentId. Fixed values also show inside payloads, such as
        /// HideFieldCase's CaseId of -1 and IssueDocuments' empty MinorRevision.
        /// </summary>
        [Theory]
        [InlineData("GetFieldObject", "t", "1", """<@ PageId="p" FieldId="f" Primary="pr" Index="i" />""")]
        [InlineData("GetFieldProperties", "t", "1", """<@ PageId="p" FieldId="f" Index="i" />""")]
        [InlineData("SetUnit", "t", "1", """<@ PageId="p" UnitId="u" Index="i" />""")]
        [InlineData("GetUnits", "t", "1", """<@ PageId="p" UnitId="u" />""")]
        [InlineData("SetStringField", "t", "1", "<@" + Setter)]
        [InlineData("SetBoolField", "t", "1", "<@" + Setter)]
        [InlineData("SetCheckField", "t", "1", "<@" + Setter)]
        [InlineData("SetRadioField", "t", "1", """<@ ConfirmedClass="cc" PageId="p" FieldId="f" Value="v" />""")]
        [InlineData("SetDateField", "t", "1", """<@ ConfirmedClass="cc" PageId="p" FieldId="f" Value="v" />""")]
        [InlineData("SetRealField", "t", "1", "<@" + Number)]
        [InlineData("SetIntegerField", "t", "1", "<@" + Number)]
        [InlineData("RecaseDocuments", "t", "1", """<@ CaseId="c" />""")]
        [InlineData("SetPageCase", "t", "1", """<@ PageId="p" CaseId="c" />""")]
        [InlineData("ShowFieldCase", "t", "1", """<@ PageId="p" FieldId="f" CaseId="c" />""")]
        [InlineData("CopyFieldCase", "t", "1", """<@ PageId="p" FieldId="f" Index="i" CaseId="c" />""")]
        [InlineData("HideFieldCase", "t", "1", """<@ PageId="p" FieldId="f" CaseId="-1" />""")]
        [InlineData("DatasheetOverspill", "t", "1", """<@ PageId="p" />""")]
        [InlineData("RenamePage", "t", "1", """<@ PageId="p" Name="n" />""")]
        [InlineData("MovePage", "t", "1", """<@ MovePageId="mp" PageId="p" Before="b" />""")]
        [InlineData("ChangeDatasheetDimensionSet", "t", "1", """<@ Name="n" />""")]
        [InlineData("ListDatasheetDimensionUnits", "t", "1", """<@ Name="n" />""")]
        [InlineData("ListDimensionSets", "t", "1", """<@ Name="n" />""")]
        [InlineData("ChangeDatasheetDimensionUnit", "t", "1", """<@ Name="n" UnitId="u" />""")]
        [InlineData("ListDatasheetDimensions", "t", "1", "<@ />")]
        [InlineData("ListDatasheetSorts", "t", "s", """<@ PageId="p" FieldId="f" />""")]
        [InlineData("ListDatasheetFilters", "t", "s", """<@ PageId="p" FieldId="f" />""")]
        [InlineData("ApplyDatasheetSort", "t", "s", """<@ PageId="p" FieldId="f" SortId="so" />""")]
        [InlineData("ApplyDatasheetFilter", "t", "s", """<@ PageId="p" FieldId="f" FilterId="fi" Attach="a" />""")]
        [InlineData("CreateAnnotation", "t", "s", """<@ PageId="p" Value="v" X="x" Y="y" Markup="mk" />""")]
        [InlineData("SetAnnotation", "t", "s", """<@ PageId="p" AnnotationId="an" Value="v" />""")]
        [InlineData("MoveAnnotation", "t", "s", """<@ PageId="p" AnnotationId="an" X="x" Y="y" />""")]
        [InlineData("HideFieldObjects", "t", "s", """<@ Confirmed="cf" PageId="p"><Field FieldId="f" ObjectId="o" Index="i" /></@>""")]
        [InlineData("DeleteFieldObjects", "t", "s", """<@ Confirmed="cf" PageId="p"><Field FieldId="f" ObjectId="o" Index="i" /></@>""")]
        [InlineData("GetOptions", "t", "s", """<@ PageId="p" FieldId="f" Index="i" ConfirmedClass="cc" />""")]
        [InlineData("CreateHold", "App", "", """<@ HoldName="hn" HoldReason="hr" />""")]
        [InlineData("OpenDocuments", "App", "", "<@" + OneDatasheet + "</@>")]
        [InlineData("ExportDocuments", "App", "", "<@" + OneDatasheet + "</@>")]
        [InlineData("ExportPDFDocument", "App", "", "<@" + OneDatasheet + "</@>")]
        [InlineData("ExportExcelDocument", "App", "", "<@" + OneDatasheet + "</@>")]
        [InlineData("IssueDocuments", "App", "", """<@ Revision="r" MinorRevision="" IssueReason="ir"><Datasheet DocumentId="d" /></@>""")]
        [InlineData("SaveDatasheet", "app", "1", """<@ DocumentId="id" Status="s" />""")]
        [InlineData("LaunchExcelDSEditor", "app", "1", """<@ DocumentId="id" Status="s" />""")]
        public void BuildsTheMessageFromScalarKeys(string method, string targetId, string status, string payload)
        {
            MessageInformation request = Send(method, Scalars);

            AssertEnvelope(request.Message, targetId, status, payload, method);
            // The request keeps the method it was sent with as its ServiceMethod.
            Assert.Equal(method, request.ServiceMethod);
        }

        /// <summary>
        /// The second array entries omit keys. InsertPages still writes an empty ObjectId,
        /// ShowFieldObjects simply leaves the missing ObjectId and Index off, and GetInfoForReport
        /// keeps only the FieldId and PageId of each Field.
        /// </summary>
        [Theory]
        [InlineData("CreateDocuments", "App", """<@ CaseId="c" CreateAsBuiltSummary="ab"><Datasheet ObjectId="o" TemplateId="tp" /></@>""")]
        [InlineData("RenameDocuments", "App", """<@><Datasheet DocumentId="d" Status="s" Name="n" /></@>""")]
        [InlineData("ListDatasheetsByObject", "App", "<@>" + Objects + "</@>")]
        [InlineData("ListDiagramsByObject", "App", "<@>" + Objects + "</@>")]
        [InlineData("ListDatasheetsByTemplate", "App", "<@><TemplateId>t1</TemplateId><TemplateId>t2</TemplateId></@>")]
        [InlineData("ListTemplatePagesByObject", "t", "<@>" + Objects + "</@>")]
        [InlineData("GetFieldFormat", "t", """<@ PageId="p">""" + FieldIds + "</@>")]
        [InlineData("GetFieldStatus", "t", """<@ PageId="p">""" + FieldIds + "</@>")]
        [InlineData("SetFieldStatus", "t", """<@ PageId="p" IsLocked="l" IsHeld="h" HoldId="hi" IsSecured="se" ConfirmedClass="cc">""" + FieldIds + "</@>")]
        [InlineData("InsertPages", "t", """<@ Before="b" PageId="p"><Page ObjectId="o1" TemplateId="t1" TemplatePageId="tp1" /><Page ObjectId="" TemplateId="t2" TemplatePageId="tp2" /></@>""")]
        [InlineData("GetInfoForReport", "t", """<@><Field FieldId="f1" PageId="p1" /><Field FieldId="f2" PageId="p2" /></@>""")]
        [InlineData("ShowPrimaryObjects", "t", """<@ PageId="p"><Field FieldId="f1" Index="1" /><Field FieldId="f2" /></@>""")]
        [InlineData("ShowFieldObjects", "t", """<@ Confirmed="cf" PageId="p"><Field FieldId="f1" ObjectId="o1" Index="1" /><Field FieldId="f2" /></@>""")]
        public void BuildsTheMessageFromArrays(string method, string targetId, string payload)
        {
            // Lists has no Status key, so the expected status is empty for the App rows and 1 for
            // the rest.
            AssertEnvelope(Send(method, Lists).Message, targetId, targetId == "App" ? "" : "1", payload, method);
        }

        /// <summary>
        /// With no keys at all, TargetId is empty and these defaults appear: Published 1 for the
        /// number setters, Confirmed 1 for ShowFieldObjects, and Confirmed 0 for the hide and
        /// delete rows, which also keep one empty Field.
        /// </summary>
        [Theory]
        [InlineData("GetOptions", "", "<@ />")]
        [InlineData("SetDateField", "1", """<@ ConfirmedClass="" />""")]
        [InlineData("SetRealField", "1", """<@ Published="1" />""")]
        [InlineData("SetIntegerField", "1", """<@ Published="1" />""")]
        [InlineData("ShowFieldObjects", "1", """<@ Confirmed="1" />""")]
        [InlineData("HideFieldObjects", "1", """<@ Confirmed="0"><Field /></@>""")]
        [InlineData("DeleteFieldObjects", "1", """<@ Confirmed="0"><Field /></@>""")]
        public void FillsInDefaultsWhenKeysAreAbsent(string method, string status, string payload)
        {
            AssertEnvelope(Send(method, "{}").Message, "", status, payload, method);
        }

        [Fact]
        public void SetFieldFormatTakesTheFormatKeysByName()
        {
            // Status s is sent, yet 1 is written. The format attributes follow a fixed order
            // whatever the JSON order: Format, BoolFormat, DateFormat, IntegerFormat, RealFormat,
            // then the two alignments.
            AssertEnvelope(Send("SetFieldFormat", """{"TargetId":"t","Status":"s","PageId":"p","FieldId":[{"ID":"f1","Index":"1"},{"ID":"f2"}],"Alignment":"al","VerticalAlignment":"va","Format":"fmt","BoolFormat":"bf","DateFormat":"df","RealFormat":"rf","IntegerFormat":"if"}""").Message,
                "t", "1", """<SetFieldFormat PageId="p" Format="fmt" BoolFormat="bf" DateFormat="df" IntegerFormat="if" RealFormat="rf" Alignment="al" VerticalAlignment="va">""" + FieldIds + "</SetFieldFormat>");
        }

        /// <summary>
        /// Each method's message is one key's value as text; for example, OpenPage gives p. The
        /// first four rows read no key and give empty text even when keys are present.
        /// </summary>
        [Theory]
        [InlineData("ListTemplates", "")]
        [InlineData("ListAllDimensions", "")]
        [InlineData("ListDimensions", "")]
        [InlineData("ListDiagrams", "")]
        [InlineData("GetTemplateFile", "tn")]
        [InlineData("OpenPage", "p")]
        [InlineData("DeletePage", "p")]
        [InlineData("ListTemplatePages", "t")]
        [InlineData("ChangeDimensionSet", "n")]
        [InlineData("ListDimensionUnits", "n")]
        [InlineData("ListDatasheetsByStatus", "s")]
        [InlineData("GetObjectsDSaDiagram", "o")]
        [InlineData("ListDatasheetObjects", "d")]
        public void ReturnsTheRawValue(string method, string expected)
        {
            Assert.Equal(expected, Send(method, """{"TemplateName":"tn","PageId":"p","TargetId":"t","Name":"n","Status":"s","ObjectId":"o","DocumentId":"d"}""").Message);
            // With no keys, every method in the list gives an empty string.
            Assert.Equal("", Send(method, "{}").Message);
        }

        [Fact]
        public void ChangeDimensionUnitSendsABareDimensionsDocument()
        {
            string message = Send("ChangeDimensionUnit", """{"Dimensions":[{"Name":"Len","CurrentFormat":"Decimal","UnitId":"m","Decimal":"2","ScientificPrecision":"3","ScientificExponent":"1"},{"Name":"T","Default":"4","Engineering":"5"}]}""").Message;

            // No XMLMessage envelope is written. Each Dimension gets a DimensionUnit with all four
            // format children, carrying Precision or Exponent only where a key gave one: Decimal 2
            // becomes Decimal Precision 2, and ScientificExponent 1 becomes Scientific Exponent 1.
            Assert.Equal("""<Dimensions><Dimension Name="Len"><DimensionUnit CurrentFormat="Decimal" UnitId="m"><Default /><Decimal Precision="2" /><Scientific Precision="3" Exponent="1" /><Engineering /></DimensionUnit></Dimension><Dimension Name="T"><DimensionUnit><Default Precision="4" /><Decimal /><Scientific /><Engineering Precision="5" /></DimensionUnit></Dimension></Dimensions>""",
                Requests.Checked(message, NS));
            // An empty object still gives a Dimensions root, with no children.
            Assert.Equal("<Dimensions />", Requests.Plain(Send("ChangeDimensionUnit", "{}").Message));
        }

        /// <summary>
        /// The choice element follows the operation key, not the method. No key gives
        /// CheckDocuments, Check gives CheckDocuments, and with both Close and Submit present,
        /// SubmitDocuments wins.
        /// </summary>
        [Theory]
        [InlineData("CheckDocuments", "", "CheckDocuments")]
        [InlineData("WithdrawDocuments", "Check", "CheckDocuments")]
        [InlineData("CloseDocuments", "Withdraw", "WithdrawDocuments")]
        [InlineData("SubmitDocuments", "Close", "CloseDocuments")]
        [InlineData("CloseDocuments", "Close Submit", "SubmitDocuments")]
        public void TheOperationKeyPicksTheDocumentChoice(string method, string keys, string choice)
        {
            // For the keys "Close Submit" this builds "Close":"","Submit":"", and the next line
            // puts it straight after the opening brace, ahead of the fixed keys.
            string operations = string.Concat(keys.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(key => $"\"{key}\":\"\","));
            string parameters = """{"TargetId":"t","Confirmed":"cf","DocumentId":"d"}""".Replace("{", "{" + operations);

            AssertEnvelope(Send(method, parameters).Message, "App", "", $"""<{choice} Confirmed="cf"><Datasheet DocumentId="d" /></{choice}>""");
        }

        /// <summary>
        /// Deletes any folder left from an earlier run, then points the static StagingFolder at it
        /// without creating it, so a test can tell whether staging made the folder.
        /// </summary>
        static string Stage()
        {
            string folder = Path.Combine(Path.GetTempPath(), "DatasheetServiceTests");
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            FileServiceAddIn.StagingFolder = folder;
            return folder;
        }

        [Fact]
        public void SetSketchFieldSendsThePathOfTheStagedImage()
        {
            string folder = Stage();

            string message = Send("SetSketchField", """{"TargetId":"t","Status":"s","PageId":"p","FieldId":"f","TLX":"1","TLY":"2","BRX":"3","BRY":"4","Value":"AQID/w=="}""").Message;

            // The staged path is read back from the Value attribute of the root's single child.
            // The path must lie directly in the staging folder, and the file must hold exactly the
            // listed bytes.
            string path = XDocument.Parse(message).Root.Elements().Single().Attribute("Value").Value;
            Assert.Equal(folder, Path.GetDirectoryName(path));
            Assert.Equal(new byte[] { 1, 2, 3, 255 }, File.ReadAllBytes(path));
            // TLX, TLY, BRX and BRY are copied as attributes, and Status is written as 1 although
            // s was sent.
            AssertEnvelope(message, "t", "1", $"""<SetSketchField PageId="p" FieldId="f" TLX="1" TLY="2" BRX="3" BRY="4" Value="{path}" />""");
        }

        [Theory]
        [InlineData("")]
        [InlineData("not base64")]
        public void SetSketchFieldSendsNothingForAPartialImage(string value)
        {
            string folder = Stage();

            // An empty or non-base64 Value makes the whole message empty, and the folder is never
            // created.
            Assert.Equal("", Send("SetSketchField", $$"""{"PageId":"p","FieldId":"f","Value":"{{value}}"}""").Message);
            Assert.False(Directory.Exists(folder));
        }

        /// <summary>
        /// The rows cover a lower-case key, unknown keys inside array entries, a lower-case
        /// operation key and an unknown method; each one surfaces as an ArgumentException.
        /// </summary>
        [Theory]
        [InlineData("SetStringField", """{"pageId":"p"}""")]
        [InlineData("RenameDocuments", """{"Datasheets":[{"Title":"n"}]}""")]
        [InlineData("ChangeDimensionUnit", """{"Dimensions":[{"Unit":"m"}]}""")]
        [InlineData("CloseDocuments", """{"close":""}""")]
        [InlineData("OpenDocument", "{}")]
        public void LetsAnUnknownKeyOrMethodThrow(string method, string parameters)
        {
            Assert.Throws<ArgumentException>(() => Send(method, parameters));
        }

        [Fact]
        public void ToXmlWritesTheEnvelopeWithTheChoiceAsElementName()
        {
            // Items and ItemsElementName are parallel arrays. The element name comes from the
            // ItemsChoiceType entry, so SimpleFieldOperations is written as ListDatasheetFilters.
            XMLMessage message = new XMLMessage
            {
                Items = new object[] { new SimpleFieldOperations { PageId = "p" } },
                ItemsElementName = new[] { ItemsChoiceType.ListDatasheetFilters },
                TargetId = "t",
                Status = "s",
            };

            AssertEnvelope(message.ToXml(), "t", "s", """<ListDatasheetFilters PageId="p" />""");
            // ToXml can be called on a null reference, and it then returns null.
            Assert.Null(((XMLMessage)null).ToXml());
        }
    }
}
