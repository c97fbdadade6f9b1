/*
 * Serves as the root request type for the datasheet service, with sibling message classes such as
 * SetStringField travelling as entries of its Items array. XmlSerializer writes Items as a flat
 * run of child elements and takes each element's name from the matching ItemsElementName entry. On
 * reading it fills both arrays together, so a caller building a request must set each payload
 * object and its element-name choice side by side. TargetId and Status sit on the envelope element
 * itself as plain string attributes.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    /// <summary>
    /// The envelope of every datasheet request: one payload in Items, named by the choice at the
    /// same position of ItemsElementName.
    /// </summary>
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class XMLMessage {
        
        /// <summary>
        /// Index i holds the payload object that is written under the element name at
        /// ItemsElementName[i].
        /// </summary>
        private object[] itemsField;
        
        /// <summary>
        /// Parallel to itemsField: the two arrays must have the same length, and each position must
        /// pair a payload with a choice its type allows.
        /// </summary>
        private ItemsChoiceType[] itemsElementNameField;
        
        private string targetIdField;
        
        private string statusField;

        /// <summary>
        /// Each XmlElement attribute pairs an element name with the payload type it is read into.
        /// Several names share a type: Datasheet serves SaveDatasheet and LaunchExcelDSEditor,
        /// DocumentOperations serves six document operations such as OpenDocuments and
        /// CloseDocuments, and SimpleFieldOperations serves three operations. The runtime type
        /// alone cannot tell these apart, so the XmlChoiceIdentifier ties each slot to
        /// ItemsElementName. A new operation needs both an attribute here and an ItemsChoiceType
        /// member whose name matches the element name.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("SaveDatasheet", typeof(Datasheet))]
        [global::System.Xml.Serialization.XmlElementAttribute("LaunchExcelDSEditor", typeof(Datasheet))]
        [global::System.Xml.Serialization.XmlElementAttribute("ApplyDatasheetSort", typeof(ApplyDatasheetSort))]
        [global::System.Xml.Serialization.XmlElementAttribute("ListDatasheetSorts", typeof(SimpleFieldOperations))]
        [global::System.Xml.Serialization.XmlElementAttribute("ApplyDatasheetFilter", typeof(ApplyDatasheetFilter))]
        [global::System.Xml.Serialization.XmlElementAttribute("ListDatasheetFilters", typeof(SimpleFieldOperations))]
        [global::System.Xml.Serialization.XmlElementAttribute("RenameDocuments", typeof(DocumentOperations))]
        [global::System.Xml.Serialization.XmlElementAttribute("ListDiagramsByObject", typeof(ListDiagramsByObject))]
        [global::System.Xml.Serialization.XmlElementAttribute("ListDatasheetsByTemplate", typeof(ListDatasheetsByTemplate))]
        [global::System.Xml.Serialization.XmlElementAttribute("ExportExcelDocument", typeof(ExportExcelDocument))]
        [global::System.Xml.Serialization.XmlElementAttribute("ExportPDFDocument", typeof(ExportPDFDocument))]
        [global::System.Xml.Serialization.XmlElementAttribute("ExportDocuments", typeof(ExportDocuments))]
        [global::System.Xml.Serialization.XmlElementAttribute("GetInfoForReport", typeof(GetInfoForReport))]
        [global::System.Xml.Serialization.XmlElementAttribute("SetSketchField", typeof(SetSketchField))]
        [global::System.Xml.Serialization.XmlElementAttribute("ListDatasheetDimensions", typeof(ListDatasheetDimensions))]
        [global::System.Xml.Serialization.XmlElementAttribute("CreateDocuments", typeof(CreateDocuments))]
        [global::System.Xml.Serialization.XmlElementAttribute("ListDatasheetDimensionUnits", typeof(ListDatasheetDimensionUnits))]
        [global::System.Xml.Serialization.XmlElementAttribute("ListDimensionSets", typeof(ListDimensionSets))]
        [global::System.Xml.Serialization.XmlElementAttribute("ChangeDatasheetDimensionUnit", typeof(ChangeDatasheetDimensionUnit))]
        [global::System.Xml.Serialization.XmlElementAttribute("ChangeDatasheetDimensionSet", typeof(ChangeDatasheetDimensionSet))]
        [global::System.Xml.Serialization.XmlElementAttribute("ListTemplatePagesByObject", typeof(ListTemplatePagesByObject))]
        [global::System.Xml.Serialization.XmlElementAttribute("MovePage", typeof(MovePage))]
        [global::System.Xml.Serialization.XmlElementAttribute("RenamePage", typeof(RenamePage))]
        [global::System.Xml.Serialization.XmlElementAttribute("InsertPages", typeof(InsertPages))]
        [global::System.Xml.Serialization.XmlElementAttribute("GetOptions", typeof(GetOptions))]
        [global::System.Xml.Serialization.XmlElementAttribute("CreateHold", typeof(CreateHold))]
        [global::System.Xml.Serialization.XmlElementAttribute("DatasheetOverspill", typeof(DatasheetOverspill))]
        [global::System.Xml.Serialization.XmlElementAttribute("SetFieldStatus", typeof(SetFieldStatus))]
        [global::System.Xml.Serialization.XmlElementAttribute("GetFieldStatus", typeof(GetFieldStatus))]
        [global::System.Xml.Serialization.XmlElementAttribute("RecaseDocuments", typeof(RecaseDocuments))]
        [global::System.Xml.Serialization.XmlElementAttribute("CopyFieldCase", typeof(CopyFieldCase))]
        [global::System.Xml.Serialization.XmlElementAttribute("HideFieldCase", typeof(HideFieldCase))]
        [global::System.Xml.Serialization.XmlElementAttribute("ShowFieldCase", typeof(ShowFieldCase))]
        [global::System.Xml.Serialization.XmlElementAttribute("SetPageCase", typeof(SetPageCase))]
        [global::System.Xml.Serialization.XmlElementAttribute("IssueDocuments", typeof(IssueDocuments))]
        [global::System.Xml.Serialization.XmlElementAttribute("SubmitDocuments", typeof(DocumentOperations))]
        [global::System.Xml.Serialization.XmlElementAttribute("CheckDocuments", typeof(DocumentOperations))]
        [global::System.Xml.Serialization.XmlElementAttribute("WithdrawDocuments", typeof(DocumentOperations))]
        [global::System.Xml.Serialization.XmlElementAttribute("CloseDocuments", typeof(DocumentOperations))]
        [global::System.Xml.Serialization.XmlElementAttribute("MoveAnnotation", typeof(MoveAnnotation))]
        [global::System.Xml.Serialization.XmlElementAttribute("SetAnnotation", typeof(SetAnnotation))]
        [global::System.Xml.Serialization.XmlElementAttribute("CreateAnnotation", typeof(CreateAnnotation))]
        [global::System.Xml.Serialization.XmlElementAttribute("SetUnit", typeof(SetUnit))]
        [global::System.Xml.Serialization.XmlElementAttribute("SetDateField", typeof(SetDateField))]
        [global::System.Xml.Serialization.XmlElementAttribute("SetIntegerField", typeof(SetIntegerField))]
        [global::System.Xml.Serialization.XmlElementAttribute("SetRealField", typeof(SetRealField))]
        [global::System.Xml.Serialization.XmlElementAttribute("SetRadioField", typeof(SetRadioField))]
        [global::System.Xml.Serialization.XmlElementAttribute("SetCheckField", typeof(SetCheckField))]
        [global::System.Xml.Serialization.XmlElementAttribute("SetBoolField", typeof(SetBoolField))]
        [global::System.Xml.Serialization.XmlElementAttribute("SetStringField", typeof(SetStringField))]
        [global::System.Xml.Serialization.XmlElementAttribute("GetFieldFormat", typeof(GetFieldFormat))]
        [global::System.Xml.Serialization.XmlElementAttribute("SetFieldFormat", typeof(SetFieldFormat))]
        [global::System.Xml.Serialization.XmlElementAttribute("GetFieldObject", typeof(GetFieldObject))]
        [global::System.Xml.Serialization.XmlElementAttribute("GetFieldProperties", typeof(SimpleFieldOperations))]
        [global::System.Xml.Serialization.XmlElementAttribute("GetUnits", typeof(GetUnits))]
        [global::System.Xml.Serialization.XmlElementAttribute("OpenDocuments", typeof(DocumentOperations))]
        [global::System.Xml.Serialization.XmlElementAttribute("ShowPrimaryObjects", typeof(ShowPrimaryObjects))]
        [global::System.Xml.Serialization.XmlElementAttribute("ShowFieldObjects", typeof(ShowFieldObjects))]
        [global::System.Xml.Serialization.XmlElementAttribute("HideFieldObjects", typeof(HideFieldObjects))]
        [global::System.Xml.Serialization.XmlElementAttribute("DeleteFieldObjects", typeof(DeleteFieldObjects))]
        [global::System.Xml.Serialization.XmlElementAttribute("ListDatasheetsByObject", typeof(ListDatasheetsByObject))]
        [global::System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            // Nothing here links Items to ItemsElementName. Example: to close documents, set Items
            // to one DocumentOperations object and ItemsElementName to the CloseDocuments choice.
            // With the OpenDocuments choice instead, the same object would be written as an
            // OpenDocuments element.
            get {
                return this.itemsField;
            }
            // Replacing Items leaves ItemsElementName unchanged, so both must be set together or
            // serialization pairs payloads with the wrong names or fails on a mismatch.
            set {
                this.itemsField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this array out of the XML entirely, so the element name declared beside
        /// it is never written. It exists only to drive the element names for Items, and on reading
        /// XmlSerializer fills it in the same order as Items.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        /// <summary>
        /// TargetId is written on the XMLMessage element next to Status; these are the only two
        /// attributes on the envelope, and both are omitted when null.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string TargetId {
            get {
                return this.targetIdField;
            }
            set {
                this.targetIdField = value;
            }
        }
        
        /// <summary>
        /// Status is free text; this class neither sets nor checks it.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
}
