/*
 * Turns a MessageInformation request, whose ServiceMethod string names a MappingServiceMessageType
 * and whose Parameters hold a JSON object, into an XML message string for the mapping service.
 * createServiceMessage parses the method name, picks one builder per message type, stores the
 * result back on the request and returns it. Each builder walks the JSON properties, parses each
 * property name as a MappingServiceMessageAttributes value, copies the values it handles onto a
 * message object, and serializes that object with XmlSerializer. Some builders also turn a nested
 * JSON array or object into an array of strings or child elements before serializing. No state is
 * shared between calls; every builder creates its own message object, serializer and writer.
 */
using Bravilio.ixreRio.BELRAVEL.Messaging.Enums;
using Bravilio.BELRAVEL.MappingService.Message;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Bravilio.ixreRio.BELRAVEL.Messaging
{
    public partial class MappingServiceMessageCreator : IServiceMessageCreator
    {


        /// <summary>
        /// Generates a string message from the data passed in the Message Information object depending on the service type
        /// </summary>
        public string createServiceMessage(MessageInformation obj)
        {
            // Enum.Parse with this overload is case-sensitive and throws ArgumentException when
            // ServiceMethod is not a member name, so an unknown method fails here before any
            // message is built. A numeric string such as "3" also parses, to whatever value that
            // number has.
            MappingServiceMessageType myServiceMethod = (MappingServiceMessageType)Enum.Parse(typeof(MappingServiceMessageType), obj.ServiceMethod);


            // Stays empty when the parsed value has no case below, so such a request gets an empty
            // string rather than an exception.
            string message = string.Empty;



            // Each case hands only the Parameters JObject to its builder; the builder decides
            // which property names it reads and which it ignores.
            switch (myServiceMethod)
            {
                case MappingServiceMessageType.BatchData:
                    message = createBatchData(obj.Parameters);
                    break;

                case MappingServiceMessageType.FindObjectsByClass:
                    message = createFindObjectsByClass(obj.Parameters);
                    break;

                case MappingServiceMessageType.GetApplicationClasses:
                    message = createGetApplicationClasses(obj.Parameters);
                    break;

                case MappingServiceMessageType.GetMappableClasses:
                    message = createGetMappableClasses(obj.Parameters);
                    break;

                case MappingServiceMessageType.GetMappableObjects:
                    message = createGetMappableObjects(obj.Parameters);
                    break;

                case MappingServiceMessageType.GetZyqadClasses:
                    message = createGetZyqadClasses(obj.Parameters);
                    break;

                case MappingServiceMessageType.ReadView:
                    message = createReadView(obj.Parameters);
                    break;

                case MappingServiceMessageType.TransferDatashareData:
                    message = createTransferDatashareData(obj.Parameters);
                    break;

                case MappingServiceMessageType.WriteSimulationCase:
                    message = createWriteSimulationCase(obj.Parameters);
                    break;

                case MappingServiceMessageType.WriteView:
                    message = createWriteView(obj.Parameters);
                    break;
                case MappingServiceMessageType.PortAssociativity:
                    message = createPortAssociativity(obj.Parameters);
                    break;

                case MappingServiceMessageType.ParentAssociativity:
                    message = createParentAssociativity(obj.Parameters);
                    break;
            }



            // Writes the result onto the request as well as returning it, so callers can read it
            // from either place. An unmatched method stores the empty string here.
            obj.Message = message;
            return message;

        }

        /// <summary>
        /// Builds a Parent message from an "oid" string and an optional "Child" array. For example,
        /// {"oid":"P1","Child":[{"name":"a","childid":"c1"}]} gives a Parent with oid P1 and one
        /// Child named a with childid c1, serialized as XML.
        /// </summary>
        private string createParentAssociativity(JObject parameters)
        {
            Bravilio.BELRAVEL.MappingService.Message.Parent messageObj = new Bravilio.BELRAVEL.MappingService.Message.Parent();
            // Remains null unless a Child property is present, and the Child element list is only
            // filled in that case.
            JArray children = null;
            foreach (var x in parameters.Properties())
            {
                // Every property name must parse as a MappingServiceMessageAttributes member, even
                // one this method then ignores, or Enum.Parse throws ArgumentException and no
                // message is produced.
                MappingServiceMessageAttributes parameterType = (MappingServiceMessageAttributes)Enum.Parse(typeof(MappingServiceMessageAttributes), x.Name);

                switch (parameterType)
                {
                    case MappingServiceMessageAttributes.Child:
                        // The cast throws InvalidCastException if Child holds anything other than
                        // a JSON array, such as a single object.
                        children = (JArray)x.Value;
                        break;
                    case MappingServiceMessageAttributes.oid:
                        messageObj.oid = x.Value.ToString();
                        break;
                    default:
                        break;
                }


            }
            // Without a Child property, messageObj.Child keeps whatever value Parent's constructor
            // gives it.
            if (children != null)
            {
                var childList = new List<Child>();
                foreach (JToken item in children.Children())
                {
                    Child child = new Child();
                   
                    var itemProperties = item.Children<JProperty>();
                    // These keys are the lowercase "name" and "childid" members, unlike the
                    // capitalised "Name" used by the port builder. A JSON item written with "Name"
                    // is not matched here.
                    var nameProperty = itemProperties.FirstOrDefault(x => x.Name == (MappingServiceMessageAttributes.name).ToString());
                    var childProperty = itemProperties.FirstOrDefault(x => x.Name == (MappingServiceMessageAttributes.childid).ToString());

                    // FirstOrDefault yields null for a missing key, so an item without "name" or
                    // "childid" throws NullReferenceException here. Items are not skipped.
                    var name = nameProperty.Value.ToString();
                    var childid = childProperty.Value.ToString();

                   

                    child.name = name;
                    child.childid = childid;

                    childList.Add(child);

                }

                // The array keeps the JSON order, so children serialize in the order they were
                // sent. An empty Child array gives a zero-length array.
                var arr = childList.ToArray();
                messageObj.Child = arr;

            }


            // StringWriter reports UTF-16 as its encoding, so the XML declaration in the returned
            // string says utf-16 whatever encoding the text is later sent in.
            XmlSerializer ser = new XmlSerializer(typeof(Parent));
            StringWriter writer = new StringWriter();
            ser.Serialize(writer, messageObj);
            string returnMessageString = writer.GetStringBuilder().ToString();
            return returnMessageString;


        }


        /// <summary>
        /// Builds an Object message from an "oid" string and an optional "Port" array of
        /// {"Name","StreamId"} items. For example,
        /// {"oid":"E1","Port":[{"Name":"In","StreamId":"S7"}]} yields one Port with Name In and
        /// StreamId S7.
        /// </summary>
        private string createPortAssociativity(JObject parameters)
        {
            Bravilio.BELRAVEL.MappingService.Message.Object messageObj = new Bravilio.BELRAVEL.MappingService.Message.Object();
            JArray ports = null;
            foreach (var x in parameters.Properties())
            {
                MappingServiceMessageAttributes parameterType = (MappingServiceMessageAttributes)Enum.Parse(typeof(MappingServiceMessageAttributes), x.Name);


                switch (parameterType)
                {
                    case MappingServiceMessageAttributes.Port:
                        // Throws InvalidCastException when Port is not a JSON array.
                        ports = (JArray)x.Value;
                        break;
                    case MappingServiceMessageAttributes.oid:
                        messageObj.oid = x.Value.ToString();
                        break;
                    default:
                        break;
                }


            }
            if (ports != null)
            {
                var portList = new List<Port>();
                foreach (JToken item in ports.Children())
                {
                    Port port = new Port();
                    var itemProperties = item.Children<JProperty>();
                    // These keys are the capitalised "Name" and "StreamId", so port items and
                    // child items in the parent builder use different key casing.
                    var nameProperty = itemProperties.FirstOrDefault(x => x.Name == (MappingServiceMessageAttributes.Name).ToString());
                    var streamIdProperty = itemProperties.FirstOrDefault(x => x.Name == (MappingServiceMessageAttributes.StreamId).ToString());


                    // A port item missing either key throws NullReferenceException, because
                    // FirstOrDefault returned null.
                    var name = nameProperty.Value.ToString();
                    var streamId = streamIdProperty.Value.ToString();

                    port.Name = name;
                    port.StreamId = streamId;
                    portList.Add(port);

                }
                var arr = portList.ToArray();
                messageObj.Port = arr;

            }


            // The fully qualified type is needed because Object would otherwise resolve to
            // System.Object and serialize the wrong type.
            XmlSerializer ser = new XmlSerializer(typeof(Bravilio.BELRAVEL.MappingService.Message.Object));
            StringWriter writer = new StringWriter();
            ser.Serialize(writer, messageObj);
            string returnMessageString = writer.GetStringBuilder().ToString();
            return returnMessageString;


        }


        /// <summary>
        /// Fills FindObjectsByClass from the "Classview" and "Class" string properties. Any other
        /// valid attribute name is ignored, and a name not in the enum throws.
        /// </summary>
        private string createFindObjectsByClass(JObject parameters)
        {
            Bravilio.BELRAVEL.MappingService.Message.FindObjectsByClass messageObj = new Bravilio.BELRAVEL.MappingService.Message.FindObjectsByClass();
            foreach (var x in parameters.Properties())
            {
                MappingServiceMessageAttributes parameterType = (MappingServiceMessageAttributes)Enum.Parse(typeof(MappingServiceMessageAttributes), x.Name);

                switch (parameterType)
                {
                    // ToString on a JValue string yields the raw text without quotes; a nested
                    // object or array would instead be written as JSON text.
                    case MappingServiceMessageAttributes.Classview:
                        messageObj.Classview = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Class:
                        messageObj.Class = x.Value.ToString();
                        break;
                    default:
                        break;
                }


            }

            // Unset fields stay at their defaults, and XmlSerializer leaves null strings out of
            // the output.
            XmlSerializer ser = new XmlSerializer(typeof(FindObjectsByClass));
            StringWriter writer = new StringWriter();
            ser.Serialize(writer, messageObj);
            string returnMessageString = writer.GetStringBuilder().ToString();
            return returnMessageString;
        }

        /// <summary>
        /// Copies up to five plain string properties (Activity, Application, Class, Usage, Mode)
        /// onto GetApplicationClasses. There are no nested arrays, so the properties may come in
        /// any order.
        /// </summary>
        private string createGetApplicationClasses(JObject parameters)
        {
            Bravilio.BELRAVEL.MappingService.Message.GetApplicationClasses messageObj = new Bravilio.BELRAVEL.MappingService.Message.GetApplicationClasses();
            foreach (var x in parameters.Properties())
            {
                MappingServiceMessageAttributes parameterType = (MappingServiceMessageAttributes)Enum.Parse(typeof(MappingServiceMessageAttributes), x.Name);

                switch (parameterType)
                {
                    // Values of any JSON type are stored as their string form, so a number 5
                    // becomes "5" and true becomes "True".
                    case MappingServiceMessageAttributes.Activity:
                        messageObj.Activity = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Application:
                        messageObj.Application = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Class:
                        messageObj.Class = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Usage:
                        messageObj.Usage = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Mode:
                        messageObj.Mode = x.Value.ToString();
                        break;
                    default:
                        break;
                }


            }

            // The serializer type matches messageObj's type, which is what lets Serialize accept
            // the object.
            XmlSerializer ser = new XmlSerializer(typeof(GetApplicationClasses));
            StringWriter writer = new StringWriter();
            ser.Serialize(writer, messageObj);
            string returnMessageString = writer.GetStringBuilder().ToString();
            return returnMessageString;
        }


        /// <summary>
        /// Builds GetMappableClasses from Activity, Application and Usage strings plus a
        /// SourceClass value that must be a JSON object, which is then turned into a string array.
        /// </summary>
        private string createGetMappableClasses(JObject parameters)
        {
            Bravilio.BELRAVEL.MappingService.Message.GetMappableClasses messageObj = new Bravilio.BELRAVEL.MappingService.Message.GetMappableClasses();
            JObject sourceClass = null;
            foreach (var x in parameters.Properties())
            {
                MappingServiceMessageAttributes parameterType = (MappingServiceMessageAttributes)Enum.Parse(typeof(MappingServiceMessageAttributes), x.Name);

                switch (parameterType)
                {
                    case MappingServiceMessageAttributes.SourceClass:
                        // The cast requires SourceClass to be a JSON object; an array or string
                        // throws InvalidCastException.
                        sourceClass = (JObject)x.Value;
                        break;
                    case MappingServiceMessageAttributes.Activity:
                        messageObj.Activity = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Application:
                        messageObj.Application = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Usage:
                        messageObj.Usage = x.Value.ToString();
                        break;

                    default:
                        break;
                }


            }
            if (sourceClass != null)
            {
                var sourceClassList = new List<string>();
                // The loop runs once per property of the SourceClass object, and item itself is
                // not read inside it. Each pass looks for a property named "SourceClass" on that
                // same object.
                foreach (JToken item in sourceClass.Children())
                {
                    // Because the lookup is on sourceClass rather than item, every pass finds the
                    // same property. For {"SourceClass":{"SourceClass":"X","Other":"Y"}} the list
                    // becomes ["X","X"]. If the inner object has no "SourceClass" key, the next
                    // line throws NullReferenceException.
                    var itemProperties = sourceClass.Children<JProperty>();
                    var matchingProperty = itemProperties.FirstOrDefault(x => x.Name == (MappingServiceMessageAttributes.SourceClass).ToString());
                    var sourceClassListItem = matchingProperty.Value.ToString();
                    sourceClassList.Add(sourceClassListItem);

                }
                // The array length equals the number of properties in the SourceClass object, and
                // an empty object gives a zero-length array.
                var arr = sourceClassList.ToArray();
                messageObj.SourceClass = arr;

            }


            XmlSerializer ser = new XmlSerializer(typeof(GetMappableClasses));
            StringWriter writer = new StringWriter();
            ser.Serialize(writer, messageObj);
            string returnMessageString = writer.GetStringBuilder().ToString();
            return returnMessageString;
        }

        /// <summary>
        /// Copies seven plain string properties (Application, Usage, Mode, CaseId, Activity, Class,
        /// SimName) onto GetMappableObjects and serializes it. No property is required, so an empty
        /// JObject yields a message with every field left unset.
        /// </summary>
        private string createGetMappableObjects(JObject parameters)
        {
            Bravilio.BELRAVEL.MappingService.Message.GetMappableObjects messageObj = new Bravilio.BELRAVEL.MappingService.Message.GetMappableObjects();
            foreach (var x in parameters.Properties())
            {
                MappingServiceMessageAttributes parameterType = (MappingServiceMessageAttributes)Enum.Parse(typeof(MappingServiceMessageAttributes), x.Name);

                switch (parameterType)
                {
                    case MappingServiceMessageAttributes.Application:
                        messageObj.Application = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Usage:
                        messageObj.Usage = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Mode:
                        messageObj.Mode = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.CaseId:
                        messageObj.CaseId = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Activity:
                        messageObj.Activity = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Class:
                        messageObj.Class = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.SimName:
                        messageObj.SimName = x.Value.ToString();
                        break;
                    default:
                        break;
                }


            }

            // Any of the seven fields absent from the JSON keep their default value in the XML.
            XmlSerializer ser = new XmlSerializer(typeof(GetMappableObjects));
            StringWriter writer = new StringWriter();
            ser.Serialize(writer, messageObj);
            string returnMessageString = writer.GetStringBuilder().ToString();
            return returnMessageString;
        }


        /// <summary>
        /// Builds GetZyqadClasses from the same five string properties that the application-classes
        /// builder reads, and serializes it as its own XML type.
        /// </summary>
        private string createGetZyqadClasses(JObject parameters)
        {
            Bravilio.BELRAVEL.MappingService.Message.GetZyqadClasses messageObj = new Bravilio.BELRAVEL.MappingService.Message.GetZyqadClasses();
            foreach (var x in parameters.Properties())
            {
                MappingServiceMessageAttributes parameterType = (MappingServiceMessageAttributes)Enum.Parse(typeof(MappingServiceMessageAttributes), x.Name);

                switch (parameterType)
                {
                    case MappingServiceMessageAttributes.Activity:
                        messageObj.Activity = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Application:
                        messageObj.Application = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Class:
                        messageObj.Class = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Usage:
                        messageObj.Usage = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Mode:
                        messageObj.Mode = x.Value.ToString();
                        break;
                    default:
                        break;
                }


            }

            // Only the root element type differs from the application-classes message; the field
            // handling above is the same.
            XmlSerializer ser = new XmlSerializer(typeof(GetZyqadClasses));
            StringWriter writer = new StringWriter();
            ser.Serialize(writer, messageObj);
            string returnMessageString = writer.GetStringBuilder().ToString();
            return returnMessageString;
        }

        /// <summary>
        /// Builds a ReadView message from Application, Usage, Class, ObjectId and CaseId strings
        /// and an optional "Attribute" array. The array is reduced to a plain list of attribute
        /// names.
        /// </summary>
        private string createReadView(JObject parameters)
        {


            Bravilio.BELRAVEL.MappingService.Message.ReadView messageObj = new Bravilio.BELRAVEL.MappingService.Message.ReadView();
            JArray attributes = null;
            foreach (var x in parameters.Properties())
            {
                MappingServiceMessageAttributes parameterType = (MappingServiceMessageAttributes)Enum.Parse(typeof(MappingServiceMessageAttributes), x.Name);

                switch (parameterType)
                {
                    case MappingServiceMessageAttributes.Application:
                        messageObj.Application = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Usage:
                        messageObj.Usage = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Class:
                        messageObj.Class = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.ObjectId:
                        messageObj.ObjectId = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.CaseId:
                        messageObj.CaseId = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Attribute:
                        // The same "Attribute" key names both the outer array and the key inside
                        // each item, and this cast throws if the outer value is not an array.
                        attributes = (JArray)x.Value;
                        break;
                    default:
                        break;
                }


            }
            if (attributes != null)
            {
                var attributeList = new List<string>();
                // Each array item must be an object with an "Attribute" key. For example,
                // [{"Attribute":"T"},{"Attribute":"P"}] becomes ["T","P"]. An item without the
                // key, or a bare string item, throws NullReferenceException on the next lines.
                foreach (JToken item in attributes.Children())
                {
                    var itemProperties = item.Children<JProperty>();
                    var matchingProperty = itemProperties.FirstOrDefault(x => x.Name == (MappingServiceMessageAttributes.Attribute).ToString());
                    var attribute = matchingProperty.Value.ToString();
                    attributeList.Add(attribute);

                }

                // Order follows the JSON array, and an empty array gives an empty string array
                // rather than null.
                var arr = attributeList.ToArray();
                messageObj.Attribute = arr;

            }
           

            XmlSerializer ser = new XmlSerializer(typeof(ReadView));
            StringWriter writer = new StringWriter();
            ser.Serialize(writer, messageObj);
            string returnMessageString = writer.GetStringBuilder().ToString();
            return returnMessageString;
        }

        /// <summary>
        /// Builds a DatashareTransfer message from Classview, Class, Oid and CaseId strings plus an
        /// "Attribute" array of name/value/type/units objects.
        /// </summary>
        private string createTransferDatashareData(JObject parameters)
        {
            Bravilio.BELRAVEL.MappingService.Message.DatashareTransfer messageObj = new Bravilio.BELRAVEL.MappingService.Message.DatashareTransfer();
            JArray attributes = null;
            foreach (var x in parameters.Properties())
            {
                MappingServiceMessageAttributes parameterType = (MappingServiceMessageAttributes)Enum.Parse(typeof(MappingServiceMessageAttributes), x.Name);

                switch (parameterType)
                {
                    case MappingServiceMessageAttributes.Classview:
                        messageObj.Classview = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Class:
                        messageObj.Class = x.Value.ToString();
                        break;
                    // This is the capitalised Oid member, which is separate from the lowercase oid
                    // read by the parent and port builders; sending "oid" here matches no case and
                    // is ignored.
                    case MappingServiceMessageAttributes.Oid:
                        messageObj.Oid = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.CaseId:
                        messageObj.CaseId = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Attribute:
                        attributes = (JArray)x.Value;
                        break;
                    default:
                        break;
                }


            }
            // Only items that pass the checks below are added, so the resulting array can be
            // shorter than the JSON array.
            if (attributes != null)
            {
                var attributeList = new List<Bravilio.BELRAVEL.MappingService.Message.Attribute>();
                foreach (JToken item in attributes.Children())
                {
                    Bravilio.BELRAVEL.MappingService.Message.Attribute attr = new Bravilio.BELRAVEL.MappingService.Message.Attribute();
                    var itemProperties = item.Children<JProperty>();
                    // The four keys are looked up separately, so their order inside an item does
                    // not matter.
                    var attributeProperty = itemProperties.FirstOrDefault(x => x.Name == (MappingServiceMessageAttributes.Name).ToString());
                    var attributeValueProperty = itemProperties.FirstOrDefault(x => x.Name == (MappingServiceMessageAttributes.Value).ToString());
                    var typeProperty = itemProperties.FirstOrDefault(x => x.Name == (MappingServiceMessageAttributes.Type).ToString());
                    var unitsProperty = itemProperties.FirstOrDefault(x => x.Name == (MappingServiceMessageAttributes.Units).ToString());
                    // Items without a Name, or (next check) without a Value, are dropped without
                    // error. For example, [{"Name":"T","Value":"300","Type":"real"},{"Name":"P"}]
                    // keeps only T.
                    if (attributeProperty != null && attributeProperty.Value != null)
                    {
                        var attribute = attributeProperty.Value.ToString();
                        if (attributeValueProperty != null && attributeValueProperty.Value != null)
                        {
                            var value = attributeValueProperty.Value.ToString();
                            // Type has no null check, so an item with Name and Value but no Type
                            // throws NullReferenceException and the whole message fails.
                            var type = typeProperty.Value.ToString();
                            attr.Name = attribute;
                            attr.Value = value;
                            attr.Type = type;
                            // Units is optional; when it is absent, attr.Units keeps its default
                            // and is not written as a value.
                            if (unitsProperty != null)
                            {

                                var units = unitsProperty.Value.ToString();

                                attr.Units = units;
                            }
                            // A new Attribute is created per item, so dropped items leave no
                            // partial entries in the list.
                            attributeList.Add(attr);
                        }
                    }


                }

                var arr = attributeList.ToArray();
                messageObj.Attribute = arr;

            }


            XmlSerializer ser = new XmlSerializer(typeof(DatashareTransfer));
            StringWriter writer = new StringWriter();
            ser.Serialize(writer, messageObj);
            string returnMessageString = writer.GetStringBuilder().ToString();
            return returnMessageString;
        }

        /// <summary>
        /// Copies ObjectId, Name and AssociatedId strings onto WriteSimulationCase and serializes
        /// it. Every other valid attribute name is ignored.
        /// </summary>
        private string createWriteSimulationCase(JObject parameters)
        {
            Bravilio.BELRAVEL.MappingService.Message.WriteSimulationCase messageObj = new Bravilio.BELRAVEL.MappingService.Message.WriteSimulationCase();
            foreach (var x in parameters.Properties())
            {
                MappingServiceMessageAttributes parameterType = (MappingServiceMessageAttributes)Enum.Parse(typeof(MappingServiceMessageAttributes), x.Name);

                switch (parameterType)
                {
                    case MappingServiceMessageAttributes.ObjectId:
                        messageObj.ObjectId = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Name:
                        messageObj.Name = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.AssociatedId:
                        messageObj.AssociatedId = x.Value.ToString();
                        break;
                   
                    default:
                        break;
                }


            }

            // Properties missing from the JSON stay unset in the XML.
            XmlSerializer ser = new XmlSerializer(typeof(WriteSimulationCase));
            StringWriter writer = new StringWriter();
            ser.Serialize(writer, messageObj);
            string returnMessageString = writer.GetStringBuilder().ToString();
            return returnMessageString;
        }

        /// <summary>
        /// Builds a WriteView message from Application, Usage, Class, ObjectId, CaseId and Flags
        /// strings plus an optional "Attribute" array of name/value/units objects.
        /// </summary>
        private string createWriteView(JObject parameters)
        {
           
            Bravilio.BELRAVEL.MappingService.Message.WriteView messageObj = new Bravilio.BELRAVEL.MappingService.Message.WriteView();
            JArray attributes = null;
            foreach (var x in parameters.Properties())
            {
                MappingServiceMessageAttributes parameterType = (MappingServiceMessageAttributes)Enum.Parse(typeof(MappingServiceMessageAttributes), x.Name);

                switch (parameterType)
                {
                    case MappingServiceMessageAttributes.Application:
                        messageObj.Application = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Usage:
                        messageObj.Usage = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Class:
                        messageObj.Class = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.ObjectId:
                        messageObj.ObjectId = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.CaseId:
                        messageObj.CaseId = x.Value.ToString();
                        break;
                    // Flags is stored as the string form of the JSON value, so a number 3 becomes
                    // "3".
                    case MappingServiceMessageAttributes.Flags:
                        messageObj.Flags = x.Value.ToString();
                        break;
                    case MappingServiceMessageAttributes.Attribute:
                        attributes = (JArray)x.Value;
                        break;
                   
                    default:
                        break;
                }


            }
            if (attributes != null)
            {
                var attributeList = new List<Bravilio.BELRAVEL.MappingService.Message.Attribute>();
                foreach (JToken item in attributes.Children())
                {
                    Bravilio.BELRAVEL.MappingService.Message.Attribute attr = new Bravilio.BELRAVEL.MappingService.Message.Attribute();
                    var itemProperties = item.Children<JProperty>();
                    // Unlike the datashare builder, no Type key is read here, and items are not
                    // filtered.
                    var attributeProperty = itemProperties.FirstOrDefault(x => x.Name == (MappingServiceMessageAttributes.Name).ToString());
                    var attributeValueProperty = itemProperties.FirstOrDefault(x => x.Name == (MappingServiceMessageAttributes.Value).ToString());
                    var unitsProperty = itemProperties.FirstOrDefault(x => x.Name == (MappingServiceMessageAttributes.Units).ToString());


                    // Name and Value are both required on every item; a missing one makes
                    // FirstOrDefault return null and this line throws NullReferenceException.
                    var attribute = attributeProperty.Value.ToString();
                    var value = attributeValueProperty.Value.ToString();
                    attr.Name = attribute;
                    attr.Value = value;
                    // With {"Name":"T","Value":"300","Units":"K"} the attribute gets all three
                    // fields; without "Units" only Name and Value are set.
                    if (unitsProperty != null)
                    {

                        var units = unitsProperty.Value.ToString();

                        attr.Units = units;
                    }
                    attributeList.Add(attr);

                }

                var arr = attributeList.ToArray();
                messageObj.Attribute = arr;

            }


            // Serializes the view and its attribute array to UTF-16-declared XML text, the same
            // way every other builder in the class does.
            XmlSerializer ser = new XmlSerializer(typeof(WriteView));
            StringWriter writer = new StringWriter();
            ser.Serialize(writer, messageObj);
            string returnMessageString = writer.GetStringBuilder().ToString();
            return returnMessageString;
        }

    }
}
