/*
 * Checks how PFD_SERVICES requests become XML messages and how the service method name is
 * rewritten. It also covers three edge cases: absent keys are left out, the Document method gives
 * no message, and an unrecognised key throws.
 */
using System;
using Bravilio.ixreRio.BELRAVEL.Messaging;
using Xunit;

namespace Messaging.Tests
{
    public class PFDServiceTests
    {
        /// <summary>
        /// Every case sends the same parameters, so the differences between the expected strings
        /// show which keys each method takes up; the JSON true for Force comes out as True.
        /// </summary>
        [Theory]
        [InlineData("CheckDiagram", """<Document ServerReference="S1" Status="Open" Force="True" />""")]
        [InlineData("SubmitDiagram", """<Document ServerReference="S1" Status="Open" Force="True" />""")]
        [InlineData("WithdrawDiagram", """<Document ServerReference="S1" Status="Open" Force="True" />""")]
        [InlineData("IssueDiagram", """<Document ServerReference="S1" Status="Open" RevisionLevel="2" MinorRevisionLevel="1" Reason="r" Force="True" />""")]
        [InlineData("ListDiagramsForObject", """<Object ServerReference="S1" />""")]
        public void BuildsTheMessageAndRewritesTheMethod(string method, string expected)
        {
            MessageInformation request = Requests.Send("PFD_SERVICES", method,
                """{"ServerReference":"S1","Status":"Open","RevisionLevel":"2","MinorRevisionLevel":"1","Reason":"r","Force":true}""");

            Assert.Equal(expected, Requests.Plain(request.Message));
            Assert.Equal("DwgManagement::" + method, request.ServiceMethod);
        }

        [Fact]
        public void LeavesOutAbsentKeys()
        {
            Assert.Equal("""<Document ServerReference="S1" />""",
                Requests.PlainMessage("PFD_SERVICES", "IssueDiagram", """{"ServerReference":"S1"}"""));
        }

        [Fact]
        public void GivesNothingForDocument()
        {
            MessageInformation request = Requests.Send("PFD_SERVICES", "Document", """{"ServerReference":"S1"}""");

            Assert.Equal("", request.Message);
            Assert.Equal("Document", request.ServiceMethod);
        }

        [Fact]
        public void LetsAnUnknownKeyThrow()
        {
            // Server is not one of the recognised keys, so conversion is expected to raise
            // ArgumentException rather than skip it.
            Assert.Throws<ArgumentException>(() => Requests.Send("PFD_SERVICES", "CheckDiagram", """{"Server":"S1"}"""));
        }
    }
}
