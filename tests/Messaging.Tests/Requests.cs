using System.Linq;
using System.Xml.Linq;
using Bravilio.ixreRio.BELRAVEL.Messaging;
using Xunit;

namespace Messaging.Tests
{
    /// <summary>
    /// Sends a request through MiroNor as a caller of the library does.
    /// </summary>
    static class Requests
    {
        public static MessageInformation Send(string serviceType, string method, string parameters)
        {
            MiroNor miroNor = new MiroNor();
            MessageInformation request = miroNor.convertJSONToMessageObject(
                "{\"ServiceType\":\"" + serviceType + "\",\"ServiceMethod\":\"" + method + "\",\"Parameters\":" + parameters + "}");
            miroNor.createServiceMessage(request);
            return request;
        }

        /// <summary>
        /// Parses an XML message and writes it again without namespaces, on one line.
        /// </summary>
        public static string Plain(string xml)
        {
            XElement root = XDocument.Parse(xml).Root;
            foreach (XElement element in root.DescendantsAndSelf())
            {
                element.Attributes().Where(a => a.IsNamespaceDeclaration).Remove();
                element.Name = element.Name.LocalName;
            }
            return root.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Checks the utf-16 declaration and that every element is in the service's namespace,
        /// then gives Plain(xml).
        /// </summary>
        public static string Checked(string xml, string serviceNamespace)
        {
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-16\"?>", xml);
            Assert.All(XDocument.Parse(xml).Root.DescendantsAndSelf(), e => Assert.Equal(serviceNamespace, e.Name.NamespaceName));
            return Plain(xml);
        }

        public static string PlainMessage(string serviceType, string method, string parameters)
        {
            return Plain(Send(serviceType, method, parameters).Message);
        }
    }
}
