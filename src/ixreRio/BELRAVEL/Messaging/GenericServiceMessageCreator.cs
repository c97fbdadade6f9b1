/*
 * Turns a MessageInformation request into the request text for one operation and stores that text
 * back on the request. ServiceMethod names the operation and Parameters, a JSON object, carries
 * its arguments. createServiceMessage parses ServiceMethod into GenericServiceMessageType and
 * hands Parameters to one builder per operation. Most builders walk the JSON properties, parse
 * each property name into GenericServiceMessageAttributes, copy the values they recognise onto a
 * message object and serialize that object to XML. A few builders return a bare value instead, and
 * one operation returns an empty string. A JSON key that is not an enum name makes Enum.Parse
 * throw, so one stray key aborts the whole message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using Bravilio.BELRAVEL.GenericService.Message;
using Bravilio.ixreRio.BELRAVEL.Messaging.Enums;
using Newtonsoft.Json.Linq;

namespace Bravilio.ixreRio.BELRAVEL.Messaging
{
    /// <summary>
    /// Implements IServiceMessageCreator with no fields, so an instance carries no state and calls
    /// can run in any order. The static builders (createListObjectParts, createListKB and
    /// createListObjects) can also be called without an instance and give the same output as
    /// through the dispatcher.
    /// </summary>
    public class GenericServiceMessageCreator:IServiceMessageCreator
    {
        /// <summary>
        /// Dispatches on the parsed operation name and passes the untouched Parameters object to
        /// the matching builder. Any exception a builder throws, such as an unknown key, a wrongly
        /// shaped value or null Parameters, propagates out of this method. In that case obj.Message
        /// is not updated.
        /// </summary>
        public string createServiceMessage(MessageInformation obj)
        {
            // Enum.Parse matches names case-sensitively. It throws ArgumentException for a name
            // that is not a member and ArgumentNullException when ServiceMethod is null. A numeric
            // string such as "3" also parses, to whatever value it denotes; if no case below
            // matches that value, the result stays empty.
            GenericServiceMessageType serviceType = (GenericServiceMessageType)Enum.Parse(typeof(GenericServiceMessageType), obj.ServiceMethod);
            // Starts as an empty string so that an enum member with no case below yields an empty
            // message rather than null.
            string messageXml = string.Empty;
            switch(serviceType)
            {
                case GenericServiceMessageType.RunMethod:
                    messageXml = createRunMethodMessage(obj.Parameters);
                    break;
                case GenericServiceMessageType.RunRule:
                    messageXml = createRunRuleMessage(obj.Parameters);
                    break;
                case GenericServiceMessageType.ListKB:
                    messageXml = createListKB(obj.Parameters);
                    break;
                // ListAllMethod has no builder of its own and falls through to the ListObjects
                // case. Both operations therefore produce the same ListObjects XML from the same
                // parameters.
                case GenericServiceMessageType.ListAllMethod:
                case GenericServiceMessageType.ListObjects:
                    messageXml = createListObjects(obj.Parameters);
                    break;
                case GenericServiceMessageType.ListActiveHolds:
                    messageXml = createListActiveHolds(obj.Parameters);
                    break;
                case GenericServiceMessageType.ListCases:
                    messageXml = createListCases(obj.Parameters);
                    break;
                case GenericServiceMessageType.GetGoverningCase:
                    messageXml = createGetGoverningCase(obj.Parameters);
                    break;
                case GenericServiceMessageType.CreateCase:
                    messageXml = createCreateCase(obj.Parameters);
                    break;
                case GenericServiceMessageType.SetGoverningCase:
                    messageXml = createSetGoverningCase(obj.Parameters);
                    break;
                case GenericServiceMessageType.DeleteCase:
                    messageXml = createDeleteCase(obj.Parameters);
                    break;
                case GenericServiceMessageType.RenameCase:
                    messageXml = createRenameCase(obj.Parameters);
                    break;
                case GenericServiceMessageType.RemoveObjectCase:
                    messageXml = createRemoveObjectCase(obj.Parameters);
                    break;
                case GenericServiceMessageType.AssignObjectCase:
                    messageXml = createAssignObjectCase(obj.Parameters);
                    break;
                case GenericServiceMessageType.CopyObjectCase:
                    messageXml = createCopyObjectCase(obj.Parameters);
                    break;
                case GenericServiceMessageType.ListClasses:
                    messageXml = createListClasses(obj.Parameters);
                    break;
                case GenericServiceMessageType.CreateObject:
                    messageXml = createCreateObject(obj.Parameters);
                    break;
                case GenericServiceMessageType.CopyObject:
                    messageXml = createCopyObject(obj.Parameters);
                    break;
                case GenericServiceMessageType.CloneObject:
                    messageXml = createCloneObject(obj.Parameters);
                    break;
                case GenericServiceMessageType.DeleteObjects:
                    messageXml = createDeleteObjects(obj.Parameters);
                    break;
                case GenericServiceMessageType.ObjectName:
                    messageXml = createObjectDisplayName(obj.Parameters);
                    break;
                case GenericServiceMessageType.InitializeFormatter:
                    messageXml = createInitializeFormatter(obj.Parameters);
                    break;
                case GenericServiceMessageType.CheckForCopyObjectCase:
                    messageXml = createCheckForCopyObjectCase(obj.Parameters);
                    break;
                // GetComponentGroupings sends no body. Its Parameters are never read, so for this
                // operation they may be empty or null without error.
                case GenericServiceMessageType.GetComponentGroupings:
                    messageXml = string.Empty;
                    break;
                case GenericServiceMessageType.SetComponentGroupings:
                    messageXml = createSetComponentGroupings(obj.Parameters);
                    break;
                case GenericServiceMessageType.EnumerationOptions:
                    messageXml = createEnumerationOptions(obj.Parameters);
                    break;
                case GenericServiceMessageType.ListObjectParts:
                    messageXml = createListObjectParts(obj.Parameters);
                    break;
                case GenericServiceMessageType.SearchObjects:
                    messageXml = createSearchObjects(obj.Parameters);
                    break;
                case GenericServiceMessageType.ObjectClass:
                    messageXml = createObjectClass(obj.Parameters);
                    break;
            }
            // The message is written back onto the request as well as returned, so code that keeps
            // only the MessageInformation still sees it. An empty result is written back in the
            // same way.
            obj.Message = messageXml;
            return messageXml;
        }

        /// <summary>
        /// Builds the ObjectClass request. Only an OID key is copied; any other
        /// GenericServiceMessageAttributes name is accepted and ignored, and a name outside that
        /// enum throws. With no OID key, the OID field keeps its default and is serialized that
        /// way.
        /// </summary>
        public string createObjectClass(JObject parameters)
        {
            string result = string.Empty;
            Bravilio.BELRAVEL.GenericService.Message.ObjectClass genericserviceMessage = new Bravilio.BELRAVEL.GenericService.Message.ObjectClass();
            // Properties() is called on parameters without a null check, so a null Parameters
            // object throws NullReferenceException here before any XML is built.
            foreach (JProperty parameter in parameters.Properties())
            {
                // Every JSON key must be a GenericServiceMessageAttributes name in exact case. For
                // example, "oid" instead of "OID" throws ArgumentException here and no message is
                // returned.
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.OID:
                        // JToken.ToString yields a JSON string's text without quotes and a
                        // number's digits; JSON true becomes "True" and JSON null becomes an empty
                        // string. An object or array yields its formatted JSON text.
                        genericserviceMessage.OID = parameter.Value.ToString();
                        break;
                    default:
                        break;
                }
            }
            // Serializes through a StringWriter, whose encoding is UTF-16, so the XML declaration
            // at the start of the result names utf-16 even though the value travels as a .NET
            // string.
            XmlSerializer serializer = new XmlSerializer(typeof(Bravilio.BELRAVEL.GenericService.Message.ObjectClass));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, genericserviceMessage);
            result = writer.GetStringBuilder().ToString();
            return result;

        }

    /// <summary>
    /// Does no enum parsing and builds no XML. It returns the raw text of the searchText property,
    /// or an empty string when that key is absent. Other keys, valid or not, are simply never
    /// looked at, unlike in the other builders.
    /// </summary>
    private string createSearchObjects(JObject parameters)
    {
      string result = string.Empty;
      // The key is matched by exact, case-sensitive name. "SearchText" would not be found and the
      // result would be empty.
      var searchText = parameters.Properties().FirstOrDefault(p => p.Name == "searchText");
      if(searchText != null)
      {
        result = searchText.Value.ToString();
      }
      return result;
    }
        /// <summary>
        /// Static builder for the ListObjectParts request, copying OID and Attribute as plain
        /// strings. Other enum names are ignored. Both fields are optional: a missing key leaves
        /// its field at its default rather than failing.
        /// </summary>
        public static string createListObjectParts(JObject parameters)
        {
            string result = string.Empty;
            Bravilio.BELRAVEL.GenericService.Message.ListObjectParts genericserviceMessage = new Bravilio.BELRAVEL.GenericService.Message.ListObjectParts();
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.OID:
                        genericserviceMessage.OID = parameter.Value.ToString();
                        break;
                    // Attribute is copied as text. If the JSON supplies an object or array here,
                    // its JSON text becomes the field value.
                    case GenericServiceMessageAttributes.Attribute:
                        genericserviceMessage.Attribute = parameter.Value.ToString();
                        break;
                    default:
                        break;
                }
            }
            XmlSerializer serializer = new XmlSerializer(typeof(Bravilio.BELRAVEL.GenericService.Message.ListObjectParts));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, genericserviceMessage);
            result = writer.GetStringBuilder().ToString();
            return result;
        }

        /// <summary>
        /// Returns the text of the name property directly, with no XML wrapper. An empty string
        /// comes back when name is absent or JSON null. Other enum names are ignored, but a key
        /// outside the enum still throws, unlike createSearchObjects.
        /// </summary>
        private string createEnumerationOptions(JObject parameters)
        {
            string result = string.Empty;
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case (GenericServiceMessageAttributes.name):
                        result = parameter.Value.ToString();
                        break;
                    default:
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a Mapping from up to three arrays. For example,
        /// {"UOComponent":["a","b"],"DisplayComponent":["c"],"Map":[{"UOName":"a","DPName":"c"}]}
        /// gives UOComponent ["a","b"], DisplayComponent ["c"] and one Map entry pairing a with c.
        /// Any of the three keys may be omitted, in which case that field is left unset rather than
        /// set to an empty array.
        /// </summary>
        private string createSetComponentGroupings(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.Mapping genericserviceMessage = new Bravilio.BELRAVEL.GenericService.Message.Mapping();
            JArray uoComponents = null;
            JArray displayComponents = null;
            JArray maps = null;
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.UOComponent:
                        // The (JArray) cast throws InvalidCastException when the value is a
                        // string, number, object or JSON null, because none of those is a JArray.
                        // The same rule holds for the two cases below.
                        uoComponents = (JArray)parameter.Value;
                        break;
                    case GenericServiceMessageAttributes.DisplayComponent:
                        displayComponents = (JArray)parameter.Value;
                        break;
                    case GenericServiceMessageAttributes.Map:
                        maps = (JArray)parameter.Value;
                        break;
                    default:
                        break;
                }
            }
            // The arrays are only collected inside the loop and converted afterwards, so the order
            // of keys in the JSON does not affect the result.
            if (uoComponents != null)
            {
                List<string> ucs = new List<string>();
                var children = uoComponents.Children();
                foreach (var child in children)
                {
                    // Each element's ToString is stored as is. A string element yields its text,
                    // while a nested object or array would be stored as its JSON text.
                    ucs.Add(child.ToString());
                }
                string[] overrides = ucs.ToArray();
                genericserviceMessage.UOComponent = overrides;
            }
            if (displayComponents != null)
            {
                List<string> dcs = new List<string>();
                var children = displayComponents.Children();
                foreach (var child in children)
                {
                    dcs.Add(child.ToString());
                }
                string[] overrides = dcs.ToArray();
                genericserviceMessage.DisplayComponent = overrides;
            }
            if (maps != null)
            {
                List<Bravilio.BELRAVEL.GenericService.Message.Map> maplist = new List<Bravilio.BELRAVEL.GenericService.Message.Map>();
                // Each Map element is expected to be an object. A bare string element has no
                // properties, so both lookups below return null.
                foreach (JToken map in maps)
                {
                    Bravilio.BELRAVEL.GenericService.Message.Map o = new Bravilio.BELRAVEL.GenericService.Message.Map();
                    var children = map.Children<JProperty>();
                    // Both lookups return null when their key is missing, and the Value access
                    // below then throws NullReferenceException. Every Map entry must therefore
                    // carry both UOName and DPName. Extra keys inside an entry are ignored, since
                    // no enum parse happens at this level.
                    var uoName = children.FirstOrDefault(x => x.Name == GenericServiceMessageAttributes.UOName.ToString());
                    var dpName = children.FirstOrDefault(x => x.Name == GenericServiceMessageAttributes.DPName.ToString());
                    var uoNameValue = uoName.Value.ToString();
                    var dpNameValue = dpName.Value.ToString();
                    o.UOName = uoNameValue;
                    o.DPName = dpNameValue;
                    maplist.Add(o);
                }
                // An empty Map array in the JSON yields an empty Map array on the message, not a
                // null field.
                Map[] mapOverrides = maplist.ToArray();
                genericserviceMessage.Map = mapOverrides;
            }
            XmlSerializer serializer = new XmlSerializer(typeof(Bravilio.BELRAVEL.GenericService.Message.Mapping));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, genericserviceMessage);
            string result = writer.GetStringBuilder().ToString();
            return result;
        }

        /// <summary>
        /// Never reads parameters. Every call serializes the same empty InitializeFormatter, and
        /// null parameters do not throw.
        /// </summary>
        private string createInitializeFormatter(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.InitializeFormatter genericserviceMessage = new Bravilio.BELRAVEL.GenericService.Message.InitializeFormatter();
            XmlSerializer serializer = new XmlSerializer(typeof(Bravilio.BELRAVEL.GenericService.Message.InitializeFormatter));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, genericserviceMessage);
            string result = writer.GetStringBuilder().ToString();
            return result;
        }

        /// <summary>
        /// Builds the CheckForCopyObjectCase request from MultipleOIDs, FromCaseName and
        /// ToCaseName. It carries the same keys as createCopyObjectCase minus ObjectId: an ObjectId
        /// key is accepted but ignored here.
        /// </summary>
        private string createCheckForCopyObjectCase(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.CheckForCopyObjectCase genericserviceMessage = new Bravilio.BELRAVEL.GenericService.Message.CheckForCopyObjectCase();
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.MultipleOIDs:
                        // MultipleOIDs is taken as one string. If the JSON supplies an array
                        // instead, its formatted JSON text, brackets included, becomes the value.
                        genericserviceMessage.MultipleOIDs = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.FromCaseName:
                        genericserviceMessage.FromCaseName = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.ToCaseName:
                        genericserviceMessage.ToCaseName = parameter.Value.ToString();
                        break;
                    default:
                        break;
                }
            }
            XmlSerializer serializer = new XmlSerializer(typeof(Bravilio.BELRAVEL.GenericService.Message.CheckForCopyObjectCase));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, genericserviceMessage);
            string result = writer.GetStringBuilder().ToString();
            return result;
        }

        /// <summary>
        /// Builds the CopyObjectCase request. The JSON key ObjectId fills the differently cased
        /// ObjectID field; MultipleOIDs, FromCaseName and ToCaseName are copied as text. No check
        /// is made that the two case names differ or are present.
        /// </summary>
        private string createCopyObjectCase(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.CopyObjectCase genericserviceMessage = new Bravilio.BELRAVEL.GenericService.Message.CopyObjectCase();
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.ObjectId:
                        genericserviceMessage.ObjectID = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.MultipleOIDs:
                        genericserviceMessage.MultipleOIDs = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.FromCaseName:
                        genericserviceMessage.FromCaseName = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.ToCaseName:
                        genericserviceMessage.ToCaseName = parameter.Value.ToString();
                        break;
                    default:
                        break;
                }
            }
            XmlSerializer serializer = new XmlSerializer(typeof(Bravilio.BELRAVEL.GenericService.Message.CopyObjectCase));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, genericserviceMessage);
            string result = writer.GetStringBuilder().ToString();
            return result;
        }

        /// <summary>
        /// Builds AssignObjectCase from CaseName and ObjectId, the latter stored in ObjectID. Keys
        /// may be omitted; the matching field then stays at its default.
        /// </summary>
        private string createAssignObjectCase(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.AssignObjectCase genericserviceMessage = new Bravilio.BELRAVEL.GenericService.Message.AssignObjectCase();
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.CaseName:
                        genericserviceMessage.CaseName = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.ObjectId:
                        genericserviceMessage.ObjectID = parameter.Value.ToString();
                        break;
                    default:
                        break;
                }
            }
            XmlSerializer serializer = new XmlSerializer(typeof(Bravilio.BELRAVEL.GenericService.Message.AssignObjectCase));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, genericserviceMessage);
            string result = writer.GetStringBuilder().ToString();
            return result;
        }

        /// <summary>
        /// Reads the same two keys as createAssignObjectCase and differs only in the message type
        /// it serializes.
        /// </summary>
        private string createRemoveObjectCase(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.RemoveObjectCase genericserviceMessage = new Bravilio.BELRAVEL.GenericService.Message.RemoveObjectCase();
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.CaseName:
                        genericserviceMessage.CaseName = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.ObjectId:
                        genericserviceMessage.ObjectID = parameter.Value.ToString();
                        break;
                    default:
                        break;
                }
            }
            XmlSerializer serializer = new XmlSerializer(typeof(Bravilio.BELRAVEL.GenericService.Message.RemoveObjectCase));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, genericserviceMessage);
            string result = writer.GetStringBuilder().ToString();
            return result;
        }

        /// <summary>
        /// Builds RenameCase from CaseNameOld and CaseNameNew. Empty or identical names pass
        /// through unchecked.
        /// </summary>
        private string createRenameCase(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.RenameCase genericserviceMessage = new Bravilio.BELRAVEL.GenericService.Message.RenameCase();
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.CaseNameNew:
                        genericserviceMessage.CaseNameNew = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.CaseNameOld:
                        genericserviceMessage.CaseNameOld = parameter.Value.ToString();
                        break;
                    default:
                        break;
                }
            }
            XmlSerializer serializer = new XmlSerializer(typeof(Bravilio.BELRAVEL.GenericService.Message.RenameCase));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, genericserviceMessage);
            string result = writer.GetStringBuilder().ToString();
            return result;
        }

        /// <summary>
        /// Builds DeleteCase from CaseName alone. If CaseName is absent, the message is still
        /// produced with the field at its default.
        /// </summary>
        private string createDeleteCase(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.DeleteCase genericserviceMessage = new Bravilio.BELRAVEL.GenericService.Message.DeleteCase();
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.CaseName:
                        genericserviceMessage.CaseName = parameter.Value.ToString();
                        break;
                    default:
                        break;
                }
            }
            XmlSerializer serializer = new XmlSerializer(typeof(Bravilio.BELRAVEL.GenericService.Message.DeleteCase));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, genericserviceMessage);
            string result = writer.GetStringBuilder().ToString();
            return result;
        }

        /// <summary>
        /// Builds SetGoverningCase. Unlike createCreateCase, it filters CaseName and Global before
        /// copying them and expects OIDs as a flat array of values.
        /// </summary>
        private string createSetGoverningCase(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.SetGoverningCase genericserviceMessage = new Bravilio.BELRAVEL.GenericService.Message.SetGoverningCase();
            JArray oids = null;
            foreach(JProperty propObj in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), propObj.Name);
                switch(attribute)
                {
                    case GenericServiceMessageAttributes.CaseName:
                        string caseName = propObj.Value.ToString();
                        // An empty or JSON-null CaseName leaves the field unset instead of sending
                        // an empty name.
                        if(!string.IsNullOrEmpty(caseName))
                        {
                            genericserviceMessage.CaseName = caseName;
                        }
                        break;
                    case GenericServiceMessageAttributes.Global:
                        string global = propObj.Value.ToString();
                        // Only the exact text "1" is kept. A JSON number 1 or the string "1"
                        // passes, while 0, "0", "true" or true (which becomes "True") leave Global
                        // unset.
                        if (global == "1")
                        {
                            genericserviceMessage.Global = global;
                        }
                        break;
                    case GenericServiceMessageAttributes.OIDs:
                        // OIDs here is an array of plain values such as ["a","b"], unlike
                        // createCreateCase, where each element is an object with an OID key. The
                        // cast throws InvalidCastException for a non-array value.
                        oids = (JArray)propObj.Value;
                        break;
                    default:
                        break;
                }
            }
            if(oids != null)
            {
                List<string> o = new List<string>();
                var children = oids.Children();
                foreach (var child in children)
                {
                    // The as cast yields null for an element that is an object or array, and Value
                    // is null for a JSON null element. Either case makes this line throw
                    // NullReferenceException. A number element such as 42 becomes "42".
                    o.Add((child as JValue).Value.ToString());
                }
                // Element order is kept, so the OID array mirrors the JSON array. An empty JSON
                // array yields an empty OID array.
                genericserviceMessage.OID = o.ToArray();
            }
            XmlSerializer serializer = new XmlSerializer(typeof(Bravilio.BELRAVEL.GenericService.Message.SetGoverningCase));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, genericserviceMessage);
            string result = writer.GetStringBuilder().ToString();
            return result;
        }

        /// <summary>
        /// Builds CreateCase. CaseName and Global are copied without the filtering
        /// createSetGoverningCase applies, so an empty name or a Global of "0" is sent as given.
        /// </summary>
        private string createCreateCase(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.CreateCase genericserviceMessage = new Bravilio.BELRAVEL.GenericService.Message.CreateCase();
            JArray oids = null;
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.CaseName:
                        genericserviceMessage.CaseName = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.Global:
                        genericserviceMessage.Global = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.OIDs:
                        oids = (JArray)parameter.Value;
                        break;
                    default:
                        break;
                }
            }
            if (oids != null)
            {
                List<string> o = new List<string>();
                var children = oids.Children();
                foreach (var child in children)
                {
                    // Each element must be an object such as {"OID":"x"}. A missing OID key, or a
                    // bare string element that has no properties, leaves oid null, and the next
                    // line throws NullReferenceException.
                    var properties = child.Children<JProperty>();
                    var oid = properties.FirstOrDefault(x => x.Name == GenericServiceMessageAttributes.OID.ToString());
                    var oidvalue = oid.Value.ToString();
                    o.Add(oidvalue);
                }
                genericserviceMessage.OID = o.ToArray();
            }
            XmlSerializer serializer = new XmlSerializer(typeof(Bravilio.BELRAVEL.GenericService.Message.CreateCase));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, genericserviceMessage);
            string result = writer.GetStringBuilder().ToString();
            return result;
        }

        /// <summary>
        /// Builds GetGoverningCase from a single OID key. Other enum names are ignored.
        /// </summary>
        private string createGetGoverningCase(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.GetGoverningCase genericserviceMessage = new Bravilio.BELRAVEL.GenericService.Message.GetGoverningCase();
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.OID:
                        string oidValue = parameter.Value.ToString();
                        // An empty or JSON-null OID is replaced by the literal "NeedUpdated", so a
                        // present OID key never produces an empty field. When the key is absent,
                        // the field keeps its default instead.
                        if(string.IsNullOrEmpty(oidValue))
                        {
                            oidValue = "NeedUpdated"; 
                        }
                        genericserviceMessage.OID = oidValue;
                        break;
                    default:
                        break;
                }
            }
            XmlSerializer serializer = new XmlSerializer(typeof(Bravilio.BELRAVEL.GenericService.Message.GetGoverningCase));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, genericserviceMessage);
            string result = writer.GetStringBuilder().ToString();
            return result;
        }

        /// <summary>
        /// Besides createInitializeFormatter, this is the only builder that accepts null
        /// parameters. With null, or with no matching keys, the message is serialized with neither
        /// HoldName nor HoldReason set.
        /// </summary>
        private string createListActiveHolds(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.ListActiveHolds genericserviceMessage = new Bravilio.BELRAVEL.GenericService.Message.ListActiveHolds();
            if (parameters != null && parameters.Properties() != null)
            {

                foreach (JProperty parameter in parameters.Properties())
                {
                    GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                    switch (attribute)
                    {
                        // HoldName and HoldReason are copied as text with no emptiness check, so
                        // an empty string is sent as an empty value.
                        case GenericServiceMessageAttributes.HoldName:
                            genericserviceMessage.HoldName = parameter.Value.ToString();
                            break;
                        case GenericServiceMessageAttributes.HoldReason:
                            genericserviceMessage.HoldReason = parameter.Value.ToString();
                            break;
                        default:
                            break;
                    }
                }
            }
            XmlSerializer serializer = new XmlSerializer(typeof(Bravilio.BELRAVEL.GenericService.Message.ListActiveHolds));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, genericserviceMessage);
            string result = writer.GetStringBuilder().ToString();
            return result;
        }

        /// <summary>
        /// Builds ListCases. RestrictedCases is copied as text, while ObjectId arrives as a nested
        /// object whose inner value becomes a one-element array.
        /// </summary>
        private string createListCases(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.ListCases genericserviceMessage = new Bravilio.BELRAVEL.GenericService.Message.ListCases();
            JObject oids = null;
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.RestrictedCases:
                        genericserviceMessage.RestrictedCases = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.ObjectId:
                        // ObjectId must be a JSON object, not a string; any other value makes this
                        // cast throw InvalidCastException. The expected shape is
                        // {"ObjectId":{"ObjectId":"x"}}, one level deeper than the key name
                        // suggests.
                        oids = (JObject)parameter.Value;
                        break;
                    default:
                        break;
                }
            }
            if (oids != null)
            {
                List<string> o = new List<string>();
                var children = oids.Children<JProperty>();
                // Only the inner ObjectId is read, so the array sent always has exactly one
                // element, for example ["x"]. A missing inner key makes the next line throw
                // NullReferenceException.
                var oidValue = children.FirstOrDefault(x => x.Name == GenericServiceMessageAttributes.ObjectId.ToString());
                var oidString = oidValue.Value.ToString();
                o.Add(oidString);
                genericserviceMessage.ObjectId = o.ToArray();
            }
            XmlSerializer serializer = new XmlSerializer(typeof(Bravilio.BELRAVEL.GenericService.Message.ListCases));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, genericserviceMessage);
            string result = writer.GetStringBuilder().ToString();
            return result;
        }
        /// <summary>
        /// Static builder for ListKB that copies ExcludeDrawingItems and OID as text. A JSON true
        /// for ExcludeDrawingItems is sent as "True".
        /// </summary>
        public static string createListKB(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.ListKB genericserviceMessage = new Bravilio.BELRAVEL.GenericService.Message.ListKB();
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.ExcludeDrawingItems:
                        genericserviceMessage.ExcludeDrawingItems = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.OID:
                        genericserviceMessage.OID = parameter.Value.ToString();
                        break;
                    default:
                        break;
                }
            }
            XmlSerializer serializer = new XmlSerializer(typeof(Bravilio.BELRAVEL.GenericService.Message.ListKB));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, genericserviceMessage);
            string result = writer.GetStringBuilder().ToString();
            return result;
        }
        /// <summary>
        /// Static builder for ListObjects, also reached through the ListAllMethod case. Its five
        /// filter and mode keys are copied as text, and absent keys leave their fields at their
        /// defaults.
        /// </summary>
        public static string createListObjects(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.ListObjects genericserviceMessage = new Bravilio.BELRAVEL.GenericService.Message.ListObjects();
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.FilterClass:
                        genericserviceMessage.FilterClass = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.FilterView:
                        genericserviceMessage.FilterView = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.FilterRule:
                        genericserviceMessage.FilterRule = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.Parentless:
                        genericserviceMessage.Parentless = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.ReadWriteMode:
                        genericserviceMessage.ReadWriteMode = parameter.Value.ToString();
                        break;
                    default:
                        break;
                }
            }
            XmlSerializer serializer = new XmlSerializer(typeof(Bravilio.BELRAVEL.GenericService.Message.ListObjects));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, genericserviceMessage);
            string result = writer.GetStringBuilder().ToString();
            return result;
        }
        /// <summary>
        /// Builds a KBDescriptor from name, CaseID, ActiveDocOid and two optional nested objects.
        /// For example,
        /// {"name":"R","UserParameters":{"value":"p","vt":"t"},"ScriptUIResults":{"Inputs":[{"id":"a","value":"x","vt":"t"}]}}
        /// yields name R, one Variant (p, t) and one Datum (a, x, t). An OID key is accepted but
        /// ignored here, unlike in createRunMethodMessage.
        /// </summary>
        private string createRunRuleMessage(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.KBDescriptor genericscriptMessage = new Bravilio.BELRAVEL.GenericService.Message.KBDescriptor();
            JObject userParameters = null;
            JObject scriptUIResults = null;
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.name:
                        genericscriptMessage.name = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.CaseID:
                        genericscriptMessage.CaseID = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.ActiveDocOid:
                        genericscriptMessage.ActiveDocOid = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.UserParameters:
                        // UserParameters must be a JSON object, and ScriptUIResults below
                        // likewise. An array, string or JSON null makes the cast throw
                        // InvalidCastException.
                        userParameters = (JObject)parameter.Value;
                        break;
                    case GenericServiceMessageAttributes.ScriptUIResults:
                        scriptUIResults = (JObject)parameter.Value;
                        break;
                    default:
                        break;
                }
            }
            // Builds a single Variant from the value and vt keys. Other keys inside UserParameters
            // are ignored, and a missing value or vt key throws NullReferenceException at the
            // ToString calls below.
            if (userParameters != null)
            {
                Bravilio.BELRAVEL.GenericService.Message.Variant o = new Bravilio.BELRAVEL.GenericService.Message.Variant();
                IEnumerable<JProperty> children = userParameters.Children<JProperty>();
                var value = children.FirstOrDefault(x => x.Name == GenericServiceMessageAttributes.value.ToString());
                var vt = children.FirstOrDefault(x => x.Name == GenericServiceMessageAttributes.vt.ToString());
                string valueValue = value.Value.ToString();
                string valuevt = vt.Value.ToString();
                


                o.value = valueValue;
                o.vt = valuevt;

                Bravilio.BELRAVEL.GenericService.Message.UserParameters overallUserParameters = new Bravilio.BELRAVEL.GenericService.Message.UserParameters();
                overallUserParameters.Variant = o;
                genericscriptMessage.UserParameters = overallUserParameters;
                
            }


            if (scriptUIResults != null)
            {
                Bravilio.BELRAVEL.GenericService.Message.Inputs genericInputs = new Bravilio.BELRAVEL.GenericService.Message.Inputs();
                IEnumerable<JProperty> children = scriptUIResults.Children<JProperty>();
                // A ScriptUIResults object without an Inputs key leaves inputs null, so reading
                // its Value below throws NullReferenceException. Inputs must also be a JSON array
                // to pass the cast.
                var inputs = children.FirstOrDefault(x => x.Name == GenericServiceMessageAttributes.Inputs.ToString());

                JArray inputroot = (JArray)inputs.Value;
                if (inputroot != null)
                {
                    List<Bravilio.BELRAVEL.GenericService.Message.Datum> list = new List<Bravilio.BELRAVEL.GenericService.Message.Datum>();
                    // Every input element needs value, vt and id keys; a missing one throws
                    // NullReferenceException at its ToString. The elements keep their JSON order
                    // in the Datum array.
                    foreach (JToken childInput in inputroot.Children())
                    {
                        Bravilio.BELRAVEL.GenericService.Message.Datum o = new Bravilio.BELRAVEL.GenericService.Message.Datum();
                        IEnumerable<JProperty> childInputs = childInput.Children<JProperty>();
                        var value = childInputs.FirstOrDefault(x => x.Name == GenericServiceMessageAttributes.value.ToString());
                        var vt = childInputs.FirstOrDefault(x => x.Name == GenericServiceMessageAttributes.vt.ToString());
                        var id = childInputs.FirstOrDefault(x => x.Name == GenericServiceMessageAttributes.id.ToString());
                        string valuevalue = value.Value.ToString();
                        string valuevt = vt.Value.ToString();
                        string valueid = id.Value.ToString();


                        o.value = valuevalue;
                        o.vt = valuevt;
                        o.id = valueid;
                        list.Add(o);
                    }
                    genericInputs.Datum = list.ToArray();

                }
                Bravilio.BELRAVEL.GenericService.Message.ScriptUIResults overallScriptUIResults = new Bravilio.BELRAVEL.GenericService.Message.ScriptUIResults();
                // Only the Datum array is attached. The Inputs object serves as a holder while the
                // list is built and is not itself placed on the message.
                overallScriptUIResults.Inputs = genericInputs.Datum;
                genericscriptMessage.ScriptUIResults = overallScriptUIResults;

            }

            XmlSerializer serializer = new XmlSerializer(typeof(Bravilio.BELRAVEL.GenericService.Message.KBDescriptor));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, genericscriptMessage);
            string result = writer.GetStringBuilder().ToString();
            return result;
        }
        /// <summary>
        /// Mirrors createRunRuleMessage key for key, including the UserParameters and
        /// ScriptUIResults handling, but also accepts an OID key. Changes to the shared handling
        /// must be made in both methods for the two messages to stay alike.
        /// </summary>
        private string createRunMethodMessage(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.KBDescriptor genericscriptMessage = new Bravilio.BELRAVEL.GenericService.Message.KBDescriptor();
            JObject userParameters = null;
            JObject scriptUIResults = null;
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.name:
                        genericscriptMessage.name = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.CaseID:
                        genericscriptMessage.CaseID = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.ActiveDocOid:
                        genericscriptMessage.ActiveDocOid = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.OID:
                        // The JSON key is OID but the target is the lowercase oid field of
                        // KBDescriptor. createRunRuleMessage has no such case and ignores OID.
                        genericscriptMessage.oid = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.UserParameters:
                        userParameters = (JObject)parameter.Value;
                        break;
                    case GenericServiceMessageAttributes.ScriptUIResults:
                        scriptUIResults = (JObject)parameter.Value;
                        break;
                    default:
                        break;
                }
            }
            if (userParameters != null)
            {
                Bravilio.BELRAVEL.GenericService.Message.Variant o = new Bravilio.BELRAVEL.GenericService.Message.Variant();
                IEnumerable<JProperty> children = userParameters.Children<JProperty>();
                var value = children.FirstOrDefault(x => x.Name == GenericServiceMessageAttributes.value.ToString());
                var vt = children.FirstOrDefault(x => x.Name == GenericServiceMessageAttributes.vt.ToString());
                string valueValue = value.Value.ToString();
                string valuevt = vt.Value.ToString();



                o.value = valueValue;
                o.vt = valuevt;

                Bravilio.BELRAVEL.GenericService.Message.UserParameters overallUserParameters = new Bravilio.BELRAVEL.GenericService.Message.UserParameters();
                overallUserParameters.Variant = o;
                genericscriptMessage.UserParameters = overallUserParameters;

            }
            if (scriptUIResults != null)
            {
                Bravilio.BELRAVEL.GenericService.Message.Inputs genericInputs = new Bravilio.BELRAVEL.GenericService.Message.Inputs();
                IEnumerable<JProperty> children = scriptUIResults.Children<JProperty>();
                var inputs = children.FirstOrDefault(x => x.Name == GenericServiceMessageAttributes.Inputs.ToString());

                // Same rule as in createRunRuleMessage: Inputs must exist and be a JSON array, or
                // this line throws.
                JArray inputroot = (JArray)inputs.Value;
                if (inputroot != null)
                {
                    List<Bravilio.BELRAVEL.GenericService.Message.Datum> list = new List<Bravilio.BELRAVEL.GenericService.Message.Datum>();
                    foreach (JToken childInput in inputroot.Children())
                    {
                        Bravilio.BELRAVEL.GenericService.Message.Datum o = new Bravilio.BELRAVEL.GenericService.Message.Datum();
                        IEnumerable<JProperty> childInputs = childInput.Children<JProperty>();
                        var value = childInputs.FirstOrDefault(x => x.Name == GenericServiceMessageAttributes.value.ToString());
                        var vt = childInputs.FirstOrDefault(x => x.Name == GenericServiceMessageAttributes.vt.ToString());
                        var id = childInputs.FirstOrDefault(x => x.Name == GenericServiceMessageAttributes.id.ToString());
                        string valuevalue = value.Value.ToString();
                        string valuevt = vt.Value.ToString();
                        string valueid = id.Value.ToString();


                        o.value = valuevalue;
                        o.vt = valuevt;
                        o.id = valueid;
                        list.Add(o);
                    }
                    genericInputs.Datum = list.ToArray();

                }
                Bravilio.BELRAVEL.GenericService.Message.ScriptUIResults overallScriptUIResults = new Bravilio.BELRAVEL.GenericService.Message.ScriptUIResults();
                overallScriptUIResults.Inputs = genericInputs.Datum;
                genericscriptMessage.ScriptUIResults = overallScriptUIResults;

            }

            XmlSerializer serializer = new XmlSerializer(typeof(Bravilio.BELRAVEL.GenericService.Message.KBDescriptor));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, genericscriptMessage);
            string result = writer.GetStringBuilder().ToString();
            return result;
        }

        /// <summary>
        /// Builds CreateObject and returns it through the ToXml&lt;T&gt; extension rather than the
        /// inline XmlSerializer steps used by the builders above. The builders from here down all
        /// use that extension.
        /// </summary>
        private string createCreateObject(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.CreateObject result = new Bravilio.BELRAVEL.GenericService.Message.CreateObject();
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.ClassName:
                        // The JSON key is ClassName, while the message field it fills is Class.
                        result.Class = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.KnownName:
                        result.KnownName = parameter.Value.ToString();
                        break;
                    default:
                        break;
                }
            }
            return result.ToXml<Bravilio.BELRAVEL.GenericService.Message.CreateObject>();
        }

        /// <summary>
        /// Builds CopyObject from a single OID string. Any other enum name is ignored.
        /// </summary>
        private string createCopyObject(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.CopyObject result = new Bravilio.BELRAVEL.GenericService.Message.CopyObject();
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.OID:
                        result.OID = parameter.Value.ToString();
                        break;
                    default:
                        break;
                }
            }
            return result.ToXml<Bravilio.BELRAVEL.GenericService.Message.CopyObject>();
        }

        /// <summary>
        /// Has the same shape as createCopyObject and differs only in the message type it
        /// serializes, CloneObject.
        /// </summary>
        private string createCloneObject(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.CloneObject result = new Bravilio.BELRAVEL.GenericService.Message.CloneObject();
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.OID:
                        result.OID = parameter.Value.ToString();
                        break;
                    default:
                        break;
                }
            }
            return result.ToXml<Bravilio.BELRAVEL.GenericService.Message.CloneObject>();
        }

        /// <summary>
        /// Builds DeleteObjects, where the OID key carries an array of object ids rather than one
        /// string. Without an OID key, the Object field stays at its default.
        /// </summary>
        private string createDeleteObjects(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.DeleteObjects result = new Bravilio.BELRAVEL.GenericService.Message.DeleteObjects();
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.OID:
                        // OID must be a JSON array here, unlike the single string it is in the
                        // other builders. A string value makes this cast throw
                        // InvalidCastException.
                        JArray selectedOIDs = (JArray)parameter.Value;
                        List<Bravilio.BELRAVEL.GenericService.Message.Object> list = new List<Bravilio.BELRAVEL.GenericService.Message.Object>();
                        foreach (JToken selectedOID in selectedOIDs.Children())
                        {
                            Bravilio.BELRAVEL.GenericService.Message.Object o = new Bravilio.BELRAVEL.GenericService.Message.Object();
                            // Each element's ToString becomes the OID, so ["a","b"] gives two
                            // Object entries with OIDs a and b. An empty array gives an empty
                            // Object array.
                            o.OID = selectedOID.ToString();
                            list.Add(o);
                        }
                        Bravilio.BELRAVEL.GenericService.Message.Object[] objects = list.ToArray();
                        result.Object = objects;
                        break;
                    default:
                        break;
                }
            }
            return result.ToXml<Bravilio.BELRAVEL.GenericService.Message.DeleteObjects>();
        }

        /// <summary>
        /// Builds ListClasses from ClassView and BaseClass, both copied as text and both optional.
        /// </summary>
        private string createListClasses(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.ListClasses result = new Bravilio.BELRAVEL.GenericService.Message.ListClasses();
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.ClassView:
                        result.ClassView = parameter.Value.ToString();
                        break;
                    case GenericServiceMessageAttributes.BaseClass:
                        result.BaseClass = parameter.Value.ToString();
                        break;
                    default:
                        break;
                }
            }
            return result.ToXml<Bravilio.BELRAVEL.GenericService.Message.ListClasses>();
        }

        /// <summary>
        /// Serves the ObjectName operation despite its different method name. It copies OID onto an
        /// ObjectName message.
        /// </summary>
        private string createObjectDisplayName(JObject parameters)
        {
            Bravilio.BELRAVEL.GenericService.Message.ObjectName result = new Bravilio.BELRAVEL.GenericService.Message.ObjectName();
            foreach (JProperty parameter in parameters.Properties())
            {
                GenericServiceMessageAttributes attribute = (GenericServiceMessageAttributes)Enum.Parse(typeof(GenericServiceMessageAttributes), parameter.Name);
                switch (attribute)
                {
                    case GenericServiceMessageAttributes.OID:
                        result.OID = parameter.Value.ToString();
                        break;
                    default:
                        break;
                }
            }
            return result.ToXml<Bravilio.BELRAVEL.GenericService.Message.ObjectName>();
        }
    }


}
