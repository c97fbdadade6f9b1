/*
 * Tests MiroNor, which converts between a client's JSON requests and replies and the service
 * messages. Requests are parsed into MessageInformation, whose known fields default to empty and
 * whose Parameters stay a JSON object. createServiceMessage then fills Message according to the
 * service type. Replies run the other way, from service XML or error text to JSON, and are either
 * wrapped with a Command and an optional CID or encoded as a BravilioMessage XML envelope. Service
 * names map to fixed identifiers, and the request origin is read from the extra elements of the
 * metadata.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Bravilio.ixreRio.BELRAVEL.Messaging;
using Bravilio.ixreRio.Message;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Messaging.Tests
{
    public class MiroNorTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own MiroNor.
        /// </summary>
        private readonly MiroNor miroNor = new MiroNor();

        [Fact]
        public void ParsesTheRequestParts()
        {
            MessageInformation request = miroNor.convertJSONToMessageObject(
                """{"MessageType":"Request","Username":"u","WorkspaceName":"W","ServiceType":"PFD_SERVICES","ServiceMethod":"Document","Parameters":{"a":1,"d":"2024-01-02T23:30:00+02:00"}}""");

            Assert.Equal("Request", request.MessageType);
            Assert.Equal("W", request.WorkspaceName);
            Assert.Equal("PFD_SERVICES", request.ServiceType);
            Assert.Equal("Document", request.ServiceMethod);
            // Parameters keep their JSON values, so the date-like string comes back with its
            // original text and offset.
            Assert.Equal(1, (int)request.Parameters["a"]);
            Assert.Equal("2024-01-02T23:30:00+02:00", (string)request.Parameters["d"]);
            // Fields absent from the JSON read as empty strings.
            Assert.Equal("", request.Message);
            Assert.Equal("", request.View);
            Assert.Equal("", request.CID);
            Assert.Throws<KeyNotFoundException>(() => request.Username);
        }

        [Fact]
        public void RepairsLoneBackslashes()
        {
            // The raw string holds "\d", which is not a valid JSON escape; the parser keeps the
            // lone backslash as a literal character.
            MessageInformation request = miroNor.convertJSONToMessageObject("""{"WorkspaceName":"C:\dir","CID":"5"}""");

            Assert.Equal(@"C:\dir", request.WorkspaceName);
            Assert.Equal("5", request.CID);
        }

        [Fact]
        public void RefusesAWrongRequest()
        {
            // An unknown top-level key gives ArgumentException, and a Parameters array gives
            // InvalidCastException because Parameters must be an object. Truncated JSON gives a
            // parser exception of some kind.
            Assert.Throws<ArgumentException>(() => miroNor.convertJSONToMessageObject("""{"Service":"PFD_SERVICES"}"""));
            Assert.Throws<InvalidCastException>(() => miroNor.convertJSONToMessageObject("""{"Parameters":[1]}"""));
            Assert.ThrowsAny<Exception>(() => miroNor.convertJSONToMessageObject("""{"CID":"5"""));
        }

        [Fact]
        public void CreatesNoMessageWithoutAServiceType()
        {
            MessageInformation request = miroNor.convertJSONToMessageObject("""{"ServiceType":"","ServiceMethod":"Document"}""");
            // An empty ServiceType leaves Message untouched, and a null request is accepted
            // without throwing.
            miroNor.createServiceMessage(request);
            miroNor.createServiceMessage(null);

            Assert.Equal("", request.Message);
            // Only full service names such as PFD_SERVICES are known, and a request with no
            // ServiceType key at all gives KeyNotFoundException.
            Assert.Throws<ArgumentException>(() => Requests.Send("PFD", "Document", "{}"));
            Assert.Throws<KeyNotFoundException>(() => miroNor.createServiceMessage(miroNor.convertJSONToMessageObject("{}")));
        }

        /// <summary>
        /// Attributes become members prefixed with "@", and whitespace gives an empty JSON string.
        /// Text that is not XML is wrapped as Response, and a leading comment is dropped. An
        /// AZError element followed by a log line, even with a "&lt;" inside an attribute, is
        /// placed under Error. Malformed XML comes back as a JSON string of itself.
        /// </summary>
        [Theory]
        [InlineData("""<a x="1"><b>t</b></a>""", """{"a":{"@x":"1","b":"t"}}""")]
        [InlineData(" ", "\"\"")]
        [InlineData("Service failed", """{"Response":"Service failed"}""")]
        [InlineData("<!--SimpleResponse--><a>t</a>", """{"a":"t"}""")]
        [InlineData("<AZError Error=\"abc < efg\" Code=\"1\" />\r\nlog.cpp 12", """{"Error":{"AZError":{"@Error":"abc < efg","@Code":"1"}}}""")]
        [InlineData("<a><b></a>", "\"<a><b></a>\"")]
        public void ConvertsXmlToJson(string xml, string expected)
        {
            Assert.Equal(expected, miroNor.convertXMLtoJSON(xml));
        }

        /// <summary>
        /// An XML error is nested under Error in the same form as in convertXMLtoJSON, and plain
        /// text becomes the Error string.
        /// </summary>
        [Theory]
        [InlineData("""<AZError Error="x" />""", """{"Error":{"AZError":{"@Error":"x"}}}""")]
        [InlineData("plain", """{"Error":"plain"}""")]
        [InlineData("<a>", "\"{}\"")]
        public void ConvertsServiceErrors(string error, string expected)
        {
            Assert.Equal(expected, miroNor.convertServiceErrorMessage(error));
        }

        /// <summary>
        /// Seven of the nine services map to an AZDB...Svcs.Main name, while ADMIN_SERVICES and
        /// FILE_SERVICES map to System names.
        /// </summary>
        [Theory]
        [InlineData("DATASHEET_SERVICES", "AZDBDatasheetSvcs.Main")]
        [InlineData("EXPLORER_SERVICES", "AZDBExplorerSvcs.Main")]
        [InlineData("GENERIC_SERVICES", "AZDBGenericSvcs.Main")]
        [InlineData("ADMIN_SERVICES", "System.AdminServices")]
        [InlineData("DATAMODEL_SERVICES", "AZDBDataModelSvcs.Main")]
        [InlineData("MAPPING_SERVICES", "AZDBMappingSvcs.Main")]
        [InlineData("FILE_SERVICES", "System.FileServices")]
        [InlineData("PACKAGE_SERVICES", "AZDBPackageSvcs.Main")]
        [InlineData("PFD_SERVICES", "AZDBPFDSvcs.Main")]
        public void NamesTheService(string serviceType, string expected)
        {
            Assert.Equal(expected, miroNor.getServiceType(serviceType));
        }

        [Fact]
        public void RefusesAnUnknownServiceName()
        {
            // Matching is case-sensitive, so a lowercase name is unknown, and null throws
            // ArgumentNullException instead.
            Assert.Throws<ArgumentException>(() => miroNor.getServiceType("pfd_services"));
            Assert.Throws<ArgumentNullException>(() => miroNor.getServiceType(null));
        }

        [Fact]
        public void WrapsRepliesInJson()
        {
            // messageToJSON adds CID only when one is passed, and its escaping round-trips quotes,
            // backslashes and CRLF. addCommand and DSUpdateMessageToJSON parse their message text
            // as JSON rather than quoting it; an empty CID is left out, and Header is written
            // after Command.
            Assert.Equal("""{"Message":"hi","Command":"Cmd"}""", miroNor.messageToJSON("hi", "Cmd"));
            Assert.Equal("""{"Message":"hi","Command":"Cmd","CID":"5"}""", miroNor.messageToJSON("hi", "Cmd", "5"));
            Assert.Equal("File \"C:\\a\"\r\nnot found", (string)JObject.Parse(miroNor.messageToJSON("File \"C:\\a\"\r\nnot found", "Cmd", "5"))["Message"]);
            Assert.Equal("""{"Message":{"a":1},"Command":"Cmd"}""", miroNor.addCommand("""{"a":1}""", "Cmd", ""));
            Assert.Equal("""{"Message":{"a":1},"Command":"Cmd","CID":"5"}""", miroNor.addCommand("""{"a":1}""", "Cmd", "5"));
            Assert.Equal("""{"Message":[1],"Command":"Upd","Header":"H"}""", miroNor.DSUpdateMessageToJSON("H", "[1]", "Upd"));
        }

        [Fact]
        public void EncodesAWebSocketReply()
        {
            // The response JSON contains "<b>", which must be escaped inside the XML envelope and
            // read back as the same text.
            BravilioMessage reply = miroNor.convertResponseToWSMessage("""{"a":"<b>"}""");

            string xml = miroNor.encode(reply);
            XElement root = XDocument.Parse(xml).Root;
            XElement metadata = root.Element("Metadata");

            Assert.Equal("BravilioMessage", root.Name.LocalName);
            // The xsi:type is WebsocketMessage while the MessageType element is WebSocketMessage;
            // the two expected strings differ in case.
            Assert.Equal("WebsocketMessage", (string)root.Attribute(XName.Get("type", "http://www.w3.org/2001/XMLSchema-instance")));
            Assert.Equal("WebSocketMessage", (string)metadata.Element("MessageType"));
            Assert.Equal("", (string)metadata.Element("resourceID"));
            Assert.Equal("1", (string)metadata.Element("messageID"));
            // messageTime is set to the current local time when the reply is created, so the test
            // checks it falls within one minute.
            Assert.True(DateTime.Now - (DateTime)metadata.Element("messageTime") < TimeSpan.FromMinutes(1));
            Assert.Equal("""{"a":"<b>"}""", (string)root.Element("JsonMessage"));
            // encodeBytes gives the UTF-8 bytes of the same string that encode returns.
            Assert.Equal(Encoding.UTF8.GetBytes(xml), miroNor.encodeBytes(reply));
            // encode accepts a BravilioMessage; a plain string makes it throw
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => miroNor.encode("text"));
        }

        [Fact]
        public void ReadsTheRequestOrigin()
        {
            XmlDocument document = new XmlDocument();
            XmlElement other = document.CreateElement("Host");
            XmlElement origin = document.CreateElement("Origin");
            origin.InnerText = "https://client";
            Metadata metadata = miroNor.createMetadata("WebSocketMessage", "r1");

            // Fresh metadata has no extra elements. The origin is looked up by element name among
            // Any, so the result stays empty until an Origin element is present; here it is found
            // second, behind Host.
            Assert.Equal("", MiroNor.getRequestOrigin(metadata));
            metadata.Any = new[] { other };
            Assert.Equal("", MiroNor.getRequestOrigin(metadata));
            metadata.Any = new[] { other, origin };
            Assert.Equal("https://client", MiroNor.getRequestOrigin(metadata));
        }
    }
}
