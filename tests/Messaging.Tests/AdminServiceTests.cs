/*
 * Checks how admin-service requests become XML. A theory runs pairs of method and JSON parameters
 * through the shared request helper and compares the plain message, and a fact drives
 * AdminServiceMessageCreator directly.
 */
using Bravilio.ixreRio.BELRAVEL.Messaging;
using Xunit;

namespace Messaging.Tests
{
    public class AdminServiceTests
    {
        /// <summary>
        /// A repeated OID keeps its later value, b2, and an empty object still writes the empty
        /// child. AccessControl drops its OID, and ListSubProjects yields a CommitProject element.
        /// </summary>
        [Theory]
        [InlineData("ObjectAccessControl", """{"OID":"a1","OID":"b2"}""", """<ObjectAccessControl><Object OID="b2" /></ObjectAccessControl>""")]
        [InlineData("ObjectAccessControl", "{}", "<ObjectAccessControl><Object /></ObjectAccessControl>")]
        [InlineData("AccessControl", """{"OID":"b2"}""", "<AccessControl />")]
        [InlineData("DisconnectUser", """{"SessionID":"s9"}""", """<DisconnectUser><User SessionID="s9" /></DisconnectUser>""")]
        [InlineData("DisconnectUser", "{}", "<DisconnectUser><User /></DisconnectUser>")]
        [InlineData("ListSubProjects", """{"name":"P1","SessionID":"s9"}""", """<CommitProject name="P1" />""")]
        public void BuildsTheAdminMessage(string method, string parameters, string expected)
        {
            Assert.Equal(expected, Requests.PlainMessage("ADMIN_SERVICES", method, parameters));
        }

        [Fact]
        public void CatchesAnUnknownKeyAndLeavesTheMessageEmpty()
        {
            MessageInformation request = new MiroNor().convertJSONToMessageObject(
                """{"ServiceType":"ADMIN_SERVICES","ServiceMethod":"DisconnectUser","Parameters":{"Session":"s9"}}""");

            string result = new AdminServiceMessageCreator().createServiceMessage(request);

            // The unknown key Session leaves an empty string, both returned and stored on the
            // request, instead of throwing.
            Assert.Equal("", result);
            Assert.Equal("", request.Message);
        }
    }
}
