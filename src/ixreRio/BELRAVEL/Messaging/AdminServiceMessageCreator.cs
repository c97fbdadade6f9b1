/*
 * Turns a parsed request into an XML message for the Admin Service. createServiceMessage reads the
 * request's ServiceMethod to pick one of four private builders. Each builder takes the values it
 * needs from the JSON Parameters object and fills a message object, then serializes that object
 * with XmlSerializer. The resulting text is stored back on the request and also returned. Any
 * failure along the way results in an empty string, not an exception.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Bravilio.BELRAVEL.AdminService.Message;
using Bravilio.ixreRio.BELRAVEL.Messaging.Enums;
using Newtonsoft.Json.Linq;

namespace Bravilio.ixreRio.BELRAVEL.Messaging
{
    /// <summary>
    /// This class creates the appropriate message for calling Admin Service. It requires a MessageInformation object to be created first.
    /// </summary>
    public class AdminServiceMessageCreator : IServiceMessageCreator
    {
        public AdminServiceMessageCreator()
        {
        }

        /// <summary>
        /// Create a service messge for Admin Services.
        /// </summary>
        /// <returns></returns>
        /// <param name="obj">MessageInformation object</param>
        public string createServiceMessage(MessageInformation obj)
        {
            // Everything, including the builders' own parsing and serialization, runs inside this
            // try. Any exception therefore ends in the catch below and returns an empty string.
            try
            {
                // Enum.Parse is case-sensitive and throws for an unknown name or a null
                // ServiceMethod. It also accepts a numeric string, so "7" parses even when no
                // member has the value 7.
                AdminServiceMessageType methodType = (AdminServiceMessageType)Enum.Parse(typeof(AdminServiceMessageType), obj.ServiceMethod);
                 
                string message = string.Empty;

                // A parsed value with no case here leaves message empty. That empty string is
                // still stored and returned.
                switch (methodType)
                {
                    case (AdminServiceMessageType.ObjectAccessControl): 
                        message = createGetObjectAccessControl(obj.Parameters); 
                        break; 
                    case (AdminServiceMessageType.AccessControl): 
                        message = createGetAccessControl(obj.Parameters);
                        break;
                    case (AdminServiceMessageType.DisconnectUser):
                        message = createDisconnectUser(obj.Parameters);
                        break; 
                    case (AdminServiceMessageType.ListSubProjects):
                        message = createListSubProjects(obj.Parameters);
                        break;

                }
                // obj.Message is set only on this success path. When an exception occurs,
                // obj.Message keeps whatever value it had before the call.
                obj.Message = message; 
                return message; 
            }
            catch(Exception e)
            {
                // A failure here is only written to the console. The caller sees an empty string
                // and cannot tell it apart from an unlisted method.
                System.Console.WriteLine("Exception found in createServiceMessage " + e.Message); 
                return string.Empty; 

            }
        }  

        /// <summary>
        /// Builds a ProjectCmd from the "name" parameter. If "name" appears more than once, the
        /// last value wins. If it is missing, name stays unset.
        /// </summary>
        private string createListSubProjects(JObject parameters)
        {
            ProjectCmd requestMessage = new ProjectCmd();

            // Each parameter name must be an AdminServiceMessageAttributes member, otherwise
            // Enum.Parse throws. Members other than the handled one are ignored. A null Parameters
            // object also throws here.
            foreach (JProperty attribute in parameters.Properties())
            {
                var command = (AdminServiceMessageAttributes)Enum.Parse(typeof(AdminServiceMessageAttributes), attribute.Name);

                switch (command)
                {
                    case (AdminServiceMessageAttributes.name):
                        requestMessage.name = attribute.Value.ToString();
                        break;
                }
            }

            // Writing through a StringWriter makes XmlSerializer declare utf-16 encoding in the
            // XML header.
            XmlSerializer serRequestMessage = new XmlSerializer(typeof(ProjectCmd));
            StringWriter textWriter = new StringWriter();
            serRequestMessage.Serialize(textWriter, requestMessage);
            string modelMessage = textWriter.GetStringBuilder().ToString();
            return modelMessage;
        }

        private string createDisconnectUser(JObject parameters)
        {
            DisconnectUser requestMessage = new DisconnectUser();
            // The SessionID is carried on a User object, which is then attached to the
            // DisconnectUser request.
            User user = new User();
            foreach (JProperty attribute in parameters.Properties())
            {
                var command = (AdminServiceMessageAttributes)Enum.Parse(typeof(AdminServiceMessageAttributes), attribute.Name);

                switch (command)
                {
                    case (AdminServiceMessageAttributes.SessionID):
                        user.SessionID = attribute.Value.ToString();
                        break;
                }
            }
            requestMessage.User = user;
            XmlSerializer serRequestMessage = new XmlSerializer(typeof(DisconnectUser));
            StringWriter textWriter = new StringWriter();
            serRequestMessage.Serialize(textWriter, requestMessage);
            string modelMessage = textWriter.GetStringBuilder().ToString();
            return modelMessage;
        }
        
        /// <summary>
        /// The parameters are not read. An AccessControl with no fields set is always serialized.
        /// </summary>
        private string createGetAccessControl(JObject parameters)
        {
            AccessControl requestMessage = new AccessControl();

            XmlSerializer serRequestMessage = new XmlSerializer(typeof(AccessControl));
            StringWriter textWriter = new StringWriter();
            serRequestMessage.Serialize(textWriter, requestMessage);
            string modelMessage = textWriter.GetStringBuilder().ToString();
            return modelMessage;
        }

        private string createGetObjectAccessControl(JObject parameters)
        {
            ObjectAccessControl requestMessage = new ObjectAccessControl();
            // This uses the fully qualified name because the message type is called Object.
            Bravilio.BELRAVEL.AdminService.Message.Object obj = new Bravilio.BELRAVEL.AdminService.Message.Object();
            foreach (JProperty attribute in parameters.Properties())
            {
                var command = (AdminServiceMessageAttributes)Enum.Parse(typeof(AdminServiceMessageAttributes), attribute.Name);

                switch (command)
                {
                    case (AdminServiceMessageAttributes.OID):
                        obj.OID = attribute.Value.ToString();
                        break; 

                }
            }
            // The request always holds exactly one Object. If no OID was given, that Object has no
            // OID set.
            requestMessage.Object = new Bravilio.BELRAVEL.AdminService.Message.Object[]{ obj };

            XmlSerializer serRequestMessage = new XmlSerializer(typeof(ObjectAccessControl));
            StringWriter textWriter = new StringWriter();
            serRequestMessage.Serialize(textWriter, requestMessage);
            string modelMessage = textWriter.GetStringBuilder().ToString();
            return modelMessage; 

        }
    }
}
