/*
 * Extension methods that serialize a message to an XML string with XmlSerializer and return null
 * for a null message.
 */
using System.IO;
using System.Xml.Serialization;
using Bravilio.BELRAVEL.DatasheetService.Message;

namespace Bravilio.ixreRio.BELRAVEL.Messaging
{
    public static class XmlExtension
    {

        public static string ToXml(this XMLMessage msg)
        {
            if (msg == null) return null;
            XmlSerializer xsSubmit = new XmlSerializer(typeof(XMLMessage));
            StringWriter sww = new StringWriter();
            xsSubmit.Serialize(sww, msg);
            // A StringWriter writes UTF-16, so the XML declaration names utf-16.
            return sww.GetStringBuilder().ToString();
        }

        /// <summary>
        /// T, not msg's runtime type, selects the serializer, so msg must be a T or Serialize
        /// throws InvalidOperationException.
        /// </summary>
        public static string ToXml<T>(this object msg)
        {
            if (msg == null) return null;
            XmlSerializer xsSubmit = new XmlSerializer(typeof(T));
            StringWriter sww = new StringWriter();
            xsSubmit.Serialize(sww, msg);
            return sww.GetStringBuilder().ToString();
        }
    }
}
