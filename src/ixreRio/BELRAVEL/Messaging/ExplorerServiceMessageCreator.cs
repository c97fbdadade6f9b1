/*
 * Turns a MessageInformation request into an XML string for the explorer service. The request's
 * ServiceMethod names an ExplorerServiceMessageType and its Parameters is a JSON object.
 * createServiceMessage parses the method name, hands Parameters to one builder, stores the result
 * in obj.Message and returns it. Most builders walk the JSON properties, parse each property name
 * as an ExplorerServiceMessageAttributes member, copy the values they recognise onto a message
 * object, and serialize that object with XmlSerializer. Attribute reads also write back into the
 * MessageInformation, and a RenameFolder request leaves ServiceMethod changed to
 * SetObjectAttributes. Several builders are public static, so other code can build these messages
 * without an instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Bravilio.BELRAVEL.ExplorerService.Message;
using Bravilio.ixreRio.BELRAVEL.Messaging.Enums;
using Column = Bravilio.BELRAVEL.ExplorerService.Message.Column;
using Attribute = Bravilio.BELRAVEL.ExplorerService.Message.Attribute;
using Boolean = Bravilio.BELRAVEL.ExplorerService.Message.Boolean;
using EnumValue = Bravilio.BELRAVEL.ExplorerService.Message.Enum;
using Object = Bravilio.BELRAVEL.ExplorerService.Message.Object;
using String = Bravilio.BELRAVEL.ExplorerService.Message.String;
using Newtonsoft.Json.Linq;
using Enum = System.Enum;
using Date = Bravilio.BELRAVEL.ExplorerService.Message.Date;
using Integer = Bravilio.BELRAVEL.ExplorerService.Message.Integer;
using Real = Bravilio.BELRAVEL.ExplorerService.Message.Real;
using Case = Bravilio.BELRAVEL.ExplorerService.Message.Case;

namespace Bravilio.ixreRio.BELRAVEL.Messaging
{
    /// <summary>
    /// Implements IServiceMessageCreator and holds no state besides one constant field. Within this
    /// class, the private builders are called only from createServiceMessage, while the static ones
    /// can also be called directly.
    /// </summary>
    public class ExplorerServiceMessageCreator : IServiceMessageCreator
    {
        /// <summary>
        /// Holds string.Empty. The dispatcher starts from it and falls back to it for request types
        /// that build no body, so callers get an empty string rather than null for those.
        /// </summary>
        public readonly string EMPTY_STRING = string.Empty;

        /// <summary>
        /// Needs no setup, because every builder creates its own message object and serializer on
        /// each call.
        /// </summary>
        public ExplorerServiceMessageCreator()
        {
        }

        /// <summary>
        /// Parses obj.ServiceMethod, builds the matching body, and both stores it in obj.Message
        /// and returns it, so the caller may use either. A name that is not an
        /// ExplorerServiceMessageType member makes Enum.Parse throw ArgumentException before
        /// anything is written. The match is case-sensitive.
        /// </summary>
        public string createServiceMessage( MessageInformation obj )
        {
            var _serviceMethod = (ExplorerServiceMessageType) Enum.Parse(
                typeof (ExplorerServiceMessageType), obj.ServiceMethod );

            // Stays empty for any parsed type that no case below handles, and for the three
            // explicit no-body cases.
            var messageToSend = EMPTY_STRING;

           

            switch ( _serviceMethod )
            {
                case ExplorerServiceMessageType.AddFolderContent:
                    messageToSend = this.createAddFolderContentMessage( obj.Parameters );
                    break;
                case ExplorerServiceMessageType.AddFolderOriginalContent:
                    messageToSend = this.createAddFolderOriginalContentMessage( obj.Parameters );
                    break;
                case ExplorerServiceMessageType.CreateFolder:
                    messageToSend = this.createCreateFolderMessage( obj.Parameters );
                    break;
                case ExplorerServiceMessageType.DeleteFolder:
                    messageToSend = this.createDeleteFolderMessage( obj.Parameters );
                    break;
                // Both request types share one builder, so ListObjectsAndCases produces the same
                // GetFolderContents XML as GetFolderContents.
                case ExplorerServiceMessageType.GetFolderContents:
                case ExplorerServiceMessageType.ListObjectsAndCases:
                    messageToSend = createGetFolderContentsMessage( obj.Parameters );
                    break;
                case ExplorerServiceMessageType.GetObjectAttributes:
                    // The MessageInformation is passed along with its Parameters because this
                    // builder writes View and OIDtoNameMap back onto it.
                    messageToSend = createGetObjectAttributesMessage( obj.Parameters ,obj);
                    break;
                case ExplorerServiceMessageType.GetObjectProperties:
                    messageToSend = this.createGetObjectPropertiesMessage( obj.Parameters );
                    break;
                case ExplorerServiceMessageType.GetSubFolders:
                    messageToSend = createGetSubFoldersMessage( obj.Parameters );
                    break;
                // This type and the next two carry no body, so obj.Message becomes an empty
                // string.
                case ExplorerServiceMessageType.GetObjectHierarchy:
                    messageToSend = this.EMPTY_STRING;
                    break;
                case ExplorerServiceMessageType.GetUnfiledObjects:
                    messageToSend = this.EMPTY_STRING;
                    break;
                case ExplorerServiceMessageType.GetModifyViewAttrPriviledge:
                    messageToSend = this.EMPTY_STRING;
                    break;
                case ExplorerServiceMessageType.GetDocumentHierarchy:
                    messageToSend = createGetDocumentHierarchy(obj.Parameters);
                    break;
                case ExplorerServiceMessageType.PasteFolderContents:
                    messageToSend = this.createPasteFolderContentsMessage( obj.Parameters );
                    break;
                case ExplorerServiceMessageType.RemoveFolderContent:
                    messageToSend = this.createRemoveFolderContentMessage( obj.Parameters );
                    break;
                case ExplorerServiceMessageType.RemoveFolderOriginalContent:
                    messageToSend = this.createRemoveFolderOriginalContentMessage( obj.Parameters );
                    break;
                case ExplorerServiceMessageType.SetObjectAttributes:
                    messageToSend = this.createSetObjectAttributesMessage(obj.Parameters);
                    break;
                case ExplorerServiceMessageType.AssertAttribute:
                    messageToSend = this.createAssertAttributeMessage(obj.Parameters);
                    break;
                case ExplorerServiceMessageType.RemoveAttribute:
                    messageToSend = this.createRemoveAttributeMessage(obj.Parameters);
                    break;
                case ExplorerServiceMessageType.ChangeAttributeClass:
                    messageToSend = this.createChangeAttributeClassMessage(obj.Parameters);
                    break;
                // A rename is expressed as an attribute update. The builder returns an Attributes
                // document that sets DisplayName, the same message type SetObjectAttributes
                // builds. ServiceMethod is then rewritten so that obj describes a
                // SetObjectAttributes request matching that body. This change to obj outlasts the
                // call.
                case ExplorerServiceMessageType.RenameFolder:
                    messageToSend = this.createRenameFolderMessage(obj.Parameters);
                    obj.ServiceMethod = "SetObjectAttributes";
                    break;
                case ExplorerServiceMessageType.GetAttributeProperties:
                    messageToSend = this.createGetAttributePropertiesMessage(obj.Parameters);
                    break;
                case ExplorerServiceMessageType.GetMultipleObjectAttributes:
                    // Unlike its neighbours, this builder takes the whole MessageInformation and
                    // reads Parameters from it itself.
                    messageToSend = createGetMultipleObjectAttributesMessage( obj);
                    break;
                case ExplorerServiceMessageType.GetMultipleObjectProperties:
                    messageToSend = this.createGetMultipleObjectPropertiesMessage( obj.Parameters );
                    break;
                case ExplorerServiceMessageType.ModifyOpenEnumerationOption:
                    messageToSend = this.createModifyOpenEnumerationOptionMessage( obj.Parameters );
                    break;
            }
            // Written even when the result is empty, so a Message left by an earlier call on the
            // same obj is overwritten.
            obj.Message = messageToSend;

            return messageToSend;
        }

        /// <summary>
        /// Builds an Attributes read request for several objects. It parses like
        /// createGetObjectAttributesMessage, except that OID is read but dropped, so only
        /// MultipleOIDs identifies the targets. obj must be non-null and carry Parameters, because
        /// Parameters is read from it before any check.
        /// </summary>
        public static string createGetMultipleObjectAttributesMessage(MessageInformation obj)
        {
            var parameters = obj.Parameters;
            
                var message = new Attributes();

                JArray caseOrder = null;
                JObject names = null;

                // Every property name must be an ExplorerServiceMessageAttributes member, or
                // Enum.Parse throws. Members with empty cases, such as OID, Class and Index, leave
                // the message unchanged, as do members that are not listed at all.
                foreach (var param in parameters.Properties())
                {
                    var type = (ExplorerServiceMessageAttributes)Enum.Parse(typeof(ExplorerServiceMessageAttributes), param.Name);
                    switch (type)
                    {
                        case ExplorerServiceMessageAttributes.OID:
                            break;
                        case ExplorerServiceMessageAttributes.MultipleOIDs:
                            message.MultipleOIDs = param.Value.ToString();
                            break;
                        case ExplorerServiceMessageAttributes.AllAttributes:
                            message.AllAttributes = param.Value.ToString();
                            break;
                        case ExplorerServiceMessageAttributes.Class:
                            break;
                        case ExplorerServiceMessageAttributes.IncludeAssociations:
                            message.IncludeAssociations = param.Value.ToString();
                            break;
                        case ExplorerServiceMessageAttributes.IncludeSystem:
                            message.IncludeSystem = param.Value.ToString();
                            break;
                        case ExplorerServiceMessageAttributes.IncludeDeprecated:
                            message.IncludeDeprecated = param.Value.ToString();
                            break;
                        case ExplorerServiceMessageAttributes.ForceAttributeView:
                            message.ForceAttributeView = param.Value.ToString();
                            break;
                        case ExplorerServiceMessageAttributes.ClassView:
                            message.ClassView = param.Value.ToString();
                            break;
                        case ExplorerServiceMessageAttributes.CaseName:
                            message.CaseName = param.Value.ToString();
                            break;
                        case ExplorerServiceMessageAttributes.CaseOrder:
                            // The value must be a JSON array, or the cast throws
                            // InvalidCastException. It is kept aside and flattened after the loop.
                            caseOrder = (JArray)param.Value;

                            break;
                        case ExplorerServiceMessageAttributes.Index:
                            break;
                        case ExplorerServiceMessageAttributes.AllCases:

                            message.AllCases = param.Value.ToString();
                            break;
                        case ExplorerServiceMessageAttributes.UnitSet:
                            message.UnitSet = param.Value.ToString();
                            break;
                        case ExplorerServiceMessageAttributes.SpecificAttributes:
                             message.SpecificAttributes = param.Value.ToString();
                            break;
                        case ExplorerServiceMessageAttributes.FromFolderOID:
                            break;
                        // optType does not go into the XML. Its text is copied to obj.View for the
                        // caller instead.
                        case ExplorerServiceMessageAttributes.optType:
                           
                            if( obj != null )
                                obj.View = param.Value.ToString();
                          break;

                    case ExplorerServiceMessageAttributes.OIDtoNameMap:
                        // Must be a JSON object of OID-to-name pairs, or the cast throws.
                        names = (JObject)param.Value;
                        break;

                    case ExplorerServiceMessageAttributes.OptionToReplace:
                            break;
                    }
                }

                // Turns the array of case objects into the plain list of case ids the message
                // expects, keeping array order. For example, [{"CaseId":"3"},{"CaseId":"1"}] gives
                // CaseOrder of 3 then 1.
                if (caseOrder != null)
                {
                    var caseOrderList = new List<string>();
                    foreach (var typeChild in caseOrder.Children())
                    {
                        var attCaseElements = typeChild.Children<JProperty>();
                        // Each entry must have a CaseId property: FirstOrDefault yields null when
                        // it is missing, and the next line dereferences that result. Other
                        // properties of an entry are ignored.
                        var caseId =
                            attCaseElements.FirstOrDefault(x => x.Name == ExplorerServiceMessageAttributes.CaseId.ToString());
                        var str = caseId.Value.ToString();
                        caseOrderList.Add(str);
                    }
                    string[] orderArray = caseOrderList.ToArray();
                    message.CaseOrder = orderArray;
                }

                // The map goes to obj.OIDtoNameMap, replacing any earlier map, and not into the
                // XML. For {"a1":"Pump","b2":"Valve"} the dictionary maps a1 to Pump and b2 to
                // Valve. If a key repeats, the first value is kept.
                if (names != null )
                {
                    
                    var dict = new Dictionary<string, string>();
                  foreach (KeyValuePair<string, JToken> property in names)
                    {
                        var oid = property.Key;
                        var nm = property.Value.ToString();
                        if (!dict.ContainsKey(oid))
                        {
                           dict.Add(oid, nm);
                        }
                       
                    }
                    obj.OIDtoNameMap = dict;

                }


                // Because serialization goes into a StringWriter, the XML declaration names
                // utf-16, the writer's encoding.
                var serializer = new XmlSerializer(typeof(Attributes));
                var sww = new StringWriter();
                serializer.Serialize(sww, message);
                var result = sww.GetStringBuilder().ToString();

                return result;
            
        }

        /// <summary>
        /// Copies EnumerationName, OptionToReplace and ReplacementOption as text onto a
        /// ModifyOpenEnumerationOption message. Any other known attribute name is ignored, and an
        /// unknown one makes Enum.Parse throw. An absent property leaves its field unset.
        /// </summary>
        private string createModifyOpenEnumerationOptionMessage( JObject parameters )
        {
            var message = new ModifyOpenEnumerationOption();

            foreach ( JProperty param in parameters.Properties() )
            {
                var type =
                    (ExplorerServiceMessageAttributes)
                        Enum.Parse( typeof ( ExplorerServiceMessageAttributes ), param.Name );
                switch ( type )
                {
                    case ExplorerServiceMessageAttributes.EnumerationName:
                        message.EnumerationName = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.OptionToReplace:
                        message.OptionToReplace = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.ReplacementOption:
                        message.ReplacementOption = param.Value.ToString();
                        break;
                }
            }

            var serializer = new XmlSerializer( typeof ( ModifyOpenEnumerationOption ) );

            var sww = new StringWriter();
            serializer.Serialize( sww, message );

            var result = sww.GetStringBuilder().ToString();

            return result;
        }

        /// <summary>
        /// Reuses the GetObjectProperties message type but copies only MultipleOIDs. An OID
        /// property is ignored here, unlike in createGetObjectPropertiesMessage, which copies both.
        /// </summary>
        private string createGetMultipleObjectPropertiesMessage(JObject parameters)
        {
            var message = new GetObjectProperties();

            foreach (JProperty param in parameters.Properties())
            {
                var type = (ExplorerServiceMessageAttributes)Enum.Parse(typeof(ExplorerServiceMessageAttributes), param.Name);
                switch (type)
                {
                    case ExplorerServiceMessageAttributes.MultipleOIDs:
                        message.MultipleOIDs = param.Value.ToString();
                        break;
                }
            }

            var serializer = new XmlSerializer(typeof(GetObjectProperties));

            var sww = new StringWriter();
            serializer.Serialize(sww, message);

            var result = sww.GetStringBuilder().ToString();

            return result;
        }

        /// <summary>
        /// Copies OID, Name, Class, ClassView, Index, CaseName and NewObjectID onto an
        /// AssertAttribute message. Values are neither checked nor converted, so a number such as
        /// Index reaches the XML as its JSON text.
        /// </summary>
        private string createAssertAttributeMessage(JObject parameters)
        {
            var message = new AssertAttribute();

            foreach (JProperty param in parameters.Properties())
            {
                var type = (ExplorerServiceMessageAttributes)Enum.Parse(typeof(ExplorerServiceMessageAttributes), param.Name);
                switch (type)
                {
                    case ExplorerServiceMessageAttributes.OID:
                        message.OID = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.Name:
                        message.Name = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.Class:
                        message.Class = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.ClassView:
                        message.ClassView = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.Index:
                        message.Index = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.CaseName:
                        message.CaseName = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.NewObjectID:
                        message.NewObjectID = param.Value.ToString();
                        break;
                }
            }

            var serializer = new XmlSerializer(typeof(AssertAttribute));

            var sww = new StringWriter();
            serializer.Serialize(sww, message);

            var result = sww.GetStringBuilder().ToString();

            return result;
        }

        /// <summary>
        /// Copies OID, Name, CaseName, UnitSetName, ClassView and Index onto a
        /// GetAttributeProperties message. This request reads UnitSetName, whereas the attribute
        /// read builders read UnitSet.
        /// </summary>
        private string createGetAttributePropertiesMessage(JObject parameters)
        {
            var message = new GetAttributeProperties();

            foreach (JProperty param in parameters.Properties())
            {
                var type = (ExplorerServiceMessageAttributes)Enum.Parse(typeof(ExplorerServiceMessageAttributes), param.Name);
                switch (type)
                {
                    case ExplorerServiceMessageAttributes.OID:
                        message.OID = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.Name:
                        message.Name = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.CaseName:
                        message.CaseName = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.UnitSetName:
                        message.UnitSetName = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.ClassView:
                        message.ClassView = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.Index:
                        message.Index = param.Value.ToString();
                        break;
                }
            }
            

            var serializer = new XmlSerializer(typeof(GetAttributeProperties));

            var sww = new StringWriter();
            serializer.Serialize(sww, message);

            var result = sww.GetStringBuilder().ToString();

            return result;
        }

        /// <summary>
        /// Copies Name, OID, ClassView, Index, CaseName and DeleteItem onto a RemoveAttribute
        /// message. Any other known attribute is ignored.
        /// </summary>
        private string createRemoveAttributeMessage(JObject parameters)
        {
            var message = new RemoveAttribute();

            foreach (JProperty param in parameters.Properties())
            {
                var type = (ExplorerServiceMessageAttributes)Enum.Parse(typeof(ExplorerServiceMessageAttributes), param.Name);
                switch (type)
                {
                    case ExplorerServiceMessageAttributes.Name:
                        message.Name = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.OID:
                        message.OID = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.ClassView:
                        message.ClassView = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.Index:
                        message.Index = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.CaseName:
                        message.CaseName = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.DeleteItem:
                        message.DeleteItem = param.Value.ToString();
                        break;
                }
            }
            
            var serializer = new XmlSerializer(typeof(RemoveAttribute));

            var sww = new StringWriter();
            serializer.Serialize(sww, message);

            var result = sww.GetStringBuilder().ToString();

            return result;
        }


        /// <summary>
        /// Only NewClass and OID are copied, so the ChangeAttributeClass message carries just the
        /// object and its new class.
        /// </summary>
        private string createChangeAttributeClassMessage(JObject parameters)
        {
            var message = new ChangeAttributeClass();

            foreach (JProperty param in parameters.Properties())
            {
                var type =
                    (ExplorerServiceMessageAttributes)
                        Enum.Parse(typeof(ExplorerServiceMessageAttributes), param.Name);
                switch (type)
                {
                    case ExplorerServiceMessageAttributes.NewClass:
                        message.NewClass = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.OID:
                        message.OID = param.Value.ToString();
                        break;
                }
            }

            var serializer = new XmlSerializer(typeof(ChangeAttributeClass));

            var sww = new StringWriter();
            serializer.Serialize(sww, message);

            var result = sww.GetStringBuilder().ToString();

            return result;
        }


        /// <summary>
        /// Builds an AddFolderContent message: FolderID is copied as text, and ObjectID must be a
        /// JSON array of ids. For {"FolderID":"F1","ObjectID":["A","B"]} the message gets FolderID
        /// F1 and ObjectID A, B. Without ObjectID the array stays unset rather than empty.
        /// </summary>
        private string createAddFolderContentMessage(JObject parameters)
        {
            var message = new AddFolderContent();
            JArray oid = null;

            foreach (var param in parameters.Properties())
            {
                var type = (ExplorerServiceMessageAttributes)Enum.Parse(typeof(ExplorerServiceMessageAttributes), param.Name);
                switch (type)
                {
                    case ExplorerServiceMessageAttributes.FolderID:
                        message.FolderID = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.ObjectID:
                        oid = (JArray)param.Value;
                        break;
                }
            }

            if (oid != null)
            {
                var objectIDs = new List<string>();
                foreach (var typeChild in oid.Children())
                {
                    // ToString on a string token gives its bare text without quotes. A nested
                    // object or array would be added as its JSON text instead.
                    objectIDs.Add(typeChild.ToString());
                }
                string[] oids = objectIDs.ToArray();
                message.ObjectID = oids;
            }

            var serializer = new XmlSerializer(typeof(AddFolderContent));
            var sww = new StringWriter();
            serializer.Serialize(sww, message);

            var result = sww.GetStringBuilder().ToString();

            return result;
        }


        /// <summary>
        /// Parses exactly as createAddFolderContentMessage does, but fills and serializes an
        /// AddFolderOriginalContent message.
        /// </summary>
        private string createAddFolderOriginalContentMessage(JObject parameters)
        {
            var message = new AddFolderOriginalContent();
            JArray oid = null;

            foreach (var param in parameters.Properties())
            {
                var type = (ExplorerServiceMessageAttributes)Enum.Parse(typeof(ExplorerServiceMessageAttributes), param.Name);
                switch (type)
                {
                    case ExplorerServiceMessageAttributes.FolderID:
                        message.FolderID = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.ObjectID:
                        oid = (JArray)param.Value;
                        break;
                }
            }

            if (oid != null)
            {
                var objectIDs = new List<string>();
                foreach (var typeChild in oid.Children())
                {
                    objectIDs.Add(typeChild.ToString());
                }
                string[] oids = objectIDs.ToArray();
                message.ObjectID = oids;
            }

            var serializer = new XmlSerializer(typeof(AddFolderOriginalContent));
            var sww = new StringWriter();
            serializer.Serialize(sww, message);

            var result = sww.GetStringBuilder().ToString();

            return result;
        }

        /// <summary>
        /// Copies Class, DisplayName and ParentOID onto a CreateFolder message. A property that is
        /// absent leaves its field unset.
        /// </summary>
        private string createCreateFolderMessage(JObject parameters)
        {
            var message = new CreateFolder();

            foreach (var param in parameters.Properties())
            {
                var type = (ExplorerServiceMessageAttributes)Enum.Parse(typeof(ExplorerServiceMessageAttributes), param.Name);
                switch (type)
                {
                    case ExplorerServiceMessageAttributes.Class:
                        message.Class = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.DisplayName:
                        // Entity-encoded quotes in the incoming name are turned back into real
                        // quotes, so that the serializer escapes them once instead of twice. For
                        // example, Pump &quot;A&quot; becomes Pump "A".
                        message.DisplayName = param.Value.ToString().Replace("&quot;", "\"");
                        break;
                    case ExplorerServiceMessageAttributes.ParentOID:
                        message.ParentOID = param.Value.ToString();
                        break;
                }
            }

            var serializer = new XmlSerializer(typeof(CreateFolder));

            var sww = new StringWriter();
            serializer.Serialize(sww, message);

            var result = sww.GetStringBuilder().ToString();

            return result;
        }


        /// <summary>
        /// Only FolderID is read. A parameters object without it serializes a DeleteFolder message
        /// with FolderID unset.
        /// </summary>
        private string createDeleteFolderMessage(JObject parameters)
        {
            var message = new DeleteFolder();

            foreach (var param in parameters.Properties())
            {
                var type = (ExplorerServiceMessageAttributes)Enum.Parse(typeof(ExplorerServiceMessageAttributes), param.Name);
                switch (type)
                {
                    case ExplorerServiceMessageAttributes.FolderID:
                        message.FolderID = param.Value.ToString();
                        break;
                }
            }

            var serializer = new XmlSerializer(typeof(DeleteFolder));

            var sww = new StringWriter();
            serializer.Serialize(sww, message);

            var result = sww.GetStringBuilder().ToString();

            return result;
        }

        /// <summary>
        /// Copies Start, Pipe, FolderOID, Filter and Count as text, and turns Columns into Column
        /// entries. It serves both GetFolderContents and ListObjectsAndCases, and is public static
        /// so it can be called without an instance.
        /// </summary>
        public static string createGetFolderContentsMessage(JObject parameters)
        {
            var message = new GetFolderContents();
            JArray columns = null;

            foreach (var param in parameters.Properties())
            {
                var type = (ExplorerServiceMessageAttributes)Enum.Parse(typeof(ExplorerServiceMessageAttributes), param.Name);
                switch (type)
                {
                    case ExplorerServiceMessageAttributes.Start:
                        message.Start = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.Pipe:
                        message.Pipe = param.Value.ToString();
                        break;

                    case ExplorerServiceMessageAttributes.FolderOID:
                        message.FolderOID = param.Value.ToString();
                        break;

                    case ExplorerServiceMessageAttributes.Filter:
                        message.Filter = param.Value.ToString();
                        break;

                    case ExplorerServiceMessageAttributes.Count:
                        message.Count = param.Value.ToString();
                        break;

                    case ExplorerServiceMessageAttributes.Columns:
                        // Columns must be a JSON array of objects, or the cast throws.
                        columns = (JArray)param.Value;
                        break;
                }
            }

            if (columns != null)
            {
                List<Column> columnList = new List<Column>();
                foreach (var typeChild in columns.Children())
                {
                    Column col = new Column();
                    var columnElements = typeChild.Children<JProperty>();
                    // Each column object needs both ColID and Type properties; a missing one
                    // leaves null here, and the lines below dereference it. For
                    // [{"ColID":"Name","Type":"String"}], one Column with ColID Name and Type
                    // String is added.
                    var colId =
                        columnElements.FirstOrDefault(x => x.Name == ExplorerServiceMessageAttributes.ColID.ToString());
                     var colType =
                        columnElements.FirstOrDefault(x => x.Name == ExplorerServiceMessageAttributes.Type.ToString());


                    string colIDStr = colId.Value.ToString();
                     string type = colType.Value.ToString();

                        col.ColID = colIDStr;
                        col.Type = type;
                        columnList.Add(col);
                }
                Column[] colArray = columnList.ToArray();
                message.Columns = colArray;
            }

            var serializer = new XmlSerializer(typeof(GetFolderContents));

            var sww = new StringWriter();
            serializer.Serialize(sww, message);

            var result = sww.GetStringBuilder().ToString();

            return result;
        }

        /// <summary>
        /// Builds the same GetFolderContents message from typed arguments instead of JSON. The
        /// dictionary keys become ColID and the values become Type, in the dictionary's enumeration
        /// order. A null dictionary leaves Columns unset, and this overload never sets Start, Pipe,
        /// Filter or Count.
        /// </summary>
        public static string createGetFolderContentsMessage(string oid,IDictionary<string,string> columns)
        {
            var message = new GetFolderContents();
            message.FolderOID = oid;
            if (columns != null)
            {
                List<Column> columnList = new List<Column>();
                foreach ( var t in columns )
                {
                    var col = new Column();
                    col.ColID = t.Key;
                    col.Type = t.Value;
                    columnList.Add( col );
                }
                Column[] colArray = columnList.ToArray();
                message.Columns = colArray;
            }

            var result = serializeMessageObject( message, typeof ( GetFolderContents ) );

           return result;
        }

        /// <summary>
        /// Serializes the message with an XmlSerializer for messageType, but only when its runtime
        /// type equals messageType exactly. A subclass or any other type yields an empty string
        /// instead of XML, and a null message throws at GetType.
        /// </summary>
        public static string serializeMessageObject( object message, Type messageType )
        {
            string result;
            if ( message.GetType() == messageType )
            {
                var serializer = new XmlSerializer( messageType );
                TextWriter sww = new StringWriter();
                serializer.Serialize( sww, message );
                // The cast back to StringWriter is needed because sww is typed as TextWriter,
                // which has no GetStringBuilder.
                result = ((StringWriter)sww).GetStringBuilder().ToString();
            }
            else
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Builds an Attributes read request from JSON parameters. Besides the XML, it writes two
        /// results onto obj: optType goes to obj.View, and OIDtoNameMap replaces obj.OIDtoNameMap.
        /// Class, Index, FromFolderOID and OptionToReplace are accepted but dropped.
        /// </summary>
        public static string createGetObjectAttributesMessage(JObject parameters, MessageInformation obj)
        {
            var message = new Attributes();

            JArray caseOrder = null;
            JObject names = null;

           
            foreach ( var param in parameters.Properties() )
            {
                var type = (ExplorerServiceMessageAttributes)Enum.Parse(typeof(ExplorerServiceMessageAttributes), param.Name);
                switch (type)
                {
                    case ExplorerServiceMessageAttributes.OID:
                        message.OID = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.AllAttributes:
                        message.AllAttributes = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.Class:
                        break;
                    case ExplorerServiceMessageAttributes.IncludeAssociations:
                        message.IncludeAssociations = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.IncludeSystem:
                        message.IncludeSystem = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.IncludeDeprecated:
                        message.IncludeDeprecated = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.ForceAttributeView:
                        message.ForceAttributeView = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.ClassView:
                        message.ClassView = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.CaseName:
                        message.CaseName = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.CaseOrder:
                        caseOrder = (JArray)param.Value;
                        
                        break;
                    case ExplorerServiceMessageAttributes.Index:
                        break;
                    case ExplorerServiceMessageAttributes.AllCases:

                        message.AllCases = param.Value.ToString();
                        break;

                    case ExplorerServiceMessageAttributes.UnitSet:
                        
                        message.UnitSet = param.Value.ToString();


                        break;
                    case ExplorerServiceMessageAttributes.SpecificAttributes:
                        message.SpecificAttributes = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.FromFolderOID:
                        break;
                    case ExplorerServiceMessageAttributes.MultipleOIDs:
                        // Copied here too, so a request may name objects through MultipleOIDs
                        // alongside OID or instead of it.
                        message.MultipleOIDs = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.optType:
                       
                        // View is written only when a MessageInformation was supplied.
                        if( obj != null )
                            obj.View = param.Value.ToString();
                        break;
                    
                    case ExplorerServiceMessageAttributes.OIDtoNameMap:
                        names = (JObject)param.Value;
                        break;

                    case ExplorerServiceMessageAttributes.OptionToReplace:
                        break;
                }
            }
           
            // Flattened the same way as in createGetMultipleObjectAttributesMessage: array order
            // is kept, and every entry must carry a CaseId property.
            if (caseOrder != null)
            {
               
                   var caseOrderList = new List<string>();
                    foreach (var typeChild in caseOrder.Children())
                    {
                        var attCaseElements = typeChild.Children<JProperty>();
                        var caseId =
                            attCaseElements.FirstOrDefault(x => x.Name == ExplorerServiceMessageAttributes.CaseId.ToString());
                        var str = caseId.Value.ToString();
                        caseOrderList.Add(str);
                    }
                string[] orderArray = caseOrderList.ToArray();
                message.CaseOrder = orderArray;
            }


            // Replaces obj.OIDtoNameMap with the JSON pairs, keeping the first value when a key
            // repeats.
            if( names != null )
            {
                    
                var dict = new Dictionary<string, string>();
                foreach ( KeyValuePair<string, JToken> property in names )
                {
                    var oid = property.Key;
                    var nm = property.Value.ToString();
                    if ( !dict.ContainsKey( oid ) )
                    {
                        dict.Add( oid, nm );
                    }

                }
                obj.OIDtoNameMap = dict;
                    
            }
        


            var serializer = new XmlSerializer(typeof(Attributes));
            var sww = new StringWriter();
            serializer.Serialize(sww, message);
            var result = sww.GetStringBuilder().ToString();

            return result;
        }


        /// <summary>
        /// Copies both OID and MultipleOIDs when present, so one GetObjectProperties message may
        /// carry either or both.
        /// </summary>
        private string createGetObjectPropertiesMessage(JObject parameters)
        {
            var message = new GetObjectProperties();

            foreach (JProperty param in parameters.Properties())
            {
                var type = (ExplorerServiceMessageAttributes)Enum.Parse(typeof(ExplorerServiceMessageAttributes), param.Name);
                switch (type)
                {
                    case ExplorerServiceMessageAttributes.OID:
                        message.OID = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.MultipleOIDs:
                        message.MultipleOIDs = param.Value.ToString();
                        break;
                }
            }

            var serializer = new XmlSerializer(typeof(GetObjectProperties));

            var sww = new StringWriter();
            serializer.Serialize(sww, message);

            var result = sww.GetStringBuilder().ToString();

            return result;
        }


        /// <summary>
        /// Copies AllFolders, Depth and FolderOID as their JSON text onto a GetSubFolders message.
        /// It is public static, so it can be called without an instance.
        /// </summary>
        public static string createGetSubFoldersMessage(JObject parameters)
        {
            var message = new GetSubFolders();

            foreach (JProperty param in parameters.Properties())
            {
                var type = (ExplorerServiceMessageAttributes)Enum.Parse(typeof(ExplorerServiceMessageAttributes), param.Name);
                switch (type)
                {
                    case ExplorerServiceMessageAttributes.AllFolders:
                        message.AllFolders = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.Depth:
                        message.Depth = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.FolderOID:
                        message.FolderOID = param.Value.ToString();
                        break;
                }
            }

            var serializer = new XmlSerializer(typeof(GetSubFolders));

            var sww = new StringWriter();
            serializer.Serialize(sww, message);

            var result = sww.GetStringBuilder().ToString();

            return result;
        }

        /// <summary>
        /// Builds a PasteObjects message. ToFolderOID and PasteType go on the message itself, while
        /// FromFolderOID and the object list go into a nested PasteData. That PasteData is attached
        /// even when none of its properties were given.
        /// </summary>
        private string createPasteFolderContentsMessage(JObject parameters)
        {
            var message = new PasteObjects();
            var pasteData = new PasteData();
            JArray oid = null;

            foreach (var param in parameters.Properties())
            {
                var type = (ExplorerServiceMessageAttributes)Enum.Parse(typeof(ExplorerServiceMessageAttributes), param.Name);
                switch (type)
                {
                    case ExplorerServiceMessageAttributes.ToFolderOID:
                        message.ToFolderOID = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.PasteType:
                        message.PasteType = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.FromFolderOID:
                        pasteData.FromFolderOID = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.OID:
                        // Here OID is an array of objects, each with its own OID property, not an
                        // array of plain ids as ObjectID is in the folder-content builders.
                        oid = (JArray)param.Value;
                        break;
                }
            }

            if (oid != null)
            {
                List<Object> objctList = new List<Object>();
                foreach (var typeChild in oid.Children())
                {
                    Object obj = new Object();
                    var objectElements = typeChild.Children<JProperty>();
                    // For [{"OID":"A"},{"OID":"B"}], PasteData.Object gets two entries with OID A
                    // and B. An entry without an OID property leaves objId null, and the next line
                    // dereferences it.
                    var objId =
                        objectElements.FirstOrDefault(x => x.Name == ExplorerServiceMessageAttributes.OID.ToString());
                    
                    string objIDStr = objId.Value.ToString();

                    obj.OID = objIDStr;

                        objctList.Add(obj);
                    
                }
                Object[] objctArray = objctList.ToArray();
                pasteData.Object = objctArray;
            }

            message.PasteData = pasteData;
            var serializer = new XmlSerializer(typeof(PasteObjects));
            var sww = new StringWriter();
            serializer.Serialize(sww, message);

            var result = sww.GetStringBuilder().ToString();

            return result;
        }

        /// <summary>
        /// Builds a RemoveFolderContent message from typed arguments and serializes it through
        /// serializeMessageObject. Id order follows the set's enumeration order, and the set
        /// already excludes duplicates under its comparer. A null set leaves ObjectID unset.
        /// </summary>
        public static string createRemoveFolderContentMessage(string folderOID, ISet<string> oids)
        {
            var message = new RemoveFolderContent();
            message.FolderID = folderOID;

            if (oids != null)
            {
                var objectIDs = new List<string>();
                foreach (var oid in oids)
                {
                    objectIDs.Add(oid.ToString());
                }
                string[] oIDs = objectIDs.ToArray();
                message.ObjectID = oIDs;
            }

            var result = serializeMessageObject( message, typeof ( RemoveFolderContent ) );

            return result;
        }

        /// <summary>
        /// Parses exactly as createAddFolderContentMessage does: FolderID as text and ObjectID as a
        /// JSON array of plain ids.
        /// </summary>
        private string createRemoveFolderContentMessage(JObject parameters)
        {
            var message = new RemoveFolderContent();
            JArray oid = null;

            foreach (var param in parameters.Properties())
            {
                var type = (ExplorerServiceMessageAttributes)Enum.Parse(typeof(ExplorerServiceMessageAttributes), param.Name);
                switch (type)
                {
                    case ExplorerServiceMessageAttributes.FolderID:
                        message.FolderID = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.ObjectID:
                        oid = (JArray)param.Value;
                        break;
                }
            }

            if (oid != null)
            {
                var objectIDs = new List<string>();
                foreach (var typeChild in oid.Children())
                {
                    objectIDs.Add(typeChild.ToString());
                }
                string[] oids = objectIDs.ToArray();
                message.ObjectID = oids;
            }

            var serializer = new XmlSerializer(typeof(RemoveFolderContent));
            var sww = new StringWriter();
            serializer.Serialize(sww, message);

            var result = sww.GetStringBuilder().ToString();

            return result;
        }


        /// <summary>
        /// Same parsing as the RemoveFolderContent JSON builder, but it fills and serializes a
        /// RemoveFolderOriginalContent message.
        /// </summary>
        private string createRemoveFolderOriginalContentMessage(JObject parameters)
        {
            var message = new RemoveFolderOriginalContent();
            JArray oid = null;

            foreach (var param in parameters.Properties())
            {
                var type = (ExplorerServiceMessageAttributes)Enum.Parse(typeof(ExplorerServiceMessageAttributes), param.Name);
                switch (type)
                {
                    case ExplorerServiceMessageAttributes.FolderID:
                        message.FolderID = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.ObjectID:
                        oid = (JArray)param.Value;
                        break;
                }
            }

            if (oid != null)
            {
                var objectIDs = new List<string>();
                foreach (var typeChild in oid.Children())
                {
                    objectIDs.Add(typeChild.ToString());
                }
                string[] oids = objectIDs.ToArray();
                message.ObjectID = oids;
            }

            var serializer = new XmlSerializer(typeof(RemoveFolderOriginalContent));
            var sww = new StringWriter();
            serializer.Serialize(sww, message);

            var result = sww.GetStringBuilder().ToString();

            return result;
        }


        /// <summary>
        /// Builds an Attributes write request. OID and ClassView are copied as text. Case must be a
        /// JSON array of case objects; each is deserialized into a Case, and its attribute values
        /// are turned from raw JSON into typed value objects before serialization through ToXml.
        /// </summary>
        private string createSetObjectAttributesMessage(JObject parameters)
        {
            var message = new Attributes();

            JArray cases = null;

            foreach (var param in parameters.Properties())
            {
                var type =
                    (ExplorerServiceMessageAttributes)
                        Enum.Parse(typeof(ExplorerServiceMessageAttributes), param.Name);
                switch (type)
                {
                    case ExplorerServiceMessageAttributes.Case:
                        cases = (JArray)param.Value;
                        break;
                    case ExplorerServiceMessageAttributes.OID:
                        message.OID = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.ClassView:
                        message.ClassView = param.Value.ToString();
                        break;
                }
            }

            if (cases != null)
            {
                var caseList = new List<Case>();
                foreach (var typeChild in cases)
                {
                    // The cast below relies on ToObject leaving each attribute's Item as a
                    // JObject; it is converted by hand using the attribute's DataType.
                    var cs = typeChild.ToObject<Case>();
                    // Array.ForEach throws ArgumentNullException when a case has no Attribute
                    // array, so every case object must include one.
                    Array.ForEach(cs.Attribute, att =>
                    {
                        // Each Item is first read as a Vector. If the Vector has items, each one
                        // is converted by DataType and the Vector becomes the Item; otherwise the
                        // Item is converted as a single value. For DataType String and Item
                        // {"Data":"Pump","IsSet":"1"} with no vector items, Item becomes a String
                        // whose Data is Pump.
                        var v = ((JObject) att.Item).ToObject<Vector>();
                        if (v.Items != null && v.Items.Length > 0)
                        {
                            v.Items = v.Items.Select(i => ToDataType(att.DataType, i)).ToArray();
                            att.Item = v;
                            // This return ends only the lambda for the current attribute, so the
                            // single-value conversion below is skipped for vectors.
                            return;
                        }
                        att.Item = ToDataType(att.DataType, att.Item);
                    });
                    caseList.Add(cs);
                }
                message.Case = caseList.ToArray();
            }
            

            return message.ToXml<Attributes>();
        }

        /// <summary>
        /// Converts a raw JSON value to the message type named by dataType. Matching is exact and
        /// case-sensitive, so "string" or any unlisted name returns null and the Item ends up null.
        /// A non-null obj must be a JObject, or the cast throws.
        /// </summary>
        private static object ToDataType(string dataType, object obj)
        {
            switch (dataType)
            {
                case "String":
                    return ((JObject)obj).ToObject<String>();
                case "Real":
                    return ((JObject)obj).ToObject<Real>();
                case "Object":
                    return ((JObject)obj).ToObject<Object>();
                case "Boolean":
                    return ((JObject)obj).ToObject<Boolean>();
                case "Date":
                    return ((JObject)obj).ToObject<Date>();
                case "Enum":
                    return ((JObject)obj).ToObject<EnumValue>();
                case "Integer":
                    return ((JObject)obj).ToObject<Integer>();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds the rename as a one-attribute Attributes write: a single case named Design with
        /// Local False holds a DisplayName attribute of DataType String and Multiplicity 1. Its
        /// String value carries NewName with IsSet 1. For {"OID":"F1","NewName":"Pumps"}, the XML
        /// sets the DisplayName of F1 to Pumps. A missing OID or NewName leaves an empty string.
        /// </summary>
        private string createRenameFolderMessage(JObject parameters)
        {
            var message = new Attributes();
            var cs = new Case();
            var attribute = new Attribute();
            var attrData = new String();
            string oid = string.Empty;
            string nm = string.Empty;

            foreach (JProperty param in parameters.Properties())
            {
                var type =
                    (ExplorerServiceMessageAttributes)
                        Enum.Parse(typeof(ExplorerServiceMessageAttributes), param.Name);
                switch (type)
                {
                    case ExplorerServiceMessageAttributes.OID:
                        oid = param.Value.ToString();
                        break;
                    case ExplorerServiceMessageAttributes.NewName:
                        nm = param.Value.ToString();
                        break;
                }
            }

            attrData.Data = nm;
            attrData.IsSet = "1";
            attribute.Item = attrData;
            attribute.Name = "DisplayName";
            attribute.DataType = "String";
            attribute.Multiplicity = "1";

            Attribute[] attArray = new Attribute[] { attribute };
            cs.Attribute = attArray;
            cs.Name = "Design";
            cs.Local = "False";

            Case[] caseArray = new Case[] { cs };
            message.Case = caseArray;
            message.OID = oid;
            // Set to an empty string rather than left null, so XmlSerializer writes it out empty
            // instead of omitting it.
            message.ClassView = "";

            var serializer = new XmlSerializer(typeof(Attributes));
            var sww = new StringWriter();
            serializer.Serialize(sww, message);
            var result = sww.GetStringBuilder().ToString();
            return result;
        }

        /// <summary>
        /// Ignores its parameters: every call serializes a new GetDocumentHierarchy with no fields
        /// set, so the XML is the same for any input, null included.
        /// </summary>
        public static string createGetDocumentHierarchy(JObject parameters)
        {
            var message = new GetDocumentHierarchy();
            var serializer = new XmlSerializer(typeof(GetDocumentHierarchy));
            var sww = new StringWriter();
            serializer.Serialize(sww, message);
            var result = sww.GetStringBuilder().ToString();

            return result;
        }
    }
}
