/*
 * Turns a PFD diagram request, given as a service method name and a flat JSON parameter object,
 * into an XML message string. createServiceMessage parses the method name into
 * PFDServiceMessageType and hands the parameters to one builder for that case. It then stores the
 * XML in Message and replaces ServiceMethod with a DwgManagement-qualified name. Each builder
 * copies the JSON properties it recognises onto a generated message class and serializes that
 * class with XmlSerializer. The four document builders fill a Document, and the list builder fills
 * an Object with only a server reference.
 */
using Bravilio.ixreRio.BELRAVEL.Messaging.Enums;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Xml.Serialization;

namespace Bravilio.ixreRio.BELRAVEL.Messaging
{
    public class PFDServiceMessageCreator:IServiceMessageCreator
    {
        public PFDServiceMessageCreator()
        {
        }


        /// <summary>
        /// Call this once per MessageInformation. After it returns, ServiceMethod holds a name such
        /// as "DwgManagement::CheckDiagram", which Enum.Parse does not accept, so a second call on
        /// the same object throws ArgumentException.
        /// </summary>
        public string createServiceMessage(MessageInformation obj)
        {
            // Enum.Parse is case-sensitive here. It throws ArgumentException when ServiceMethod
            // names no member and ArgumentNullException when it is null.
            PFDServiceMessageType serviceMethod = (PFDServiceMessageType)Enum.Parse(
                typeof(PFDServiceMessageType),
                obj.ServiceMethod);
            string msg = string.Empty;

            // A parsed member that has no case falls through, so Message becomes the empty string
            // and ServiceMethod is left unchanged.
            switch (serviceMethod)
            {
                case PFDServiceMessageType.CheckDiagram:
                    msg = createCheckDiagramMessage(obj.Parameters);
                    // The qualified name is written only after the builder has returned, so an
                    // exception from the builder leaves ServiceMethod as it was given.
                    obj.ServiceMethod = "DwgManagement::CheckDiagram";
                    break;

                case PFDServiceMessageType.IssueDiagram:
                    msg = createIssueDiagramMessage(obj.Parameters);
                    obj.ServiceMethod = "DwgManagement::IssueDiagram";
                    break;

                case PFDServiceMessageType.SubmitDiagram:
                    msg = createSubmitDiagramMessage(obj.Parameters);
                    obj.ServiceMethod = "DwgManagement::SubmitDiagram";
                    break;

                case PFDServiceMessageType.WithdrawDiagram:
                    msg = createWithdrawDiagramMessage(obj.Parameters);
                    obj.ServiceMethod = "DwgManagement::WithdrawDiagram";
                    break;
                
                case PFDServiceMessageType.ListDiagramsForObject:
                    msg = createListDiagramsForObject(obj.Parameters);
                    obj.ServiceMethod = "DwgManagement::ListDiagramsForObject";
                    break;
    }
            // The same text is both stored on the object and returned, so callers can use either.
            obj.Message = msg;
            return msg;
        }

        /// <summary>
        /// Only ServerReference is copied. Any other property whose name parses as a
        /// PFDServiceMessageAttributes member is ignored, while a name outside that enum makes
        /// Enum.Parse throw. With {"ServerReference":"X1"} the result is the serialized Object
        /// carrying X1.
        /// </summary>
        private string createListDiagramsForObject(JObject parameters)
        {
            Bravilio.BELRAVEL.PFDService.Message.Object obj = new Bravilio.BELRAVEL.PFDService.Message.Object();

            // Parameters must not be null, because Properties is called on it directly.
            var childProperties = parameters.Properties();
            foreach (JProperty prop in childProperties)
            {
                PFDServiceMessageAttributes attribute = (PFDServiceMessageAttributes)Enum.Parse(
                typeof(PFDServiceMessageAttributes),
                prop.Name);

                switch (attribute)
                {
                    case PFDServiceMessageAttributes.ServerReference:
                        // JToken.ToString gives the raw text for a string value but indented JSON
                        // for an object or array, so nested values arrive as JSON text.
                        obj.ServerReference = prop.Value.ToString();
                        break;
                }
            }
            
            // Serializing to a StringWriter makes the XML declaration state utf-16, since that is
            // the writer's encoding. The returned string includes that declaration.
            XmlSerializer x = new XmlSerializer(typeof(Bravilio.BELRAVEL.PFDService.Message.Object));
            StringWriter writer = new StringWriter();
            x.Serialize(writer, obj);
            String XML = writer.GetStringBuilder().ToString();

            return XML;
        }

        /// <summary>
        /// Copies ServerReference, Status and Force onto a Document and leaves every other Document
        /// field untouched. RevisionLevel, MinorRevisionLevel or Reason in the parameters pass
        /// Enum.Parse but are dropped here.
        /// </summary>
        private string createCheckDiagramMessage(JObject parameters)
        {
            Bravilio.BELRAVEL.PFDService.Message.Document doc = new Bravilio.BELRAVEL.PFDService.Message.Document();

            var childProperties = parameters.Properties();
            foreach (JProperty prop in childProperties)
            {
                PFDServiceMessageAttributes attribute = (PFDServiceMessageAttributes)Enum.Parse(
                typeof(PFDServiceMessageAttributes),
                prop.Name);

                switch (attribute)
                {
                    case PFDServiceMessageAttributes.ServerReference:
                        doc.ServerReference = prop.Value.ToString();
                        break;

                    case PFDServiceMessageAttributes.Status:
                        doc.Status = prop.Value.ToString();
                        break;

                    case PFDServiceMessageAttributes.Force:
                        doc.Force = prop.Value.ToString();
                        break;
                }
            }

            XmlSerializer x = new XmlSerializer(typeof(Bravilio.BELRAVEL.PFDService.Message.Document));
            StringWriter writer = new StringWriter();
            x.Serialize(writer, doc);
            String XML = writer.GetStringBuilder().ToString();

            return XML;
        }

        /// <summary>
        /// Follows the same pattern as the check builder, but it is the only builder here that also
        /// copies RevisionLevel, MinorRevisionLevel and Reason. For example,
        /// {"ServerReference":"D7","RevisionLevel":"B","Reason":"update"} sets those three fields
        /// and leaves Status and Force unset.
        /// </summary>
        private string createIssueDiagramMessage(JObject parameters)
        {
            Bravilio.BELRAVEL.PFDService.Message.Document doc = new Bravilio.BELRAVEL.PFDService.Message.Document();

            var childProperties = parameters.Properties();
            foreach (JProperty prop in childProperties)
            {
                PFDServiceMessageAttributes attribute = (PFDServiceMessageAttributes)Enum.Parse(
                typeof(PFDServiceMessageAttributes),
                prop.Name);

                switch (attribute)
                {
                    case PFDServiceMessageAttributes.ServerReference:
                        doc.ServerReference = prop.Value.ToString();
                        break;

                    case PFDServiceMessageAttributes.Status:
                        doc.Status = prop.Value.ToString();
                        break;

                    case PFDServiceMessageAttributes.RevisionLevel:
                        doc.RevisionLevel = prop.Value.ToString();
                        break;

                    case PFDServiceMessageAttributes.MinorRevisionLevel:
                        doc.MinorRevisionLevel = prop.Value.ToString();
                        break;

                    case PFDServiceMessageAttributes.Reason:
                        doc.Reason = prop.Value.ToString();
                        break;

                    case PFDServiceMessageAttributes.Force:
                        doc.Force = prop.Value.ToString();
                        break;
                }
            }

            XmlSerializer x = new XmlSerializer(typeof(Bravilio.BELRAVEL.PFDService.Message.Document));
            StringWriter writer = new StringWriter();
            x.Serialize(writer, doc);
            String XML = writer.GetStringBuilder().ToString();

            return XML;
        }

        /// <summary>
        /// Copies the same three fields as the check builder: ServerReference, Status and Force.
        /// </summary>
        private string createSubmitDiagramMessage(JObject parameters)
        {
            Bravilio.BELRAVEL.PFDService.Message.Document doc = new Bravilio.BELRAVEL.PFDService.Message.Document();

            var childProperties = parameters.Properties();
            foreach (JProperty prop in childProperties)
            {
                PFDServiceMessageAttributes attribute = (PFDServiceMessageAttributes)Enum.Parse(
                typeof(PFDServiceMessageAttributes),
                prop.Name);

                switch (attribute)
                {
                    case PFDServiceMessageAttributes.ServerReference:
                        doc.ServerReference = prop.Value.ToString();
                        break;

                    case PFDServiceMessageAttributes.Status:
                        doc.Status = prop.Value.ToString();
                        break;

                    case PFDServiceMessageAttributes.Force:
                        doc.Force = prop.Value.ToString();
                        break;
                }
            }

            XmlSerializer x = new XmlSerializer(typeof(Bravilio.BELRAVEL.PFDService.Message.Document));
            StringWriter writer = new StringWriter();
            x.Serialize(writer, doc);
            String XML = writer.GetStringBuilder().ToString();

            return XML;
        }

        /// <summary>
        /// Uses the same mapping as the submit builder, so only the ServiceMethod name chosen by
        /// createServiceMessage tells the two messages apart.
        /// </summary>
        private string createWithdrawDiagramMessage(JObject parameters)
        {
            Bravilio.BELRAVEL.PFDService.Message.Document doc = new Bravilio.BELRAVEL.PFDService.Message.Document();

            var childProperties = parameters.Properties();
            foreach (JProperty prop in childProperties)
            {
                PFDServiceMessageAttributes attribute = (PFDServiceMessageAttributes)Enum.Parse(
                typeof(PFDServiceMessageAttributes),
                prop.Name);

                switch (attribute)
                {
                    case PFDServiceMessageAttributes.ServerReference:
                        doc.ServerReference = prop.Value.ToString();
                        break;

                    case PFDServiceMessageAttributes.Status:
                        doc.Status = prop.Value.ToString();
                        break;

                    case PFDServiceMessageAttributes.Force:
                        doc.Force = prop.Value.ToString();
                        break;
                }
            }

            XmlSerializer x = new XmlSerializer(typeof(Bravilio.BELRAVEL.PFDService.Message.Document));
            StringWriter writer = new StringWriter();
            x.Serialize(writer, doc);
            String XML = writer.GetStringBuilder().ToString();

            return XML;
        }
    }
}
