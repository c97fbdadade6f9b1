using Bravilio.ixreRio.BELRAVEL.Messaging.Enums;
using Bravilio.ixreRio.Message;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace Bravilio.ixreRio.BELRAVEL.Messaging
{
    /// <summary>
    /// This utility class provides method to convert JSON to a MessageObject. It create a Service Message based on the methodtype that is defined in the Message Object.
    /// </summary>
    public class MiroNor
    {
        private ServiceMessageFactory messageFactory = new ServiceMessageFactory();
        /// <summary>
        /// conevertJSONToMessageObject(JSON string) Converts a JSON to a service messageobject.
        /// </summary>
        /// <returns>The jsontomessage object.</returns>
        /// <param name="json">Json.</param>
        public MessageInformation convertJSONToMessageObject(string json)
        {
            MessageInformation messageObj = new MessageInformation();
            messageObj.Message = "";
            // Any exception from parseJson propagates to the caller, so malformed JSON or an
            // unknown top-level key produces no partial object.
            parseJson(json, messageObj);
            return messageObj;
        }

        /// <summary>
        /// Parses JSON and populated the service message object
        /// </summary>
        /// <param name="json">Json.</param>
        /// <param name="obj">Message Object.</param>
        public void parseJson(string json, MessageInformation obj)
        {
            JObject jObject;
            // avoiding errors in JSON parsing due to definition per RFC-4627 
            // https://www.ietf.org/rfc/rfc4627.txt page 10 
            // "All Unicode characters may be placed within the quotation marks, 
            // except for the characters that must be escaped: quotation mark, reverse solidus, and the control characters (U+0000 through U+001F)."
            try
            {
                // The first attempt parses the text unchanged so well-formed input is never
                // rewritten.
                jObject = parseObject(json);
            }
            catch (JsonReaderException)
            {
                // Doubles every lone backslash that is not next to another backslash, so "C:\dir"
                // becomes "C:\\dir". This also turns an intended escape such as \n or \" into a
                // literal backslash plus character, and a second parse failure is not caught.
                var replacedReverseSolidus = Regex.Replace(json, @"(?<!\\)\\(?!\\)", @"\\");
                jObject = parseObject(replacedReverseSolidus);
            }

            // View and CID default to empty because the loop sets only the keys present in the
            // JSON; View is never set from the request.
            obj.View = "";
            obj.CID = ""; 
            foreach (JProperty p in jObject.Properties())
            {   
                // Every top-level key must name a MessageParts member, compared case-sensitively;
                // any other key makes Enum.Parse throw and aborts the whole parse.
                var commandType = (MessageParts)Enum.Parse(typeof(MessageParts), p.Name);

                switch (commandType)
                {
                    case MessageParts.MessageType:
                        obj.MessageType = p.Value.ToString();
                        break;
                    case MessageParts.WorkspaceName:
                        obj.WorkspaceName = p.Value.ToString();
                        break; 
                    case MessageParts.IsPersonalSafetyEnv:
                        obj.IsPersonalSafetyEnv = p.Value.ToString();
                        break;
                    case MessageParts.ServiceType:
                        obj.ServiceType = p.Value.ToString();
                        break;
                    case MessageParts.ServiceMethod:
                        obj.ServiceMethod = p.Value.ToString();
                        break;
                    case MessageParts.Parameters:
                        // The cast throws if Parameters is not a JSON object, for example an array
                        // or a string.
                        obj.Parameters = (JObject)p.Value;
                        break;
                    case MessageParts.CID:
                        obj.CID = p.Value.ToString();
                        break;   
                }
            }
        }

        /// <summary>
        /// Reads a JSON object as JObject.Parse does, but keeps a string that looks like a date as
        /// the text that was sent instead of turning it into a date.
        /// </summary>
        private static JObject parseObject(string json)
        {
            using (JsonTextReader reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None })
            {
                JObject jObject = JObject.Load(reader);
                // Reading on throws for any content after the object, as JObject.Parse does.
                while (reader.Read())
                {
                }
                return jObject;
            }
        }

        /// <summary>
        /// Creates the service message.
        /// </summary>
        /// <param name="obj">Obj.</param>
        public void createServiceMessage(MessageInformation obj)
        {
            // A null object or an empty ServiceType does nothing, leaving Message empty.
            if (obj != null && !string.IsNullOrEmpty(obj.ServiceType))
            {
                // The factory chooses the creator from ServiceType; the creator writes the payload
                // into obj.Message.
                var serviceCreator = messageFactory.createMessageFactory(obj.ServiceType);
                serviceCreator.createServiceMessage(obj);
            }
        }

        /// <summary>
        /// Gets the request origin.
        /// </summary>
        /// <returns>The request origin.</returns>
        /// <param name="metadata">Metadata.</param>
        public static string getRequestOrigin(Metadata metadata)
        {
            string RequestOrigin = "";

            // Only the first element named exactly "Origin" counts; with no match or no elements
            // the result is the empty string.
            if (metadata.Any != null)
            {
                foreach (XmlElement element in metadata.Any)
                {
                    if (element.Name.Equals("Origin"))
                    {
                        RequestOrigin = element.InnerText;
                        break;
                    }
                }
            }

            return RequestOrigin;
        }

        /// <summary>
        /// Adds the Command tag to a message.
        /// </summary>
        /// <returns>The json.</returns>
        /// <param name="message">Message.</param>
        /// <param name="command">Command.</param>
        public string messageToJSON(string message, string command, string cid = "")
        {
            // The message and command are written as JSON strings, so a quote, backslash or line
            // break in them is escaped; a null value is written as "".
            string jsonMessage = "{\"Message\":" + JsonConvert.ToString(message) + ",\"Command\":" + JsonConvert.ToString(command) + "}";

            // CID is added only when non-empty; the key is omitted rather than written as an empty
            // value.
            if (!string.IsNullOrEmpty(cid))
            {
                jsonMessage = "{\"Message\":" + JsonConvert.ToString(message) + ",\"Command\":" + JsonConvert.ToString(command) + ",\"CID\":" + JsonConvert.ToString(cid) + "}";
            }

            return jsonMessage;
        }

        /// <summary>
        /// Adds the cid and command to the message
        /// </summary>
        /// <returns>The json string with command and cid.</returns>
        /// <param name="message">Message.</param>
        /// <param name="command">Command.</param>
        /// <param name="cid">Cid.</param>
        public string addCommand(string message, string command, string cid = "")
        {
            string jsonMessage = "{\"Message\":" + message + ",\"Command\":\"" + command + "\"}";

            if (!string.IsNullOrEmpty(cid))
            {
                jsonMessage = "{\"Message\":" + message + ",\"Command\":\"" + command + "\",\"CID\":\"" + cid + "\"}";
            }

            return jsonMessage;
        }

        /// <summary>
        /// DS update contains header and body difference.
        /// </summary>
        /// <returns>The UpdateMessage to JSON</returns>
        /// <param name="body">Message.</param>
        /// <param name="header">Command.</param>
        /// <param name="command">Command.</param>
        public string DSUpdateMessageToJSON(string header, string body, string command)
        {
            string jsonMessage = "{\"Message\":" + body + ",\"Command\":\"" + command + "\",\"Header\":\"" + header + "\"}";
            return jsonMessage;
        }

        /// <summary>
        /// converts xmlstring into json
        /// </summary>
        /// <param name="inputxml"></param>
        /// <returns></returns>
        public string convertXMLtoJSON(string inputxml)
        {
            string strResponse = inputxml;
            //XML doesn't exists
            if (string.IsNullOrWhiteSpace(inputxml))
            {
                // Empty or whitespace input returns the JSON empty-string literal, not an empty C#
                // string, so the caller always receives a JSON value.
                return "\"\"";
            }
            else
            {
                strResponse = strResponse.Trim();
                //XML has neither a starting nor an ending tag (as single failed simple response is single text line)
                if (!strResponse.StartsWith("<") && !strResponse.EndsWith(">"))
                {
                    //specifically for the case when a SimpleResponse Fails, return a valid xml format as below is more 
                    //like a text than an XML for conversion
                    //<AZError Error="An error code 35000 occured.: OLE DB" ErrorCode="35000" />
                    strResponse = "<Response>" + strResponse + "</Response>";
                }

                // Remove -->SimpleResponse<-- which isn't proper xml format.
                if (strResponse.IndexOf("<!--") > -1)
                {
                    // Only the exact "<!--SimpleResponse-->" marker is removed; other comments
                    // stay and are kept by LoadXml.
                    strResponse = strResponse.Replace("<!--SimpleResponse-->","");
                }

                if (strResponse.StartsWith("<AZError "))
                {
                    //<AZError Error="abc &lt; efg" .... error message contains &lt; which is improper xml format	

                    //remove <!--!!!!SERVICE CALL FAILED!!!!--> which is invalid xml format, error message can't
                    //contain special characters like " < > in xml format
                    strResponse = strResponse.Replace("\r\n\"", "\"");

                    //remove any other elements after AZError xml, it mostly contains the log error filename, line number
                    string[] strResponses = strResponse.Split(new string[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
                    // With RemoveEmptyEntries the array can only be empty when the input has no
                    // other text, which cannot happen after the trim and the StartsWith check, so
                    // this branch does not run.
                    if (strResponses.Length < 1)
                        strResponses[0] = strResponse;

                    //need an xml with valid starting and ending tag after above code changes
                    strResponse = "<Error>" + strResponses[0] + "</Error>";
                    // These replacements escape angle brackets that touch a quote or a space
                    // inside the error text so LoadXml accepts them. They also touch real tag
                    // boundaries followed by a space.
                    strResponse = strResponse.Replace("'<", "'&lt;");
                    strResponse = strResponse.Replace(">'", "&gt;'");
                    strResponse = strResponse.Replace(" <", " &lt;");
                    strResponse = strResponse.Replace("> ", "&gt; ");
                }

                // Convert to fake xml response to json response.
                try{
                    XmlDocument xml = new XmlDocument();
                    // Every fix-up above exists so that this parse succeeds; on any parse or
                    // conversion failure the reply as received is returned as a JSON string.
                    xml.LoadXml(strResponse);
                    string jsonResult = JsonConvert.SerializeXmlNode(xml);
                    return jsonResult;
                }
                catch (Exception)
                {
                   return JsonConvert.ToString(inputxml);
                }

            }

        }//convertXMLtoJSON


        /// <summary>
        /// Convert model's error message to json.
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public string convertServiceErrorMessage(string error)
        {
            // The error text is wrapped in one root element so that several sibling elements or
            // plain text still load as a document.
            error = "<Error>" + error + "</Error>";
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(error);
                string jsonResult = JsonConvert.SerializeXmlNode(xml);
                return jsonResult;
            }
            catch (Exception)
            {
                // On failure this returns a quoted JSON string holding "{}", not an empty object.
                return "\"{}\"";
            }
        }

        /// <summary>
        /// Converts the bravilio mesage response to WSM essage.
        /// </summary>
        /// <returns>The bravilio mesage response to WSM essage.</returns>
        /// <param name="response">Response.</param>
        public BravilioMessage convertResponseToWSMessage(string response)
        {
            WebsocketMessage message = new WebsocketMessage();
            // The resource ID is empty and the message time is local time, taken from
            // createMetadata.
            message.Metadata = createMetadata(Message.MessageType.WebSocketMessage.ToString(), "");
            message.JsonMessage = response;
            return message;
        }

        /// <summary>
        /// Gets the type of the service.
        /// </summary>
        /// <returns>The service type.</returns>
        /// <param name="serviceType">Service type.</param>
        public string getServiceType(string serviceType)
        {
            // The name must match an BELRAVELServiceType member exactly, otherwise Enum.Parse throws. A
            // defined member that is not listed here maps to the empty string.
            BELRAVELServiceType remoteServiceType = (BELRAVELServiceType)Enum.Parse(typeof(BELRAVELServiceType), serviceType);
            switch (remoteServiceType)
            {
                case (BELRAVELServiceType.DATASHEET_SERVICES):
                    serviceType = "AZDBDatasheetSvcs.Main";
                    break;
                case (BELRAVELServiceType.EXPLORER_SERVICES):
                    serviceType = "AZDBExplorerSvcs.Main";
                    break;
                case (BELRAVELServiceType.GENERIC_SERVICES):
                    serviceType = "AZDBGenericSvcs.Main";
                    break;
                case (BELRAVELServiceType.ADMIN_SERVICES):
                    serviceType = "System.AdminServices";
                    break;
                case (BELRAVELServiceType.DATAMODEL_SERVICES):
                    serviceType = "AZDBDataModelSvcs.Main";
                    break;
                case (BELRAVELServiceType.MAPPING_SERVICES):
                    serviceType = "AZDBMappingSvcs.Main";
                    break;
                case (BELRAVELServiceType.FILE_SERVICES):
                    serviceType = "System.FileServices";
                    break;
                case (BELRAVELServiceType.PACKAGE_SERVICES):
                    serviceType = "AZDBPackageSvcs.Main";
                    break;
                case (BELRAVELServiceType.PFD_SERVICES):
                    serviceType = "AZDBPFDSvcs.Main";
                    break;
                default:
                    serviceType = "";
                    break;
            }
            return serviceType;
        }

        /// <summary>
        /// Creates the metadata.
        /// </summary>
        /// <returns>The metadata.</returns>
        /// <param name="messageType">Message type.</param>
        /// <param name="resourceID">Resource I.</param>
        public Metadata createMetadata(String messageType, String resourceID)
        {
            return new Metadata()
            {
                MessageType = messageType,
                messageTime = System.DateTime.Now,
                resourceID = resourceID,
                messageID = "1"
            };
        }

        public byte[] encodeBytes(BravilioMessage message)
        {
            string payloadXML = encode(message);
            // The bytes are UTF-8, while StringWriter's XML declaration reports utf-16 encoding.
            byte[] sendBytes = Encoding.UTF8.GetBytes(payloadXML); 
            return sendBytes; 
        }

        /// <summary>
        /// Encodes an BravilioMessage.
        /// </summary>
        /// <returns>The XML srting representation of the BravilioMessage</returns>
        /// <param name="message">Message.</param>
        public string encode(object message)
        {
            XmlSerializer serMessage = new XmlSerializer(typeof(BravilioMessage));
            StringWriter textWriter = new StringWriter();
            serMessage.Serialize(textWriter, message);
            string payloadXML = textWriter.GetStringBuilder().ToString();
            return payloadXML;
        }





    }
}
