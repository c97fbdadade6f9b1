/*
 * Lists 61 element names as enum members with implicit values 0 through 60, from SaveDatasheet at
 * 0 to ListDatasheetsByObject at 60. IncludeInSchema=false keeps it out of any schema the
 * serializer exports, so it exists only on the .NET side. XmlSerializer matches members by name,
 * so renaming one changes the text expected in the XML.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    /// <summary>
    /// Names the element of each XMLMessage item; every member is spelled as its element.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        /// <summary>
        /// The order sets the numbers. Adding a member anywhere but the end shifts every later
        /// value by one, which matters wherever the number rather than the name is stored, such as
        /// in binary serialization of this Serializable enum.
        /// </summary>
        SaveDatasheet,
        
        LaunchExcelDSEditor,
        
        ApplyDatasheetSort,
        
        ListDatasheetSorts,
        
        ApplyDatasheetFilter,
        
        ListDatasheetFilters,
        
        RenameDocuments,
        
        ListDiagramsByObject,
        
        ListDatasheetsByTemplate,
        
        ExportExcelDocument,
        
        ExportPDFDocument,
        
        ExportDocuments,
        
        GetInfoForReport,
        
        SetSketchField,
        
        ListDatasheetDimensions,
        
        CreateDocuments,
        
        ListDatasheetDimensionUnits,
        
        ListDimensionSets,
        
        ChangeDatasheetDimensionUnit,
        
        ChangeDatasheetDimensionSet,
        
        ListTemplatePagesByObject,
        
        MovePage,
        
        RenamePage,
        
        InsertPages,
        
        GetOptions,
        
        CreateHold,
        
        DatasheetOverspill,
        
        SetFieldStatus,
        
        GetFieldStatus,
        
        RecaseDocuments,
        
        CopyFieldCase,
        
        HideFieldCase,
        
        ShowFieldCase,
        
        SetPageCase,
        
        IssueDocuments,
        
        SubmitDocuments,
        
        CheckDocuments,
        
        WithdrawDocuments,
        
        CloseDocuments,
        
        MoveAnnotation,
        
        SetAnnotation,
        
        CreateAnnotation,
        
        SetUnit,
        
        SetDateField,
        
        SetIntegerField,
        
        SetRealField,
        
        SetRadioField,
        
        SetCheckField,
        
        SetBoolField,
        
        SetStringField,
        
        GetFieldFormat,
        
        SetFieldFormat,
        
        GetFieldObject,
        
        GetFieldProperties,
        
        GetUnits,
        
        OpenDocuments,
        
        ShowPrimaryObjects,
        
        ShowFieldObjects,
        
        HideFieldObjects,
        
        DeleteFieldObjects,
        
        /// <summary>
        /// As the last member, ListDatasheetsByObject holds 60; new members added after it leave
        /// every existing number as it is.
        /// </summary>
        ListDatasheetsByObject
    }
}
