/*
 * Converts a request, made of a service method name and a JObject of parameters, into the string
 * payload for the datasheet service. createServiceMessage parses the method name, routes to one
 * private builder per request kind, stores the result on MessageInformation.Message and returns
 * it. Most builders copy each parameter onto a typed request body, matching it by name through
 * DatasheetServiceMessageAttributes. appendToXMLMessage then wraps that body with a target id, a
 * status and an ItemsChoiceType tag in an XMLMessage and serializes it. A few builders return one
 * raw parameter value, one serializes a Dimensions document on its own, and some kinds return an
 * empty string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Newtonsoft.Json.Linq;

using Bravilio.BELRAVEL.DatasheetService.Message;
using Bravilio.ixreRio.BELRAVEL.Messaging.Enums;
using Bravilio.ixreRio.BELRAVEL.Extensions;
using System.Xml.Serialization;

namespace Bravilio.ixreRio.BELRAVEL.Messaging
{
    /// <summary>
    /// The class holds no fields, so the output of each call depends only on the MessageInformation
    /// passed in. One instance can be reused across any number of calls without state carrying over
    /// from an earlier request.
    /// </summary>
    public class DatasheetServiceMessageCreator: IServiceMessageCreator
    {
        public DatasheetServiceMessageCreator()
        {
            
        }

        /// <summary>
        /// Reads obj.ServiceMethod and obj.Parameters and overwrites obj.Message, so the payload
        /// appears both as the return value and on the object. The form of the result depends on
        /// the branch. Most kinds produce a serialized XMLMessage and ChangeDimensionUnit produces
        /// a serialized Dimensions document. Lookups such as OpenPage, DeletePage or
        /// GetTemplateFile produce a single raw parameter string, and ListTemplates,
        /// ListAllDimensions, ListDimensions and ListDiagrams produce string.Empty. Whoever sends
        /// the result must therefore know which form each method yields.
        /// </summary>
        public string createServiceMessage(MessageInformation obj)
        {
            // Enum.Parse is case-sensitive here. It throws ArgumentException when ServiceMethod
            // names no member and ArgumentNullException when it is null, so an unknown method
            // fails before any builder runs. A numeric string such as "3" also parses, to whatever
            // value 3 is; if that value matches none of the cases below, the switch does nothing
            // and the empty starting value is stored and returned.
            DatasheetServiceMessageType serviceMessageType = (DatasheetServiceMessageType) Enum.Parse(typeof(DatasheetServiceMessageType), obj.ServiceMethod);
            // This starting value is what gets stored and returned for any parsed type that
            // matches none of the cases, as well as for the kinds that set it to string.Empty on
            // purpose.
            string message = string.Empty;
            
            // A builder reads obj.Parameters only when its case calls one. Every builder
            // enumerates the parameters' properties, so a null Parameters fails with
            // NullReferenceException inside the builder rather than here. The kinds that return
            // string.Empty never touch Parameters at all.
            switch(serviceMessageType)
            {
                case DatasheetServiceMessageType.GetFieldObject:
                    message = createGetFieldObjectMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.CreateDocuments:
                    message = createCreateDocumentsMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.GetFieldProperties:
                    message = createGetFieldPropertiesMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.GetTemplateFile:
                    message = createGetTemplateFileMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.OpenDocuments:
                    message = createOpenDocumentsMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.OpenPage:
                    message = createOpenPageMessage(obj.Parameters);
                    break;
                // ListTemplates needs no input. Parameters is not read, and the empty string
                // becomes the stored and returned message.
                case DatasheetServiceMessageType.ListTemplates:
                    message = string.Empty;
                    break;
                case DatasheetServiceMessageType.GetUnits:
                    message = createGetUnitsMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.GetFieldFormat:
                    message = createGetFieldFormatMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.SetFieldFormat:
                    message = createSetFieldFormatMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.SetStringField:
                    message = createSetStringFieldMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.SetBoolField:
                    message = createSetBoolFieldMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.SetCheckField:
                    message = createSetCheckFieldMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.SetRadioField:
                    message = createSetRadioFieldMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.SetRealField:
                    message = createSetRealFieldMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.SetIntegerField:
                    message = createSetIntegerFieldMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.SetDateField:
                    message = createSetDateFieldMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.SetUnit:
                    message = createSetUnitMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.CreateAnnotation:
                    message = createCreateAnnotationMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.SetAnnotation:
                    message = createSetAnnotationMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.MoveAnnotation:
                    message = createMoveAnnotationMessage(obj.Parameters);
                    break;
                // Four document operations share one builder, which receives the parsed type so it
                // can derive the matching ItemsChoiceType tag from the type's name. Keys inside
                // the parameters can still switch that tag to a different operation.
                case DatasheetServiceMessageType.CheckDocuments:
                case DatasheetServiceMessageType.CloseDocuments:
                case DatasheetServiceMessageType.SubmitDocuments:
                case DatasheetServiceMessageType.WithdrawDocuments:
                    message = createDocumentOperations(obj.Parameters, serviceMessageType);
                    break;
                case DatasheetServiceMessageType.IssueDocuments:
                    message = createIssueDocuments(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.SetPageCase:
                    message = createSetPageCase(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ShowFieldCase:
                    message = createShowFieldCase(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.HideFieldCase:
                    message = createHideFieldCase(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.CopyFieldCase:
                    message = createCopyFieldCase(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.RecaseDocuments:
                    message = createRecaseDocuments(obj.Parameters);
                    break;
                // The JSON shapes differ between neighbouring kinds here. ShowPrimaryObjects and
                // ShowFieldObjects read a Field array of selector objects. DeleteFieldObjects and
                // HideFieldObjects read flat FieldId, ObjectId and Index keys into exactly one
                // selector.
                case DatasheetServiceMessageType.ShowPrimaryObjects:
                    message = createShowPrimaryObjectsMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ShowFieldObjects:
                    message = createShowFieldObjectsMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.DeleteFieldObjects:
                    message = createDeleteFieldObjectsMessage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.HideFieldObjects:
                    message = createHideFieldObjectsMessage(obj.Parameters);
                    break;
                // GetFieldStatus and SetFieldStatus, like GetFieldFormat and SetFieldFormat,
                // expect FieldId as an array of objects with ID and optional Index. Most other
                // field builders take FieldId as a single string, so the same key name carries two
                // different shapes across request kinds.
                case DatasheetServiceMessageType.GetFieldStatus:
                    message = createGetFieldStatus(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.SetFieldStatus:
                    message = createSetFieldStatus(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.DatasheetOverspill:
                    message = createDatasheetOverspill(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.CreateHold:
                    message = createCreateHold(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.InsertPages:
                    message = createInsertPages(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.DeletePage:
                    message = createDeletePage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.RenamePage:
                    message = createRenamePage(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.MovePage:
                    message = createMovePage(obj.Parameters);
                    break;
                // ListTemplatePages returns the raw TargetId value, while
                // ListTemplatePagesByObject returns a full XML message, so the two results have
                // different forms despite the similar names.
                case DatasheetServiceMessageType.ListTemplatePages:
                    message = createListTemplatePages(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ListTemplatePagesByObject:
                    message = createListTemplatePagesByObject(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.GetOptions:
                    message = createGetOptions(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ChangeDatasheetDimensionSet:
                    message = createChangeDatasheetDimensionSet(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ChangeDatasheetDimensionUnit:
                    message = createChangeDatasheetDimensionUnit(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ListDatasheetDimensionUnits:
                    message = createListDatasheetDimensionUnits(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ListDimensionSets:
                    message = createListDimensionSets(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ListDatasheetDimensions:
                    message = createListDatasheetDimensions(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ListDatasheetsByObject:
                    message = createListDatasheetsByObject(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.SetSketchField:
                    message = createSetSketchField(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.GetInfoForReport:
                    message = createGetInfoForReport(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.SaveDatasheet:
                case DatasheetServiceMessageType.LaunchExcelDSEditor:
                    // SaveDatasheet and LaunchExcelDSEditor share createDatasheet and differ only
                    // in the tag passed along. The tag is found by converting the type to its name
                    // and parsing that name, so ItemsChoiceType must contain a member spelled
                    // exactly the same. Otherwise Enum.Parse throws ArgumentException.
                    Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choiceType = (Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType) Enum.Parse(typeof(Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType), serviceMessageType.ToString());
                    message = createDatasheet(choiceType, obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ExportDocuments:
                    message = createExportDocuments(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ExportPDFDocument:
                    message = createExportPDFDocument(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ExportExcelDocument:
                    message = createExportExcelDocument(obj.Parameters);
                    break;
                // ChangeDimensionSet and ListDimensionUnits both get the bare Name value from
                // createChangeDimensionSet, not an XML document. The same input therefore gives
                // the same string for either kind.
                case DatasheetServiceMessageType.ChangeDimensionSet:
                case DatasheetServiceMessageType.ListDimensionUnits:
                    message = createChangeDimensionSet(obj.Parameters);
                    break;
                // ListAllDimensions, ListDimensions and, further down, ListDiagrams carry no
                // payload, like ListTemplates. Their parameters are never read, so even keys that
                // would not parse cause no error for these kinds.
                case DatasheetServiceMessageType.ListAllDimensions:
                    message = string.Empty;
                    break;
                case DatasheetServiceMessageType.ListDimensions:
                    message = string.Empty;
                    break;
                // ChangeDimensionUnit is the one kind whose payload is a serialized Dimensions
                // document with no XMLMessage envelope, target id or status around it.
                case DatasheetServiceMessageType.ChangeDimensionUnit:
                    message = createChangeDimensionUnit(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ListDatasheetsByTemplate:
                    message = createListDatasheetsByTemplate(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ListDatasheetsByStatus:
                    message = createListDatasheetsByStatus(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ListDiagramsByObject:
                    message = createListDiagramsByObject(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ListDiagrams:
                    message = string.Empty;
                    break;
                case DatasheetServiceMessageType.GetObjectsDSaDiagram:
                    message = createGetObjectsDSaDiagram(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.RenameDocuments:
                    message = createRenameDocuments(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ListDatasheetObjects:
                    message = createListDatasheetObjects(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ListDatasheetFilters:
                    message = createListDatasheetFilters(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ApplyDatasheetFilter:
                    message = createApplyDatasheetFilter(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ListDatasheetSorts:
                    message = createListDatasheetSorts(obj.Parameters);
                    break;
                case DatasheetServiceMessageType.ApplyDatasheetSort:
                    message = createApplyDatasheetSort(obj.Parameters);
                    break;
            }

            // The payload is stored on obj for every branch, including the empty ones. After the
            // call, obj.Message therefore always reflects this request rather than an earlier one.
            obj.Message = message;

            return message;
        }

        #region Methods creating Service message
        /// <summary>
        /// Builds an ApplyDatasheetSort request. TargetId and Status go to the envelope, and
        /// PageId, FieldId and SortId go to the body. Example:
        /// {"TargetId":"D7","PageId":"P1","FieldId":"F3","SortId":"S2"} yields an XMLMessage with
        /// TargetId D7, Status 1 and one ApplyDatasheetSort item holding P1, F3 and S2. Without
        /// TargetId the envelope target stays an empty string.
        /// </summary>
        private string createApplyDatasheetSort(JObject parameters)
        {
            ApplyDatasheetSort applyDatasheetSort = new ApplyDatasheetSort();
            string targetid = string.Empty;
            // The envelope status starts as "1" and changes only when a Status key is present. The
            // field-level builders below start from the same "1", while the document-level
            // builders that target the literal "App" start from an empty status.
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.ApplyDatasheetSort;
            string xmlMessage = string.Empty;
            foreach (JProperty child in parameters.Properties())
            {
                // Here and in every other builder, a key that reaches this parse must name a
                // DatasheetServiceMessageAttributes member exactly, case included. Otherwise
                // Enum.Parse throws ArgumentException and no payload is produced for the whole
                // request. A known member that the switch does not list is ignored.
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        // child.Value.ToString() returns a JSON string's text without quotes and
                        // renders a JSON null as an empty string. An object or array value comes
                        // out as its JSON text, so scalar values are expected for the flat keys in
                        // every builder.
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Status:
                        status = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        applyDatasheetSort.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        applyDatasheetSort.FieldId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.SortId:
                        applyDatasheetSort.SortId = child.Value.ToString();
                        break;
                    default:
                        break;
                }
            }

            xmlMessage = appendToXMLMessage(applyDatasheetSort, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Uses the general SimpleFieldOperations body with the ListDatasheetSorts tag. The same
        /// body type also serves ListDatasheetFilters and GetFieldProperties, and only the tag
        /// tells them apart in the envelope. Example: {"PageId":"P1","FieldId":"F3"} gives a body
        /// with P1 and F3, an empty target and status 1.
        /// </summary>
        private string createListDatasheetSorts(JObject parameters)
        {
            SimpleFieldOperations getDatasheetSorts = new SimpleFieldOperations();
            string targetid = string.Empty;
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.ListDatasheetSorts;
            string xmlMessage = string.Empty;
            foreach (JProperty child in parameters.Properties())
            {
                // Only TargetId, Status, PageId and FieldId are mapped. A known member such as
                // SortId or Index parses and then falls through the switch without changing the
                // body.
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Status:
                        status = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        getDatasheetSorts.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        getDatasheetSorts.FieldId = child.Value.ToString();
                        break;
                }
            }

            xmlMessage = appendToXMLMessage(getDatasheetSorts, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Builds an ApplyDatasheetFilter request with the same keys as the sort version plus
        /// FilterId and Attach. Attach is copied as text: a JSON boolean true reaches the body as
        /// "True", because JValue renders booleans with bool.ToString, while a JSON string such as
        /// "1" passes through unchanged.
        /// </summary>
        private string createApplyDatasheetFilter(JObject parameters)
        {
            ApplyDatasheetFilter applyDatasheetFilter = new ApplyDatasheetFilter();
            string targetid = string.Empty;
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.ApplyDatasheetFilter;
            string xmlMessage = string.Empty;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Status:
                        status = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        applyDatasheetFilter.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        applyDatasheetFilter.FieldId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FilterId:
                        applyDatasheetFilter.FilterId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Attach:
                        applyDatasheetFilter.Attach = child.Value.ToString();
                        break;
                    default: break;
                }
            }

            xmlMessage = appendToXMLMessage(applyDatasheetFilter, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Same shape as createListDatasheetSorts, with the ListDatasheetFilters tag on a
        /// SimpleFieldOperations body. Example: {"TargetId":"D2","FieldId":"F9"} gives target D2,
        /// status 1, and a body with FieldId F9 and PageId left unset.
        /// </summary>
        private string createListDatasheetFilters(JObject parameters)
        {
            SimpleFieldOperations getDatasheetFilters = new SimpleFieldOperations();
            string targetid = string.Empty;
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.ListDatasheetFilters;
            string xmlMessage = string.Empty;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Status:
                        status = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        getDatasheetFilters.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        getDatasheetFilters.FieldId = child.Value.ToString();
                        break;
                }
            }

            xmlMessage = appendToXMLMessage(getDatasheetFilters, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Returns the DocumentId value itself rather than an XML envelope. With no DocumentId key
        /// the result is string.Empty. Other keys are still parsed, so an unknown name throws even
        /// though nothing else is used.
        /// </summary>
        private string createListDatasheetObjects(JObject parameters)
        {
            string documentID = string.Empty;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.DocumentId:
                        documentID = child.Value.ToString();
                        break;
                }
            }

            return documentID;
        }

        /// <summary>
        /// Builds one DocumentOperations body carrying several datasheets, one per element of the
        /// Datasheets array, each with its own DocumentId, Status and Name. The target is the
        /// literal "App" and the status is empty, with no TargetId override. Example:
        /// {"Datasheets":[{"DocumentId":"12","Name":"Pump A"},{"DocumentId":"13","Name":"Pump B"}]}
        /// gives two Datasheet entries in input order, with Status left null.
        /// </summary>
        private string createRenameDocuments(JObject parameters)
        {
            string xmlMessage = string.Empty;
            DocumentOperations renameDocuments = new DocumentOperations();

            JArray datasheets = null;
            string targetid = "App";
            string status = "";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.RenameDocuments;     
            
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.Datasheets:
                        // The cast requires Datasheets to be a JSON array; an object or a scalar
                        // throws InvalidCastException. When the key is absent, datasheets stays
                        // null and the body is sent with its Datasheet array never set.
                        datasheets = (JArray) child.Value;
                        break;
                }
            }

            if (datasheets != null)
            {
                // Convert given parameters into objects
                List<Bravilio.BELRAVEL.DatasheetService.Message.Datasheet> dsList = new List<Bravilio.BELRAVEL.DatasheetService.Message.Datasheet>();
                var childrenDatasheets = datasheets.Children();

                // Each array element is cast to JObject, so a bare string or number inside the
                // array throws InvalidCastException. The key names inside each element go through
                // the same strict enum parse as the top-level keys.
                foreach (JObject ds in childrenDatasheets)
                {
                    Bravilio.BELRAVEL.DatasheetService.Message.Datasheet currentDS = new Bravilio.BELRAVEL.DatasheetService.Message.Datasheet();
                    foreach (JProperty child in ds.Properties())
                    {
                        DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                        switch (type)
                        {
                            case DatasheetServiceMessageAttributes.DocumentId:
                                currentDS.DocumentId = child.Value.ToString();
                                break;
                            case DatasheetServiceMessageAttributes.Status:
                                currentDS.Status = child.Value.ToString();
                                break;
                            case DatasheetServiceMessageAttributes.Name:
                                currentDS.Name = child.Value.ToString();
                                break;
                        }
                    }
                    // An entry is added even when none of the three keys is present, so the output
                    // always has one Datasheet per array element, possibly with every field null.
                    dsList.Add(currentDS);
                }

                renameDocuments.Datasheet = dsList.ToArray();
            }

            xmlMessage = appendToXMLMessage(renameDocuments, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Returns the ObjectId value as a raw string, with no envelope. If ObjectId is sent as an
        /// array or object, ToString yields its JSON text instead of a single id. With no ObjectId
        /// key the result is string.Empty.
        /// </summary>
        private string createGetObjectsDSaDiagram(JObject parameters)
        {
            string eVimID = string.Empty;

            foreach(JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.ObjectId:
                        eVimID = child.Value.ToString();
                        break;
                }
            }

            return eVimID;
        }

        /// <summary>
        /// Expects ObjectId as an array of objects, each with its own ObjectId key. Example:
        /// {"ObjectId":[{"ObjectId":"A1"},{"ObjectId":"B2"}]} gives ObjectId ["A1","B2"] under
        /// target "App" with an empty status. With no ObjectId key the body goes out with its
        /// ObjectId list unset.
        /// </summary>
        private string createListDiagramsByObject(JObject parameters)
        {
            ListDiagramsByObject listDiagramsByObject = new ListDiagramsByObject();

            JArray objects = null;
            string targetid = "App";
            string status = "";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.ListDiagramsByObject;

            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.ObjectId:
                        objects = (JArray)child.Value;
                        break;
                }
            }
            if (objects != null)
            {
                var list = new List<string>();

                var tokensInParams = objects.Children();

                foreach (JToken token in tokensInParams)
                {
                    // Children<JProperty>() yields nothing for a bare string element such as "A1",
                    // so the lookup returns null and the .Value read below throws
                    // NullReferenceException. Every element must therefore be an object containing
                    // ObjectId. Any other keys in an element are ignored.
                    var jpropertiesInParams = token.Children<JProperty>();
                    var propertyForEVimIDs = jpropertiesInParams.FirstOrDefault(x => x.Name == DatasheetServiceMessageAttributes.ObjectId.ToString());

                    var eVimID = propertyForEVimIDs.Value.ToString();

                    list.Add(eVimID);
                }
                string[] eVimIdsArray = list.ToArray();
                listDiagramsByObject.ObjectId = eVimIdsArray;
            }

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(listDiagramsByObject, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Returns the Status value itself, with no XML. With no Status key the result is
        /// string.Empty. Every key is still parsed, so an unknown name throws.
        /// </summary>
        private string createListDatasheetsByStatus(JObject parameters)
        {
            string status = string.Empty;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.Status:
                        status = child.Value.ToString();
                        break;
                }
            }

            return status;
        }

        /// <summary>
        /// Same nested pattern as createListDiagramsByObject, but over TemplateId. Example:
        /// {"TemplateId":[{"TemplateId":"T1"},{"TemplateId":"T2"}]} gives TemplateId ["T1","T2"],
        /// target "App" and an empty status. Each element must be an object with a TemplateId key,
        /// or the .Value read throws NullReferenceException.
        /// </summary>
        private string createListDatasheetsByTemplate(JObject parameters)
        {
            ListDatasheetsByTemplate listDatasheetsByTemplate = new ListDatasheetsByTemplate();

            string targetid = "App";
            JArray templateIds = null;
            string status = "";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.ListDatasheetsByTemplate;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TemplateId:
                        templateIds = (JArray)child.Value;
                        break;
                }
            }
            if (templateIds != null)
            {
                var list = new List<string>();

                var tokensInParams = templateIds.Children();

                foreach (JToken token in tokensInParams)
                {
                    var jpropertiesInParams = token.Children<JProperty>();
                    var propertyForTemplateIds = jpropertiesInParams.FirstOrDefault(x => x.Name == DatasheetServiceMessageAttributes.TemplateId.ToString());

                    var templateId = propertyForTemplateIds.Value.ToString();

                    list.Add(templateId);
                }
                string[] templateIdArray = list.ToArray();
                listDatasheetsByTemplate.TemplateId = templateIdArray;
            }

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(listDatasheetsByTemplate, targetid, status, choice);
            
            return xmlMessage;
        }

        /// <summary>
        /// The only builder that serializes its own root type instead of going through
        /// appendToXMLMessage, so the output has no envelope, target, status or choice tag. Each
        /// element of the Dimensions array becomes one Dimension holding exactly one DimensionUnit.
        /// That unit always holds one Default, one Decimal, one Scientific and one Engineering
        /// entry, created whether or not the matching keys were sent.
        /// </summary>
        private string createChangeDimensionUnit(JObject parameters)
        {
            Dimensions dimensions = new Dimensions();
            JArray dimensionsArray = null;

            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.Dimensions:
                        // The cast requires an array; any other JSON type throws
                        // InvalidCastException. Without the key, the serialized Dimensions has no
                        // Dimension entries.
                        dimensionsArray = (JArray) child.Value;
                        break;
                }
            }
            if (dimensionsArray != null)
            {
                var dimensionList = new List<Dimension>();

                var tokensInParams = dimensionsArray.Children();

                foreach (JToken token in tokensInParams)
                {
                    // All per-element objects are created inside the loop, so no name, unit or
                    // precision carries over from one dimension to the next.
                    Dimension dimension = new Dimension();
                    DimensionUnit dimensionUnit = new DimensionUnit();
                    var dimensionUnitList = new List<DimensionUnit>();
                    var children = token.Children<JProperty>();
                    var defaultList = new List<Default>();
                    var defaultFormat = new Default();

                    var decimalList = new List<Bravilio.BELRAVEL.DatasheetService.Message.Decimal>();
                    var decimalFormat = new Bravilio.BELRAVEL.DatasheetService.Message.Decimal();

                    var scientificList = new List<Scientific>();
                    var scientificFormat = new Scientific();

                    var engineeringList = new List<Engineering>();
                    var engineeringFormat = new Engineering();

                    foreach (JProperty child in children)
                    {
                        // Flat keys in one element fill different levels. Name goes on the
                        // Dimension, CurrentFormat and UnitId on the DimensionUnit, and the
                        // precision and exponent keys on the four format objects. Example:
                        // {"Name":"Length","UnitId":"mm","Decimal":"2","ScientificExponent":"3"}
                        // gives Dimension Length with unit mm, Decimal precision 2, Scientific
                        // exponent 3 and null values elsewhere.
                        DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                        switch (type)
                        {
                            case DatasheetServiceMessageAttributes.Name:
                                dimension.Name = child.Value.ToString();
                                break;
                            case DatasheetServiceMessageAttributes.CurrentFormat:
                                dimensionUnit.CurrentFormat = child.Value.ToString();
                                break;
                            case DatasheetServiceMessageAttributes.UnitId:
                                dimensionUnit.UnitId = child.Value.ToString();
                                break;
                            case DatasheetServiceMessageAttributes.Default:
                                defaultFormat.Precision = child.Value.ToString();
                                break;
                            case DatasheetServiceMessageAttributes.Decimal:
                                decimalFormat.Precision = child.Value.ToString();
                                break;
                            case DatasheetServiceMessageAttributes.ScientificPrecision:
                                scientificFormat.Precision = child.Value.ToString();
                                break;
                            case DatasheetServiceMessageAttributes.ScientificExponent:
                                scientificFormat.Exponent = child.Value.ToString();
                                break;
                            case DatasheetServiceMessageAttributes.Engineering:
                                engineeringFormat.Precision = child.Value.ToString();
                                break;
                            default:
                                break;
                        }
                    }
                    // Each format is wrapped in a one-entry list and converted to an array,
                    // because the DimensionUnit members are arrays. The entry is added even when
                    // its precision was never set.
                    defaultList.Add(defaultFormat);
                    dimensionUnit.Default = defaultList.ToArray();

                    decimalList.Add(decimalFormat);
                    dimensionUnit.Decimal = decimalList.ToArray();

                    scientificList.Add(scientificFormat);
                    dimensionUnit.Scientific = scientificList.ToArray();

                    engineeringList.Add(engineeringFormat);
                    dimensionUnit.Engineering = engineeringList.ToArray();

                    dimensionUnitList.Add(dimensionUnit);
                    dimension.DimensionUnit = dimensionUnitList.ToArray();

                    dimensionList.Add(dimension);
                }
                dimensions.Dimension = dimensionList.ToArray();
            }

            // A new XmlSerializer for Dimensions is built on each call. Because the target is a
            // StringWriter, whose encoding is UTF-16, the serialized XML declaration names utf-16
            // even though the result is just a .NET string.
            XmlSerializer serializer = new XmlSerializer(typeof(Dimensions));

            using (StringWriter textWriter = new StringWriter())
            {
                serializer.Serialize(textWriter, dimensions);
                string xmlMessage = textWriter.GetStringBuilder().ToString();
                return xmlMessage;
            }
        }

        /// <summary>
        /// Returns the Name value itself, with no XML. This serves both ChangeDimensionSet and
        /// ListDimensionUnits. With no Name key the result is string.Empty.
        /// </summary>
        private string createChangeDimensionSet(JObject parameters)
        {
            string setName = string.Empty;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.Name:
                        setName = child.Value.ToString();
                        break;
                }
            }

            return setName;
        }

        /// <summary>
        /// Wraps exactly one Datasheet, built from DocumentId and Status, in an ExportExcelDocument
        /// body. The datasheet's own Status is separate from the envelope status, which stays
        /// empty. Example: {"DocumentId":"42","Status":"2"} gives one Datasheet 42 with Status 2
        /// under target "App".
        /// </summary>
        private string createExportExcelDocument(JObject parameters)
        {
            ExportExcelDocument exportExcelDocument = new ExportExcelDocument();
            Datasheet datasheetToExport = new Datasheet();

            string targetid = "App";
            string status = "";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.ExportExcelDocument;
            string xmlMessage = string.Empty;

            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.DocumentId:
                        datasheetToExport.DocumentId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Status:
                        datasheetToExport.Status = child.Value.ToString();
                        break;
                }
            }
            // The one-element array is created even when neither key was given, so the body always
            // holds exactly one Datasheet, possibly with null fields.
            Datasheet[] datasheetArray = new Datasheet[] { datasheetToExport };
            exportExcelDocument.Datasheet = datasheetArray;

            xmlMessage = appendToXMLMessage(exportExcelDocument, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Same shape and keys as the Excel export, differing only in the body type and the
        /// ExportPDFDocument tag. Example: {"DocumentId":"42"} gives one Datasheet 42 with Status
        /// null and an empty envelope status.
        /// </summary>
        private string createExportPDFDocument(JObject parameters)
        {
            ExportPDFDocument exportPDFDocument = new ExportPDFDocument();
            Datasheet datasheetToExport = new Datasheet();

            string targetid = "App";
            string status = "";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.ExportPDFDocument;
            string xmlMessage = string.Empty;

            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.DocumentId:
                        datasheetToExport.DocumentId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Status:
                        datasheetToExport.Status = child.Value.ToString();
                        break;
                }
            }
            Datasheet[] datasheetArray = new Datasheet[] { datasheetToExport };
            exportPDFDocument.Datasheet = datasheetArray;

            xmlMessage = appendToXMLMessage(exportPDFDocument, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Same single-datasheet pattern as the two format-specific exports, tagged
        /// ExportDocuments. Multiple documents cannot be requested here, because only one Datasheet
        /// is ever built.
        /// </summary>
        private string createExportDocuments(JObject parameters)
        {
            ExportDocuments exportDocuments = new ExportDocuments();
            Datasheet datasheetToExport = new Datasheet();

            string targetid = "App";
            string status = "";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.ExportDocuments;
            string xmlMessage = string.Empty;

            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.DocumentId:
                        datasheetToExport.DocumentId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Status:
                        datasheetToExport.Status = child.Value.ToString();
                        break;
                }
            }
            Datasheet[] datasheetArray = new Datasheet[] { datasheetToExport };
            exportDocuments.Datasheet = datasheetArray;

            xmlMessage = appendToXMLMessage(exportDocuments, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Sends a bare Datasheet as the item, tagged with whichever choice the dispatcher derived,
        /// SaveDatasheet or LaunchExcelDSEditor. The document id is read from the ID key, not
        /// DocumentId, so a DocumentId key parses but is ignored. Status sets the datasheet's
        /// status while the envelope keeps "1". The target is the literal lowercase "app", written
        /// exactly as given.
        /// </summary>
        private string createDatasheet(Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choiceType, JObject parameters)
        {
            Datasheet datasheet = new Datasheet();
            string targetid = "app";
            string status = "1";
            string xmlMessage = string.Empty ;

            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.Status:
                        datasheet.Status = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.ID:
                        datasheet.DocumentId = child.Value.ToString();
                        break;
                }
            }
           
            xmlMessage = appendToXMLMessage(datasheet, targetid, status, choiceType);
            return xmlMessage;
        }

        /// <summary>
        /// Field is an array of objects, each naming a FieldId and a PageId. Status is never read
        /// from the parameters, so the envelope always carries "1". Example:
        /// {"TargetId":"D1","Field":[{"FieldId":"F1","PageId":"P1"},{"FieldId":"F2","PageId":"P2"}]}
        /// gives two FieldSelector entries in order under target D1.
        /// </summary>
        private string createGetInfoForReport(JObject parameters)
        {
            GetInfoForReport getInfoForReport = new GetInfoForReport();

            string targetid = string.Empty;
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.GetInfoForReport;
            string xmlMessage = string.Empty;

            JArray fields = null;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Field:
                        fields = (JArray) child.Value;
                        break;
                }
            }

            if (fields != null)
            {
                List<FieldSelector> fieldList = new List<FieldSelector>();

                // Iterating the JArray yields its elements directly. Each element must be an
                // object, or Children<JProperty>() is empty and the lookups return null.
                foreach (JToken token in fields)
                {
                    FieldSelector field = new FieldSelector();
                    var children = token.Children<JProperty>();

                    var fieldId = children.FirstOrDefault(x => x.Name == DatasheetServiceMessageAttributes.FieldId.ToString());
                    var pageId = children.FirstOrDefault(x => x.Name == DatasheetServiceMessageAttributes.PageId.ToString());
                    // Both keys are required in every element. A missing FieldId or PageId leaves
                    // FirstOrDefault null, and the .Value read throws NullReferenceException.
                    string fieldIdValue = fieldId.Value.ToString();
                    string pageIdValue = pageId.Value.ToString();

                    field.FieldId = fieldIdValue;
                    field.PageId = pageIdValue;

                    fieldList.Add(field);
                }

                getInfoForReport.Field = fieldList.ToArray();
            }

            xmlMessage = appendToXMLMessage(getInfoForReport, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Collects the page, the field, the corner coordinates TLX, TLY, BRX and BRY, and Value.
        /// It then hands Value to a SketchFieldAddIn bound to the target id and field id. The
        /// add-in's returned string replaces Value, and the XML message is produced only when the
        /// add-in reports hasFullContents. Otherwise the method returns string.Empty, which
        /// createServiceMessage stores and returns as the message.
        /// </summary>
        private string createSetSketchField(JObject parameters)
        {
            SetSketchField setSketchField = new SetSketchField();

            string targetid = string.Empty;
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.SetSketchField;
            string xmlMessage = string.Empty;

            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        setSketchField.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        setSketchField.FieldId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.TLX:
                        setSketchField.TLX = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.TLY:
                        setSketchField.TLY = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.BRX:
                        setSketchField.BRX = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.BRY:
                        setSketchField.BRY = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Value:
                        setSketchField.Value = child.Value.ToString();
                        break;
                }
            }

            // The add-in is created after the loop, so it receives the final TargetId and FieldId
            // whatever order the keys had in the JSON.
            SketchFieldAddIn addIn = new SketchFieldAddIn(targetid, setSketchField.FieldId);

            // The value sent to the service is the add-in's output, not the raw JSON value.
            setSketchField.Value = addIn.HandleMessageFromWeb(setSketchField.Value);

            // When this is false nothing is serialized. The empty result then looks the same as
            // the empty payloads of ListTemplates and similar kinds.
            if (addIn.hasFullContents == true)
            {
                xmlMessage = appendToXMLMessage(setSketchField, targetid, status, choice);
            }
            return xmlMessage;
        }

        /// <summary>
        /// Only TargetId is read. The body is an empty ListDatasheetDimensions and the status is
        /// fixed at "1", so a Status key parses but has no effect.
        /// </summary>
        private string createListDatasheetDimensions(JObject parameters)
        {
            ListDatasheetDimensions listDatasheetDimensions = new ListDatasheetDimensions();
            string targetid = "";
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.ListDatasheetDimensions;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                }
            }
            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(listDatasheetDimensions, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Builds one CreateDocuments request for several datasheets, each from an element with
        /// ObjectId and TemplateId, plus optional CaseId and CreateAsBuiltSummary on the request
        /// itself. Example: {"CaseId":"C1","Datasheets":[{"ObjectId":"O1","TemplateId":"T1"}]}
        /// gives one Datasheet O1/T1 under case C1, with target "App" and an empty status.
        /// </summary>
        private string createCreateDocumentsMessage(JObject parameters)
        {
            CreateDocuments createDocuments = new CreateDocuments();

            string targetid = "App";
            string status = "";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.CreateDocuments;
            JArray datasheets = null;

            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.Datasheets:
                        datasheets = (JArray) child.Value;
                        break;
                    case DatasheetServiceMessageAttributes.CaseId:
                        createDocuments.CaseId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.CreateAsBuiltSummary:
                        // Copied as text, so a JSON boolean true becomes "True" and a JSON string
                        // passes through unchanged.
                        createDocuments.CreateAsBuiltSummary = child.Value.ToString();
                        break;
                }
            }

            if (datasheets != null)
            {
                // Convert given parameters into objects
                List<Bravilio.BELRAVEL.DatasheetService.Message.Datasheet> dsList = new List<Bravilio.BELRAVEL.DatasheetService.Message.Datasheet>();
                // Each element is cast to JObject, so a non-object element throws
                // InvalidCastException. Unlike createRenameDocuments, the element keys are not
                // enum-parsed, so unknown keys inside an element are ignored.
                foreach (JObject ds in datasheets)
                {
                    Bravilio.BELRAVEL.DatasheetService.Message.Datasheet currentDS = new Bravilio.BELRAVEL.DatasheetService.Message.Datasheet();
                    var children = ds.Properties();
                    var objectId = children.FirstOrDefault(x => x.Name == DatasheetServiceMessageAttributes.ObjectId.ToString());
                    var templateId = children.FirstOrDefault(x => x.Name == DatasheetServiceMessageAttributes.TemplateId.ToString());

                    // Both ids are required in every element. A missing one leaves FirstOrDefault
                    // null, and the .Value read throws NullReferenceException.
                    string objID = objectId.Value.ToString();
                    string tempID = templateId.Value.ToString();

                    currentDS.ObjectId = objID;
                    currentDS.TemplateId = tempID;

                    dsList.Add(currentDS);
                }

                createDocuments.Datasheet = dsList.ToArray();
            }

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(createDocuments, targetid, status, choice);
            return  xmlMessage;
        }

        /// <summary>
        /// Reads TargetId for the envelope and Name for the body, and keeps the status at "1".
        /// Example: {"TargetId":"D3","Name":"Length"} gives target D3 and a
        /// ListDatasheetDimensionUnits body named Length.
        /// </summary>
        private string createListDatasheetDimensionUnits(JObject parameters)
        {
            ListDatasheetDimensionUnits listDatasheetDimensionUnits = new ListDatasheetDimensionUnits();
            string targetid = "";
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.ListDatasheetDimensionUnits;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Name:
                        listDatasheetDimensionUnits.Name = child.Value.ToString();
                        break;
                }
            }
            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(listDatasheetDimensionUnits, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Same two keys as the datasheet dimension-unit listing, with a ListDimensionSets body.
        /// Without Name the body's Name is left null, and without TargetId the target is an empty
        /// string.
        /// </summary>
        private string createListDimensionSets(JObject parameters)
        {
            ListDimensionSets listSets = new ListDimensionSets();
            string targetid = "";
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.ListDimensionSets;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Name:
                        listSets.Name = child.Value.ToString();
                        break;
                }
            }
            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(listSets, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// TemplateName is recognized and discarded, so sending it does not throw yet has no
        /// effect. TargetId, Name and UnitId are mapped, and the status is fixed at "1". Example:
        /// {"Name":"Length","UnitId":"mm"} gives a body naming dimension Length with unit mm.
        /// </summary>
        private string createChangeDatasheetDimensionUnit(JObject parameters)
        {
            ChangeDatasheetDimensionUnit changeDimensionUnit = new ChangeDatasheetDimensionUnit();
            string targetid = "";
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.ChangeDatasheetDimensionUnit;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Name:
                        changeDimensionUnit.Name = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.UnitId:
                        changeDimensionUnit.UnitId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.TemplateName:
                        break;
                }
            }

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(changeDimensionUnit, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Maps TargetId and Name only. Unlike createChangeDimensionSet, which returns the bare
        /// Name, this builder wraps it in an XMLMessage tagged ChangeDatasheetDimensionSet.
        /// </summary>
        private string createChangeDatasheetDimensionSet(JObject parameters)
        {
            ChangeDatasheetDimensionSet changeDimensionSet = new ChangeDatasheetDimensionSet();
            string targetid = "";
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.ChangeDatasheetDimensionSet;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Name:
                        changeDimensionSet.Name = child.Value.ToString();
                        break;
                }
            }
            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(changeDimensionSet, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Returns the PageId value itself, with no envelope. It is string.Empty when PageId is
        /// absent.
        /// </summary>
        private string createDeletePage(JObject parameters)
        {
            string pageId = string.Empty;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.PageId:
                        pageId = child.Value.ToString();
                        break;
                }
            }

            return pageId;
        }

        /// <summary>
        /// Reads ObjectId as an array of objects. Example:
        /// {"TargetId":"D1","ObjectId":[{"ObjectId":"A"},{"ObjectId":"B"}]} gives ObjectId
        /// ["A","B"]. Unlike the other by-object builders, the target can be set with TargetId and
        /// the status starts at "1".
        /// </summary>
        private string createListTemplatePagesByObject(JObject parameters)
        {
            ListTemplatePagesByObject getTemplatePagesObj = new ListTemplatePagesByObject();

            JArray objectIds = null;
            string targetid = "";
            string status = "1";

            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.ListTemplatePagesByObject;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.ObjectId:
                        objectIds = (JArray)child.Value;
                        break;
                }
            }

            if (objectIds != null)
            {
                var list = new List<string>();

                var tokensInParams = objectIds.Children();

                foreach (JToken token in tokensInParams)
                {
                    // Each element must be an object containing ObjectId. A bare string has no
                    // JProperty children, so the lookup returns null and the .Value read throws
                    // NullReferenceException.
                    var jpropertiesInParams = token.Children<JProperty>();
                    var propertyForEvimIds = jpropertiesInParams.FirstOrDefault(x => x.Name == DatasheetServiceMessageAttributes.ObjectId.ToString());

                    var eVimId = propertyForEvimIds.Value.ToString();

                    list.Add(eVimId);
                }
                string[] eVimIdsArray = list.ToArray();
                getTemplatePagesObj.ObjectId = eVimIdsArray;
            }

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(getTemplatePagesObj, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Returns the value of the TargetId key itself. No XML is built and every other known key
        /// is ignored.
        /// </summary>
        private string createListTemplatePages(JObject parameters)
        {
            string eVimId = string.Empty;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        eVimId = child.Value.ToString();
                        break;
                }
            }

            return eVimId;
        }

        /// <summary>
        /// Maps PageId, MovePageId and Before to the body. Before is copied as text, so a JSON
        /// boolean true arrives as "True". Example:
        /// {"TargetId":"D1","PageId":"P2","MovePageId":"P5","Before":"1"} gives a MovePage body
        /// with P2, P5 and "1".
        /// </summary>
        private string createMovePage(JObject parameters)
        {
            MovePage movePage = new MovePage();
            string targetid = "";
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.MovePage;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        movePage.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.MovePageId:
                        movePage.MovePageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Before:
                        movePage.Before = child.Value.ToString();
                        break;
                }
            }

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(movePage, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Maps TargetId, PageId and the new Name. Example: {"PageId":"P2","Name":"Inlet"} gives a
        /// RenamePage body for P2 with Name Inlet, target empty and status 1.
        /// </summary>
        private string createRenamePage(JObject parameters)
        {
            RenamePage renamePage = new RenamePage();
            string targetid = "";
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.RenamePage;
            foreach(JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        renamePage.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Name:
                        renamePage.Name = child.Value.ToString();
                        break;
                }
            }

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(renamePage, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Page is an array, and each element is mapped to a PageManipulator. Before and PageId are
        /// set on the InsertPages body itself. Example:
        /// {"PageId":"P3","Before":"1","Page":[{"TemplateId":"T1","TemplatePageId":"TP2"}]} gives
        /// one manipulator with ObjectId "", TemplateId T1 and TemplatePageId TP2.
        /// </summary>
        private string createInsertPages(JObject parameters)
        {
            InsertPages insertPages = new InsertPages();

            JArray page = null;
            string targetid = "";
            string status = "1";

            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.InsertPages;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Before:
                        insertPages.Before = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        insertPages.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Page:
                        page = (JArray)child.Value;
                        break;
                }
            }

            if(page != null)
            {
                var list = new List<PageManipulator>();

                var tokensInParams = page.Children();

                foreach (JToken token in tokensInParams)
                {
                    PageManipulator manipulator = new PageManipulator();
                    var jpropertiesInParams = token.Children<JProperty>();
                    var propertyForObjects = jpropertiesInParams.FirstOrDefault(x => x.Name == DatasheetServiceMessageAttributes.ObjectId.ToString());
                    var propertyForTemplateIds = jpropertiesInParams.FirstOrDefault(x => x.Name == DatasheetServiceMessageAttributes.TemplateId.ToString());
                    var propertyForTemplatePageIds = jpropertiesInParams.FirstOrDefault(x => x.Name == DatasheetServiceMessageAttributes.TemplatePageId.ToString());

                    // ObjectId is optional per element. When absent it is set to string.Empty
                    // rather than left null, so every manipulator carries a non-null ObjectId.
                    if (propertyForObjects == null)
                    {
                        manipulator.ObjectId = string.Empty;
                    }
                    else
                    {
                        manipulator.ObjectId = propertyForObjects.Value.ToString();
                    }
                    // TemplateId and TemplatePageId are required in every element. A missing one
                    // leaves the lookup null, and the .Value read throws NullReferenceException.
                    manipulator.TemplateId = propertyForTemplateIds.Value.ToString();
                    manipulator.TemplatePageId = propertyForTemplatePageIds.Value.ToString();
                    list.Add(manipulator);
                }
                PageManipulator[] pageArray = list.ToArray();
                insertPages.Page = pageArray;
            }

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(insertPages, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Here the envelope status starts empty rather than "1" and can be set with Status.
        /// PageId, FieldId, Index and ConfirmedClass go to the body. Example:
        /// {"FieldId":"F1","Index":"0"} gives an empty target, an empty status and a body with
        /// FieldId F1 and Index 0.
        /// </summary>
        private string createGetOptions(JObject parameters)
        {
            GetOptions getOptions = new GetOptions();

            string targetid = "";
            string status = "";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.GetOptions;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Status:
                        status = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        getOptions.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        getOptions.FieldId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Index:
                        getOptions.Index = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.ConfirmedClass:
                        getOptions.ConfirmedClass = child.Value.ToString();
                        break;
                }
            }

            return appendToXMLMessage(getOptions, targetid, status, choice);
        }

        /// <summary>
        /// Only HoldName and HoldReason are read. The target is fixed at "App" and the status is
        /// empty, so a TargetId or Status key parses but is ignored.
        /// </summary>
        private string createCreateHold(JObject parameters)
        {
            CreateHold createHold = new CreateHold();

            string targetid = "App";
            string status = "";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.CreateHold;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.HoldName:
                        createHold.HoldName = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.HoldReason:
                        createHold.HoldReason = child.Value.ToString();
                        break;
                }
            }

            return appendToXMLMessage(createHold, targetid, status, choice);
        }

        /// <summary>
        /// Maps PageId and TargetId, and keeps the status at "1". Example:
        /// {"TargetId":"D4","PageId":"P1"} gives a DatasheetOverspill body for P1 under target D4.
        /// </summary>
        private string createDatasheetOverspill(JObject parameters)
        {
            DatasheetOverspill datasheetOS = new DatasheetOverspill();
            string targetid = "";
            string status = "1";

            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.DatasheetOverspill;

            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.PageId:
                        datasheetOS.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                }
            }

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(datasheetOS, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Maps the page, the lock, hold and secure flags, HoldId and ConfirmedClass as text, plus
        /// a FieldId array. Example:
        /// {"PageId":"P1","IsLocked":"1","FieldId":[{"ID":"F1"},{"ID":"F2","Index":"3"}]} gives
        /// FieldId entries F1, with Index null, and F2, with Index 3.
        /// </summary>
        private string createSetFieldStatus(JObject parameters)
        {
            SetFieldStatus setFieldStatus = new SetFieldStatus();
            string targetid = "";
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.SetFieldStatus;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        setFieldStatus.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.IsLocked:
                        setFieldStatus.IsLocked = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.IsHeld:
                        setFieldStatus.IsHeld = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.HoldId:
                        setFieldStatus.HoldId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.IsSecured:
                        setFieldStatus.IsSecured = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.ConfirmedClass:
                        setFieldStatus.ConfirmedClass = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        var fieldList = new List<FieldId>();

                        foreach (var colField in child.Value)
                        {
                            FieldId field = new FieldId();

                            // colField["ID"] returns null when ID is missing, and ToString on null
                            // throws NullReferenceException, so ID is mandatory. Index is tested
                            // for null first and left null when absent. An element that is not an
                            // object makes the string indexer throw.
                            field.ID = colField["ID"].ToString();
                            field.Index = (colField["Index"] == null)? null:colField["Index"].ToString();
                            fieldList.Add(field);
                        }
                        setFieldStatus.FieldId = fieldList.ToArray();
                        break;
                }
            }

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(setFieldStatus, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Builds a GetFieldStatus request with the same FieldId array handling as
        /// createSetFieldStatus. Only PageId and TargetId are read besides it, and the status stays
        /// "1".
        /// </summary>
        private string createGetFieldStatus(JObject parameters)
        {
            GetFieldStatus getFieldStatus = new GetFieldStatus();
            FieldId field = new FieldId();
            string targetid = "";
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.GetFieldStatus;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.PageId:
                        getFieldStatus.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        var fieldList = new List<FieldId>();

                        foreach (var colField in child.Value)
                        {
                            // A new FieldId is created for each element before it is filled.
                            // Because the variable declared before the loop is reassigned, each
                            // list entry is a distinct object and no entry is changed by later
                            // iterations.
                            field = new FieldId();
                            field.ID = colField["ID"].ToString();
                            field.Index = (colField["Index"] == null) ? null : colField["Index"].ToString();
                            fieldList.Add(field);
                        }
                        getFieldStatus.FieldId = fieldList.ToArray();
                        break;
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                }
            }

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(getFieldStatus, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Maps CaseId to the body and TargetId to the envelope, with the status fixed at "1".
        /// Example: {"TargetId":"D1","CaseId":"C2"} gives a RecaseDocuments body with case C2.
        /// </summary>
        private string createRecaseDocuments(JObject parameters)
        {
            RecaseDocuments recaseDocuments = new RecaseDocuments();
            string targetid = "";
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.RecaseDocuments;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.CaseId:
                        recaseDocuments.CaseId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                }
            }

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(recaseDocuments, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Maps PageId, FieldId, Index and CaseId to the body. Example:
        /// {"PageId":"P1","FieldId":"F7","Index":"2","CaseId":"C3"} gives a CopyFieldCase body with
        /// all four values under an empty target.
        /// </summary>
        private string createCopyFieldCase(JObject parameters)
        {
            CopyFieldCase copyFieldCase = new CopyFieldCase();
            string targetid = "";
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.CopyFieldCase;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        copyFieldCase.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        copyFieldCase.FieldId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Index:
                        copyFieldCase.Index = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.CaseId:
                        copyFieldCase.CaseId = child.Value.ToString();
                        break;
                }
            }

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(copyFieldCase, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// CaseId is always "-1". It is set before the loop and no case maps to it, so a CaseId key
        /// in the JSON parses but changes nothing. Only TargetId, PageId and FieldId are read.
        /// </summary>
        private string createHideFieldCase(JObject parameters)
        {
            HideFieldCase hideFieldCase = new HideFieldCase();
            string targetid = "";
            string status = "1";
            string caseId = "-1";

            hideFieldCase.CaseId = caseId;

            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.HideFieldCase;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        hideFieldCase.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        hideFieldCase.FieldId = child.Value.ToString();
                        break;
                }
            }

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(hideFieldCase, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Unlike the hide variant, CaseId comes from the JSON and stays null when absent. Example:
        /// {"PageId":"P1","FieldId":"F7","CaseId":"C3"} gives a ShowFieldCase body for case C3.
        /// </summary>
        private string createShowFieldCase(JObject parameters)
        {
            ShowFieldCase showFieldCase = new ShowFieldCase();
            string targetid = "";
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.ShowFieldCase;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        showFieldCase.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        showFieldCase.FieldId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.CaseId:
                        showFieldCase.CaseId = child.Value.ToString();
                        break;
                }
            }

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(showFieldCase, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Maps PageId and CaseId to the body and TargetId to the envelope. Without CaseId the
        /// body's CaseId stays null.
        /// </summary>
        private string createSetPageCase(JObject parameters)
        {
            SetPageCase setPageCase = new SetPageCase();
            string targetid = "";
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.SetPageCase;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.PageId:
                        setPageCase.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.CaseId:
                        setPageCase.CaseId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                }
            }

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(setPageCase, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Wraps one Datasheet, identified by DocumentId, in an IssueDocuments body carrying
        /// Revision and IssueReason. MinorRevision is always string.Empty, because no key maps to
        /// it. Example: {"DocumentId":"9","Revision":"B","IssueReason":"Approved"} gives document 9
        /// at revision B under target "App" with an empty status.
        /// </summary>
        private string createIssueDocuments(JObject parameters)
        {
            IssueDocuments issueDocuments = new IssueDocuments();
            Datasheet datasheetToIssue = new Datasheet();

            string targetid = "App";
            string status = "";
            string xmlMessage = string.Empty;
            string minorRevision = string.Empty;

            issueDocuments.MinorRevision = minorRevision;

            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.IssueDocuments;

            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.DocumentId:
                        datasheetToIssue.DocumentId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Revision:
                        issueDocuments.Revision = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.IssueReason:
                        issueDocuments.IssueReason = child.Value.ToString();
                        break;
                }
            }
            Datasheet[] datasheetArray = new Datasheet[] { datasheetToIssue };
            issueDocuments.Datasheet = datasheetArray;

            xmlMessage = appendToXMLMessage(issueDocuments, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Builds a DocumentOperations body holding exactly one Datasheet, whose DocumentId comes
        /// from the parameters, plus an optional Confirmed flag. Only the presence of an operation
        /// key matters, never its value. Example: dispatched as CloseDocuments with
        /// {"Submit":true,"DocumentId":"9"}, the tag becomes SubmitDocuments and the body carries
        /// document 9.
        /// </summary>
        private string createDocumentOperations(JObject parameters, DatasheetServiceMessageType serviceMessageType)
        {
            DocumentOperations documentOperations = new DocumentOperations();
            Datasheet datasheet = new Datasheet();

            string targetid = "App";
            string status = "";
            string xmlMessage = string.Empty;
            // The starting tag is derived from the name of the dispatched type. ItemsChoiceType
            // must therefore contain CheckDocuments, CloseDocuments, SubmitDocuments and
            // WithdrawDocuments with identical spelling, or Enum.Parse throws.
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = (Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType)Enum.Parse(typeof(Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType), serviceMessageType.ToString());

            foreach (JProperty child in parameters.Properties())
            {
                // The operation keys "Submit", "Check", "Withdraw" and "Close" are matched by
                // literal name before the enum parse. They must be caught here and skipped with
                // continue, because they may not parse as a DatasheetServiceMessageAttributes name
                // and Enum.Parse would throw. When several appear, the last one wins. When none
                // appears, the choice is the dispatched service method.
                switch (child.Name)
                {
                    case "Submit":
                        choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.SubmitDocuments;
                        continue;
                    case "Check":
                        choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.CheckDocuments;
                        continue;
                    case "Withdraw":
                        choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.WithdrawDocuments;
                        continue;
                    case "Close":
                        choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.CloseDocuments;
                        continue;
                }

                // Only keys that are not operation names reach this parse, and they must be
                // DatasheetServiceMessageAttributes members.
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.Confirmed:
                        documentOperations.Confirmed = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.DocumentId:
                        datasheet.DocumentId = child.Value.ToString();
                        break;
                }
            }
            // The one-element array is built even when DocumentId was absent, so the body always
            // holds exactly one Datasheet.
            Datasheet[] datasheetArray = new Datasheet[] { datasheet };
            documentOperations.Datasheet = datasheetArray;

            xmlMessage = appendToXMLMessage(documentOperations, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Maps PageId, AnnotationId and the X and Y coordinates. Coordinates are copied as text: a
        /// JSON number goes through JValue.ToString, which formats with the current culture, so
        /// 12.5 can become "12,5" under a comma-decimal culture. A JSON string passes through
        /// unchanged.
        /// </summary>
        private string createMoveAnnotationMessage(JObject parameters)
        {
            MoveAnnotation moveAnnotation = new MoveAnnotation();
            string targetid = string.Empty;
            string status = "1";
            string xmlMessage = string.Empty;
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.MoveAnnotation;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Status:
                        status = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        moveAnnotation.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.AnnotationId:
                        moveAnnotation.AnnotationId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.X:
                        moveAnnotation.X = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Y:
                        moveAnnotation.Y = child.Value.ToString();
                        break;
                }
            }

            xmlMessage = appendToXMLMessage(moveAnnotation, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Maps PageId, AnnotationId and the new Value, with Status able to replace the default
        /// "1". Example: {"PageId":"P1","AnnotationId":"A4","Value":"Check"} gives a SetAnnotation
        /// body with those three values.
        /// </summary>
        private string createSetAnnotationMessage(JObject parameters)
        {
            SetAnnotation setAnnotation = new SetAnnotation();
            string targetid = string.Empty;
            string status = "1";
            string xmlMessage = string.Empty;
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.SetAnnotation;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Status:
                        status = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        setAnnotation.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Value:
                        setAnnotation.Value = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.AnnotationId:
                        setAnnotation.AnnotationId = child.Value.ToString();
                        break;
                }
            }

            xmlMessage = appendToXMLMessage(setAnnotation, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Maps PageId, Value, the X and Y position and Markup. No AnnotationId is read, so one
        /// sent in the JSON is ignored. The same culture-dependent rendering of JSON numbers
        /// applies to X and Y.
        /// </summary>
        private string createCreateAnnotationMessage(JObject parameters)
        {
            CreateAnnotation createAnnotation = new CreateAnnotation();
            string targetid = string.Empty;
            string status = "1";
            string xmlMessage = string.Empty;
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.CreateAnnotation;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Status:
                        status = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        createAnnotation.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Value:
                        createAnnotation.Value = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.X:
                        createAnnotation.X = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Y:
                        createAnnotation.Y = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Markup:
                        createAnnotation.Markup = child.Value.ToString();
                        break;
                }
            }

            xmlMessage = appendToXMLMessage(createAnnotation, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Maps PageId, UnitId and Index. FieldId is not mapped, so a FieldId key parses and is
        /// ignored. Example: {"PageId":"P1","UnitId":"mm","Index":"0"} gives a SetUnit body with
        /// those values under an empty target.
        /// </summary>
        private string createSetUnitMessage(JObject parameters)
        {
            SetUnit setUnit = new SetUnit();
            string targetid = string.Empty;
            string status = "1";
            string xmlMessage = string.Empty;
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.SetUnit;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        setUnit.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.UnitId:
                        setUnit.UnitId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Index:
                        setUnit.Index = child.Value.ToString();
                        break;
                }
            }

            xmlMessage = appendToXMLMessage(setUnit, targetid, status, choice);
            return xmlMessage;
        }

        private string createSetDateFieldMessage(JObject parameters)
        {
            SetDateField setDateField = new SetDateField();
            string targetid = string.Empty;
            string status = "1";
            string xmlMessage = string.Empty;
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.SetDateField;
            // ConfirmedClass is preset to string.Empty, so it is never null in the body even when
            // the JSON omits it. A Status key parses but is ignored, so the envelope status stays
            // "1".
            setDateField.ConfirmedClass = string.Empty;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        setDateField.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        setDateField.FieldId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Value:
                        setDateField.Value = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.ConfirmedClass:
                        setDateField.ConfirmedClass = child.Value.ToString();
                        break;
                }
            }

            xmlMessage = appendToXMLMessage(setDateField, targetid, status, choice);
            return xmlMessage;
        }

        private string createSetIntegerFieldMessage(JObject parameters)
        {
            SetIntegerField setIntegerField = new SetIntegerField();
            string targetid = string.Empty;
            string status = "1";
            string xmlMessage = string.Empty;
            // Published defaults to "1" and is overridden only by a Published key. Example:
            // {"PageId":"P1","FieldId":"F4","Value":12} gives Value "12" from the JSON integer,
            // with Published still "1". Prefix, Postfix, Substitution, ConfirmedClass, Format and
            // Index are copied only when present.
            setIntegerField.Published = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.SetIntegerField;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        setIntegerField.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        setIntegerField.FieldId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Value:
                        setIntegerField.Value = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Index:
                        setIntegerField.Index = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Published:
                        setIntegerField.Published = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Prefix:
                        setIntegerField.Prefix = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Postfix:
                        setIntegerField.Postfix = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Substitution:
                        setIntegerField.Substitution = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.ConfirmedClass:
                        setIntegerField.ConfirmedClass = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Format:
                        setIntegerField.Format = child.Value.ToString();
                        break;
                }
            }

            xmlMessage = appendToXMLMessage(setIntegerField, targetid, status, choice);
            return xmlMessage;
        }

        private string createSetRealFieldMessage(JObject parameters)
        {
            SetRealField setRealField = new SetRealField();
            string targetid = string.Empty;
            string status = "1";
            string xmlMessage = string.Empty;
            // Published defaults to "1", as for integer fields, and the same optional keys are
            // mapped. A JSON number Value such as 0.25 is formatted with the current culture and
            // may become "0,25". Sending the value as a JSON string keeps its exact text.
            setRealField.Published = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.SetRealField;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        setRealField.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        setRealField.FieldId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Value:
                        setRealField.Value = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Published:
                        setRealField.Published = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Prefix:
                        setRealField.Prefix = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Postfix:
                        setRealField.Postfix = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Substitution:
                        setRealField.Substitution = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.ConfirmedClass:
                        setRealField.ConfirmedClass = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Format:
                        setRealField.Format = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Index:
                        setRealField.Index = child.Value.ToString();
                        break;
                }
            }

            xmlMessage = appendToXMLMessage(setRealField, targetid, status, choice);
            return xmlMessage;
        }

        private string createSetRadioFieldMessage(JObject parameters)
        {
            // Maps PageId, FieldId, Value and ConfirmedClass. No Index key is read, so one sent in
            // the JSON is ignored. Example: {"FieldId":"F2","Value":"Option B"} gives a
            // SetRadioField body with Value Option B.
            SetRadioField setRadioField = new SetRadioField();
            string targetid = string.Empty;
            string status = "1";
            string xmlMessage = string.Empty;
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.SetRadioField;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        setRadioField.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        setRadioField.FieldId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Value:
                        setRadioField.Value = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.ConfirmedClass:
                        setRadioField.ConfirmedClass = child.Value.ToString();
                        break;
                }
            }

            xmlMessage = appendToXMLMessage(setRadioField, targetid, status, choice);
            return xmlMessage;
        }

        private string createSetCheckFieldMessage(JObject parameters)
        {
            // Maps PageId, FieldId, Value, Index and ConfirmedClass, with status "1" and a target
            // from TargetId. A JSON boolean Value arrives as "True" or "False".
            SetCheckField setCheckField = new SetCheckField();
            string targetid = string.Empty;
            string status = "1";
            string xmlMessage = string.Empty;
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.SetCheckField;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        setCheckField.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        setCheckField.FieldId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Value:
                        setCheckField.Value = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Index:
                        setCheckField.Index = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.ConfirmedClass:
                        setCheckField.ConfirmedClass = child.Value.ToString();
                        break;
                }
            }

            xmlMessage = appendToXMLMessage(setCheckField, targetid, status, choice);
            return xmlMessage;
        }

        private string createSetBoolFieldMessage(JObject parameters)
        {
            // Same keys as the check-field builder. A JSON boolean Value is rendered by
            // bool.ToString as "True" or "False", while a JSON string such as "1" is copied
            // unchanged.
            SetBoolField setBoolField = new SetBoolField();
            string targetid = string.Empty;
            string status = "1";
            string xmlMessage = string.Empty;
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.SetBoolField;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        setBoolField.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        setBoolField.FieldId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Value:
                        setBoolField.Value = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Index:
                        setBoolField.Index = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.ConfirmedClass:
                        setBoolField.ConfirmedClass = child.Value.ToString();
                        break;
                }
            }

            xmlMessage = appendToXMLMessage(setBoolField, targetid, status, choice);
            return xmlMessage;
        }

        private string createSetStringFieldMessage(JObject parameters)
        {
            // Maps PageId, FieldId, Value, Index and ConfirmedClass. A JSON null Value becomes an
            // empty string, because JValue.ToString returns string.Empty for null.
            SetStringField setStringField = new SetStringField();
            string targetid = string.Empty;
            string status = "1";
            string xmlMessage = string.Empty;
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.SetStringField;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        setStringField.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        setStringField.FieldId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Value:
                        setStringField.Value = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Index:
                        setStringField.Index = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.ConfirmedClass:
                        setStringField.ConfirmedClass = child.Value.ToString();
                        break;
                }
            }

            xmlMessage = appendToXMLMessage(setStringField, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Reads FieldId as an array of objects with a required ID and an optional Index, like
        /// createGetFieldStatus. Example: {"PageId":"P1","FieldId":[{"ID":"F1","Index":"0"}]} gives
        /// one FieldId entry F1 with Index 0. A Status key parses but is ignored.
        /// </summary>
        private string createGetFieldFormatMessage(JObject parameters)
        {
            GetFieldFormat getFieldFormat = new GetFieldFormat();
            string targetid = string.Empty;
            string status = "1";
            string xmlMessage = string.Empty;
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.GetFieldFormat;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.PageId:
                        getFieldFormat.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        var fieldList = new List<FieldId>();

                        foreach (var colField in child.Value)
                        {
                            FieldId field = new FieldId();
                            field.ID = colField["ID"].ToString();
                            field.Index = (colField["Index"] == null) ? null : colField["Index"].ToString();
                            fieldList.Add(field);
                        }
                        getFieldFormat.FieldId = fieldList.ToArray();
                        break;
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                }
            }

            xmlMessage = appendToXMLMessage(getFieldFormat, targetid, status, choice);
            return xmlMessage;
        }

        private string createSetFieldFormatMessage(JObject parameters)
        {
            SetFieldFormat setFieldFormat = new SetFieldFormat();
            string targetid = string.Empty;
            string status = "1";
            string xmlMessage = string.Empty;
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.SetFieldFormat;
            foreach (JProperty child in parameters.Properties())
            {
                // The five format keys are matched by literal name before the enum parse and
                // skipped with continue, so they are handled whether or not they are
                // DatasheetServiceMessageAttributes members. Every other key still has to parse.
                switch (child.Name)
                {
                    case "Format":
                        setFieldFormat.Format = child.Value.ToString();
                        continue;
                    case "BoolFormat":
                        setFieldFormat.BoolFormat = child.Value.ToString();
                        continue;
                    case "DateFormat":
                        setFieldFormat.DateFormat = child.Value.ToString();
                        continue;
                    case "RealFormat":
                        setFieldFormat.RealFormat = child.Value.ToString();
                        continue;
                    case "IntegerFormat":
                        setFieldFormat.IntegerFormat = child.Value.ToString();
                        continue;
                }

                // Keys that reach this point set the target, page, the FieldId array of ID and
                // Index objects, and both alignments. Example:
                // {"FieldId":[{"ID":"F1"}],"RealFormat":"0.00","Alignment":"Right"} gives
                // RealFormat 0.00, Alignment Right and one FieldId F1.
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        setFieldFormat.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        var fieldList = new List<FieldId>();

                        foreach (var colField in child.Value)
                        {
                            FieldId field = new FieldId();
                            field.ID = colField["ID"].ToString();
                            field.Index = (colField["Index"] == null) ? null : colField["Index"].ToString();
                            fieldList.Add(field);
                        }
                        setFieldFormat.FieldId = fieldList.ToArray();
                        break;
                    case DatasheetServiceMessageAttributes.Alignment:
                        setFieldFormat.Alignment = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.VerticalAlignment:
                        setFieldFormat.VerticalAlignment = child.Value.ToString();
                        break;
                }
            }

            xmlMessage = appendToXMLMessage(setFieldFormat, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Maps PageId, FieldId, Primary and Index, with status "1". Example:
        /// {"TargetId":"D1","FieldId":"F5","Primary":"1"} gives a GetFieldObject body for F5 with
        /// Primary 1.
        /// </summary>
        private string createGetFieldObjectMessage(JObject parameters)
        {
            GetFieldObject getFieldObject = new GetFieldObject();
            string targetid = string.Empty;
            string status = "1";
            string xmlMessage = string.Empty;
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.GetFieldObject;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        getFieldObject.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        getFieldObject.FieldId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Primary:
                        getFieldObject.Primary = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Index:
                        getFieldObject.Index = child.Value.ToString();
                        break;
                }
            }

            xmlMessage = appendToXMLMessage(getFieldObject, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Fills a SimpleFieldOperations body, the same type used for the sort and filter listings,
        /// with PageId, FieldId and Index, tagged GetFieldProperties. Only the tag distinguishes it
        /// from those listings.
        /// </summary>
        private string createGetFieldPropertiesMessage(JObject parameters)
        {
            SimpleFieldOperations getFieldProperties = new SimpleFieldOperations();
            string targetid = string.Empty;
            string status = "1";
            string xmlMessage = string.Empty;
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.GetFieldProperties;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        getFieldProperties.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        getFieldProperties.FieldId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Index:
                        getFieldProperties.Index = child.Value.ToString();
                        break;
                }
            }

            xmlMessage = appendToXMLMessage(getFieldProperties, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Maps PageId and UnitId. TemplateName is recognized and discarded, so sending it neither
        /// throws nor changes the message.
        /// </summary>
        private string createGetUnitsMessage(JObject parameters)
        {
            GetUnits getUnits = new GetUnits();
            string targetid = string.Empty;
            string status = "1";
            string xmlMessage = string.Empty;
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.GetUnits;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        getUnits.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.UnitId:
                        getUnits.UnitId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.TemplateName:
                        break;
                }
            }

            xmlMessage = appendToXMLMessage(getUnits, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Returns the TemplateName value itself, with no XML. It is string.Empty when the key is
        /// absent.
        /// </summary>
        private string createGetTemplateFileMessage(JObject parameters)
        {
            string templateName = string.Empty;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TemplateName:
                        templateName = child.Value.ToString();
                        break;
                }
            }

            return templateName;
        }

        /// <summary>
        /// Uses DocumentOperations, the same body type as rename and the document operations, with
        /// exactly one Datasheet built from DocumentId and Status and tagged OpenDocuments.
        /// Example: {"DocumentId":"9","Status":"1"} gives document 9 with Status 1 under target
        /// "App" and an empty envelope status.
        /// </summary>
        private string createOpenDocumentsMessage(JObject parameters)
        {
            DocumentOperations openDocuments = new DocumentOperations();
            Datasheet datasheetToOpen = new Datasheet();

            string targetid = "App";
            string status = "";
            string xmlMessage = string.Empty;
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.OpenDocuments;

            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.DocumentId:
                        datasheetToOpen.DocumentId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Status:
                        datasheetToOpen.Status = child.Value.ToString();
                        break;
                }
            }
            Datasheet[] datasheetArray = new Datasheet[] { datasheetToOpen };
            openDocuments.Datasheet = datasheetArray;

            xmlMessage = appendToXMLMessage(openDocuments, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Returns the PageId value itself, with no envelope. It is string.Empty when PageId is
        /// absent.
        /// </summary>
        private string createOpenPageMessage(JObject parameters)
        {
            string pageId = string.Empty;
            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.PageId:
                        pageId = child.Value.ToString();
                        break;
                }
            }

            return pageId;
        }

        private string createShowPrimaryObjectsMessage(JObject parameters)
        {
            // Field is an array of objects with a required FieldId and an optional Index. Missing
            // FieldId makes ToString on null throw NullReferenceException. Example:
            // {"PageId":"P1","Field":[{"FieldId":"F1"},{"FieldId":"F2","Index":"1"}]} gives two
            // selectors, the first with Index null.
            ShowPrimaryObjects showPrimaryObjects = new ShowPrimaryObjects();

            string targetid = "";
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.ShowPrimaryObjects;

            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Status:
                        status = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        showPrimaryObjects.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Field:
                        var fieldList = new List<FieldSelector>();

                        foreach (var colField in child.Value)
                        {
                            FieldSelector field = new FieldSelector();
                            field.FieldId = colField["FieldId"].ToString();
                            field.Index = (colField["Index"] == null)?null:colField["Index"].ToString();
                            fieldList.Add(field);
                        }
                        showPrimaryObjects.Field = fieldList.ToArray();

                        break;
                }
            }

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(showPrimaryObjects, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Confirmed defaults to "1" and is replaced only by a Confirmed key. Field entries need
        /// FieldId, while ObjectId and Index are optional and left null when absent. Example:
        /// {"Field":[{"FieldId":"F1","ObjectId":"O3"}]} gives one selector F1/O3 with Index null
        /// and Confirmed 1.
        /// </summary>
        private string createShowFieldObjectsMessage(JObject parameters)
        {
            ShowFieldObjects showFieldObjects = new ShowFieldObjects();
            showFieldObjects.Confirmed = "1";

            string targetid = "";
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.ShowFieldObjects;

            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Status:
                        status = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        showFieldObjects.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Field:
                        var fieldList = new List<FieldSelector>();

                        foreach (var colField in child.Value)
                        {
                            FieldSelector field = new FieldSelector();
                            field.FieldId = colField["FieldId"].ToString();
                            field.ObjectId = (colField["ObjectId"] == null) ? null : colField["ObjectId"].ToString();
                            field.Index = (colField["Index"] == null) ? null : colField["Index"].ToString();
                            fieldList.Add(field);
                        }
                        showFieldObjects.Field = fieldList.ToArray();

                        break;
                    case DatasheetServiceMessageAttributes.Confirmed:
                        showFieldObjects.Confirmed = child.Value.ToString();
                        break;
                }
            }

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(showFieldObjects, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Confirmed defaults to "0" here, unlike the show variant's "1". FieldId, ObjectId and
        /// Index are flat keys that fill a single selector, so only one field can be hidden per
        /// request. Example: {"PageId":"P1","FieldId":"F1","ObjectId":"O3"} gives one selector
        /// F1/O3.
        /// </summary>
        private string createHideFieldObjectsMessage(JObject parameters)
        {
            HideFieldObjects hideFieldObjs = new HideFieldObjects();
            hideFieldObjs.Confirmed = "0";
            FieldSelector fieldSelector = new FieldSelector();
  
            string targetid = "";
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.HideFieldObjects;

            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Status:
                        status = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        hideFieldObjs.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        fieldSelector.FieldId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.ObjectId:
                        fieldSelector.ObjectId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Index:
                        fieldSelector.Index = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Confirmed:
                        hideFieldObjs.Confirmed = child.Value.ToString();
                        break;
                }
            }
            // The selector array is built even when no selector keys arrived, so the body always
            // holds exactly one FieldSelector, possibly with null values.
            hideFieldObjs.Field = new FieldSelector[] { fieldSelector };

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(hideFieldObjs, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Same flat-key, single-selector shape as the hide builder, with Confirmed defaulting to
        /// "0" and the DeleteFieldObjects tag. Example:
        /// {"FieldId":"F1","Index":"2","Confirmed":"1"} gives one selector F1 at index 2 with
        /// Confirmed 1.
        /// </summary>
        private string createDeleteFieldObjectsMessage(JObject parameters)
        {
            DeleteFieldObjects deleteFieldObjs = new DeleteFieldObjects();
            deleteFieldObjs.Confirmed = "0";
            FieldSelector fieldSelector = new FieldSelector();

            string targetid = "";
            string status = "1";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.DeleteFieldObjects;

            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.TargetId:
                        targetid = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Status:
                        status = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.PageId:
                        deleteFieldObjs.PageId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.FieldId:
                        fieldSelector.FieldId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.ObjectId:
                        fieldSelector.ObjectId = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Index:
                        fieldSelector.Index = child.Value.ToString();
                        break;
                    case DatasheetServiceMessageAttributes.Confirmed:
                        deleteFieldObjs.Confirmed = child.Value.ToString();
                        break;
                }
            }
            deleteFieldObjs.Field = new FieldSelector[] { fieldSelector };

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(deleteFieldObjs, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Reads ObjectId as an array of objects, each with its own ObjectId. Example:
        /// {"ObjectId":[{"ObjectId":"O1"},{"ObjectId":"O2"}]} gives ObjectId ["O1","O2"] under
        /// target "App" with an empty status. A bare string element leaves the lookup null, and the
        /// .Value read throws NullReferenceException.
        /// </summary>
        private string createListDatasheetsByObject(JObject parameters)
        {
            ListDatasheetsByObject listDatasheetsByObject = new ListDatasheetsByObject();

            JArray objects = null;
            string targetid = "App";
            string status = "";
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice = Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType.ListDatasheetsByObject;

            foreach (JProperty child in parameters.Properties())
            {
                DatasheetServiceMessageAttributes type = (DatasheetServiceMessageAttributes)Enum.Parse(typeof(DatasheetServiceMessageAttributes), child.Name);
                switch (type)
                {
                    case DatasheetServiceMessageAttributes.ObjectId:
                        objects = (JArray)child.Value;
                        break;
                }
            }
            if (objects != null)
            {
                var list = new List<string>();

                var tokensInParams = objects.Children();

                foreach (JToken token in tokensInParams)
                {
                    var jpropertiesInParams = token.Children<JProperty>();
                    var propertyForObjects = jpropertiesInParams.FirstOrDefault(x => x.Name == DatasheetServiceMessageAttributes.ObjectId.ToString());

                    var eVimID = propertyForObjects.Value.ToString();

                    list.Add(eVimID);
                }
                string[] eVimIdArray = list.ToArray();
                listDatasheetsByObject.ObjectId = eVimIdArray;
                
            }

            string xmlMessage = string.Empty;
            xmlMessage = appendToXMLMessage(listDatasheetsByObject, targetid, status, choice);
            return xmlMessage;
        }

        /// <summary>
        /// Every XML-producing builder except createChangeDimensionUnit ends here. The body becomes
        /// the single entry of Items and its tag the single entry of ItemsElementName, so the two
        /// arrays line up by index with one entry each. The target id and status are copied into
        /// the envelope as given, including empty strings.
        /// </summary>
        private string appendToXMLMessage(object messageChoice, string targetID, string status, Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType choice)
        {
            XMLMessage xmlMessage = new XMLMessage();
            
            object[] item = new object[] { messageChoice } ;
            Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType[] choices = new Bravilio.BELRAVEL.DatasheetService.Message.ItemsChoiceType[] { choice };

            xmlMessage.ItemsElementName = choices;
            xmlMessage.TargetId = targetID;
            xmlMessage.Status = status;
            xmlMessage.Items = item;

            // A new serializer for XMLMessage is built on each call. As in
            // createChangeDimensionUnit, writing to a StringWriter makes the XML declaration name
            // utf-16, and the full document text is returned.
            var serializer = new XmlSerializer(typeof(XMLMessage));

            using (var sw = new StringWriter())
            {
                serializer.Serialize(sw, xmlMessage);
                string message = sw.GetStringBuilder().ToString();
                return message;
            }
        }
        #endregion
    }
}
