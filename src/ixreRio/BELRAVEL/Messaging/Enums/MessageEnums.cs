/*
 * Declares named constants for a service messaging scheme. BELRAVELServiceType lists nine service
 * kinds, and each has its own pair of enums here: a ...MessageType enum of operations and a
 * ...MessageAttributes enum of parameter keys. MessageParts stands apart and names the top-level
 * parts of a message. No member has an explicit value, so each constant is its zero-based position
 * in its enum. Inserting, removing or reordering a member shifts every later value. Appending at
 * the end keeps existing values stable.
 */
namespace Bravilio.ixreRio.BELRAVEL.Messaging.Enums
{
    /// <summary>
    /// Member names are case-sensitive and ToString returns them exactly as written, so this enum
    /// yields "name" in lower case. OID is the third member, which makes its value 2.
    /// </summary>
    public enum AdminServiceMessageAttributes
    {
        name,
        SessionID,
        OID
    }

    /// <summary>
    /// Four admin operations, numbered 0 to 3 in the order shown. ListSubProjects is 3.
    /// </summary>
    public enum AdminServiceMessageType
    {
        ObjectAccessControl,
        AccessControl,
        DisconnectUser,
        ListSubProjects
    }

    /// <summary>
    /// Nine service kinds, numbered 0 to 8. For example, ADMIN_SERVICES is 3 and PFD_SERVICES is 8.
    /// Unlike the other enums here, the names are upper case with underscores, and ToString
    /// reproduces them that way.
    /// </summary>
    public enum BELRAVELServiceType
    {
        DATASHEET_SERVICES,
        EXPLORER_SERVICES,
        GENERIC_SERVICES,
        ADMIN_SERVICES,
        DATAMODEL_SERVICES,
        MAPPING_SERVICES,
        FILE_SERVICES,
        PACKAGE_SERVICES,
        PFD_SERVICES
    }

    /// <summary>
    /// The lower-case members (lhs, rhs, negated, contains, equalto, postfix, prefix) differ in
    /// case from the capitalised ones. Any code that formats or parses these names must keep case
    /// intact.
    /// </summary>
    public enum DataModelServiceMessageAttributes
    {
        lhs,
        rhs,
        negated,
        QType,
        contains,
        equalto,
        postfix,
        prefix,
        SystemName,
        Route
    }

    /// <summary>
    /// Six data-model operations. FindClassView is 0 and RetrievePaths is 5.
    /// </summary>
    public enum DataModelServiceMessageType
    {
        FindClassView,
        GetClassesForClassView,
        GetAttributesForClassView,
        GetClassViewCollection,
        ResolveRoute,
        RetrievePaths
    }

    /// <summary>
    /// Fifty-seven keys, from TargetId at 0 to Primary at 56. Several names (Name, ObjectId,
    /// CaseId, Index, Value) also occur in other attribute enums, but at different positions.
    /// Casting a value from one attribute enum to another does not map to the same name.
    /// </summary>
    public enum DatasheetServiceMessageAttributes
    {
        TargetId,
        Status,
        PageId,
        FieldId,
        SortId,
        FilterId,
        Attach,
        DocumentId,
        Datasheets,
        Name,
        ObjectId,
        TemplateId,
        Dimensions,
        CurrentFormat,
        UnitId,
        Default,
        Decimal,
        ScientificPrecision,
        ScientificExponent,
        Engineering,
        ID,
        Field,
        TLX,
        TLY,
        BRX,
        BRY,
        Value,
        CaseId,
        CreateAsBuiltSummary,
        TemplateName,
        MovePageId,
        Before,
        Page,
        TemplatePageId,
        Index,
        ConfirmedClass,
        HoldName,
        HoldReason,
        IsLocked,
        IsHeld,
        HoldId,
        IsSecured,
        Revision,
        IssueReason,
        Confirmed,
        AnnotationId,
        X,
        Y,
        Markup,
        Published,
        Prefix,
        Postfix,
        Substitution,
        Format,
        Alignment,
        VerticalAlignment,
        Primary
    }

    /// <summary>
    /// The largest enum, with seventy-five operations from GetFieldObject at 0 to
    /// ApplyDatasheetSort at 74. A member inserted anywhere but the end renumbers every member
    /// after it.
    /// </summary>
    public enum DatasheetServiceMessageType
    {
        GetFieldObject,
        CreateDocuments,
        GetFieldProperties,
        GetTemplateFile,
        OpenDocuments,
        OpenPage,
        ListTemplates,
        GetUnits,
        GetFieldFormat,
        SetFieldFormat,
        SetStringField,
        SetBoolField,
        SetCheckField,
        SetRadioField,
        SetRealField,
        SetIntegerField,
        SetDateField,
        SetUnit,
        CreateAnnotation,
        SetAnnotation,
        MoveAnnotation,
        CheckDocuments,
        CloseDocuments,
        SubmitDocuments,
        WithdrawDocuments,
        IssueDocuments,
        SetPageCase,
        ShowFieldCase,
        HideFieldCase,
        CopyFieldCase,
        RecaseDocuments,
        ShowPrimaryObjects,
        ShowFieldObjects,
        DeleteFieldObjects,
        HideFieldObjects,
        GetFieldStatus,
        SetFieldStatus,
        DatasheetOverspill,
        CreateHold,
        InsertPages,
        DeletePage,
        RenamePage,
        MovePage,
        ListTemplatePages,
        ListTemplatePagesByObject,
        GetOptions,
        ChangeDatasheetDimensionSet,
        ChangeDatasheetDimensionUnit,
        ListDatasheetDimensionUnits,
        ListDimensionSets,
        ListDatasheetDimensions,
        ListDatasheetsByObject,
        SetSketchField,
        GetInfoForReport,
        SaveDatasheet,
        LaunchExcelDSEditor,
        ExportDocuments,
        ExportPDFDocument,
        ExportExcelDocument,
        ChangeDimensionSet,
        ListDimensionUnits,
        ListAllDimensions,
        ListDimensions,
        ChangeDimensionUnit,
        ListDatasheetsByTemplate,
        ListDatasheetsByStatus,
        ListDiagramsByObject,
        ListDiagrams,
        GetObjectsDSaDiagram,
        RenameDocuments,
        ListDatasheetObjects,
        ListDatasheetFilters,
        ApplyDatasheetFilter,
        ListDatasheetSorts,
        ApplyDatasheetSort
    }

    /// <summary>
    /// OID is the first member here, so its value is 0. The same name has value 2 in
    /// AdminServiceMessageAttributes and 4 in FileServiceMessageAttributes. Compare these keys by
    /// name, not by numeric value.
    /// </summary>
    public enum ExplorerServiceMessageAttributes
    {
        OID,
        MultipleOIDs,
        AllAttributes,
        Class,
        IncludeAssociations,
        IncludeSystem,
        IncludeDeprecated,
        ForceAttributeView,
        ClassView,
        CaseName,
        CaseOrder,
        Index,
        AllCases,
        UnitSet,
        SpecificAttributes,
        FromFolderOID,
        optType,
        OIDtoNameMap,
        OptionToReplace,
        CaseId,
        EnumerationName,
        ReplacementOption,
        Name,
        NewObjectID,
        UnitSetName,
        DeleteItem,
        NewClass,
        FolderID,
        ObjectID,
        DisplayName,
        ParentOID,
        Start,
        Pipe,
        FolderOID,
        Filter,
        Count,
        Columns,
        ColID,
        Type,
        AllFolders,
        Depth,
        ToFolderOID,
        PasteType,
        Case,
        NewName
    }

    /// <summary>
    /// Twenty-five explorer operations, from AddFolderContent at 0 to ModifyOpenEnumerationOption
    /// at 24. The spelling of GetModifyViewAttrPriviledge is part of the member name and of its
    /// ToString text.
    /// </summary>
    public enum ExplorerServiceMessageType
    {
        AddFolderContent,
        AddFolderOriginalContent,
        CreateFolder,
        DeleteFolder,
        GetFolderContents,
        ListObjectsAndCases,
        GetObjectAttributes,
        GetObjectProperties,
        GetSubFolders,
        GetObjectHierarchy,
        GetUnfiledObjects,
        GetModifyViewAttrPriviledge,
        GetDocumentHierarchy,
        PasteFolderContents,
        RemoveFolderContent,
        RemoveFolderOriginalContent,
        SetObjectAttributes,
        AssertAttribute,
        RemoveAttribute,
        ChangeAttributeClass,
        RenameFolder,
        GetAttributeProperties,
        GetMultipleObjectAttributes,
        GetMultipleObjectProperties,
        ModifyOpenEnumerationOption
    }

    /// <summary>
    /// Seven file attribute keys. Filename is 0 and RequireContents is 6.
    /// </summary>
    public enum FileServiceMessageAttributes
    {
        Filename,
        FileContent,
        Checksum,
        IsLinked,
        OID,
        User,
        RequireContents
    }

    /// <summary>
    /// Nine file operations, from AddFile at 0 to IsFileCheckedOutToMe at 8.
    /// </summary>
    public enum FileServiceMessageType
    {
        AddFile,
        GetFile,
        GetFileHeader,
        CheckoutFile,
        CheckinFile,
        UndoCheckout,
        ChangeType,
        GetLatestVersion,
        IsFileCheckedOutToMe
    }

    /// <summary>
    /// Mixes lower-case keys (name, id, value, vt, searchText) with capitalised ones. OID is 15
    /// here and MultipleOIDs is 36; those values differ from the members of the same names in the
    /// explorer enum.
    /// </summary>
    public enum GenericServiceMessageAttributes
    {
        ActiveDocOid,
        CaseID,
        CaseName,
        CaseNameNew,
        CaseNameOld,
        DisplayComponent,
        DPName,
        ExcludeDrawingItems,
        FilterClass,
        FilterView,
        FilterRule,
        FromCaseName,
        Global,
        Map,
        name,
        OID,
        OIDs,
        Parentless,
        ReadWriteMode,
        RestrictedCases,
        ToCaseName,
        UserParameters,
        Variant,
        id,
        value,
        vt,
        ScriptUIResults,
        Inputs,
        Datum,
        ObjectId,
        ClassName,
        KnownName,
        ClassView,
        HoldName,
        HoldReason,
        BaseClass,
        MultipleOIDs,
        UOComponent,
        UOName,
        Attribute,
        searchText
    }

    /// <summary>
    /// Forty-one operations, from AssignObjectCase at 0 to SearchObjects at 40. The list is mostly
    /// alphabetical, but the last two members are out of that order. Sorting it would change their
    /// values.
    /// </summary>
    public enum GenericServiceMessageType
    {
        AssignObjectCase,
        ClaimObject,
        ClaimObjectEx,
        CopyObject,
        CopyObjectCase,
        CloneObject,
        CompareObjects,
        CreateCase,
        CreateHoldObject,
        CreateObject,
        DeleteCase,
        DeleteObjects,
        EnumerationOptions,
        GetComponentGroupings,
        GetGoverningCase,
        InitializeFormatter,
        ListActiveHolds,
        ListCases, 
        ListClasses, 
        ListDatasheets, 
        ListKB, 
        ListAllMethod,
        ListObjectParts, 
        ListObjects, 
        ListUnitSets, 
        ObjectClass, 
        ObjectName, 
        ReloadKBModule,
        ReloadKBModuleFromXML,
        RemoveObjectCase, 
        RenameCase, 
        RunMethod, 
        RunRule, 
        SaveTEFProjectData, 
        SetComponentGroupings, 
        SetGoverningCase,
        TEFProjectStatus,
        UnClaimObject,
        UnClaimObjectReport,
        CheckForCopyObjectCase,
        SearchObjects
    }

    /// <summary>
    /// Holds pairs that differ only by case: name and Name are 11 and 12, and oid and Oid are 15
    /// and 16. C# keeps each pair as separate constants, but any lookup that ignores case cannot
    /// tell the two members of a pair apart.
    /// </summary>
    public enum MappingServiceMessageAttributes
    {
        Activity,
        Application,
        AssociatedId,
        Attribute,
        CaseId,
        Child,
        childid,
        Class,
        Classview,
        Flags,
        Mode,
        /// <summary>
        /// The next member is Name. It is a separate constant with the value one higher.
        /// </summary>
        name,
        Name,
        ObjectId,
        Object,
        /// <summary>
        /// The next member is Oid. It is a separate constant distinguished from oid only by case.
        /// </summary>
        oid,
        Oid,
        Parent,
        Port,
        SimName,
        SourceClass,
        StreamId,
        Type,
        Units,
        Usage,
        Value
    }

    /// <summary>
    /// Fourteen mapping operations, numbered 0 to 13. WriteView is last at 13.
    /// </summary>
    public enum MappingServiceMessageType
    {
        BatchData,
        FindObjectsByClass,
        GetApplicationClasses,
        GetGlobalCases,
        GetMappableClasses,
        GetMappableObjects,
        GetSimulationCases,
        GetZyqadClasses,
        ParentAssociativity,
        PortAssociativity,
        ReadView,
        TransferDatashareData,
        WriteSimulationCase,
        WriteView
    }

    /// <summary>
    /// Twelve top-level message parts, numbered 0 to 11. MessageType is 0 and IsPersonalSafetyEnv
    /// is 11. This enum has no paired service enum.
    /// </summary>
    public enum MessageParts
    {
        MessageType,
        Username,
        WorkspaceName,
        ServiceType,
        ServiceMethod,
        Parameters,
        Message,
        Status,
        CID,
        View,
        OIDtoNameMap,
        IsPersonalSafetyEnv
    }

    /// <summary>
    /// Six diagram attribute keys. Status is last at 5, while in DatasheetServiceMessageAttributes
    /// it is 1.
    /// </summary>
    public enum PFDServiceMessageAttributes
    {
        Force,
        MinorRevisionLevel,
        Reason,
        RevisionLevel,
        ServerReference,
        Status
    }

    /// <summary>
    /// Six diagram operations. CheckDiagram is 0 and ListDiagramsForObject is 5.
    /// </summary>
    public enum PFDServiceMessageType
    {
        CheckDiagram,
        Document,
        IssueDiagram,
        SubmitDiagram,
        WithdrawDiagram,
        ListDiagramsForObject
    }

    /// <summary>
    /// Twenty-six package keys, from Name at 0 to FileContent at 25. The lower-case classview
    /// differs from ClassView in other enums only by case.
    /// </summary>
    public enum PackageServiceMessageAttributes
    {
        Name,
        Object,
        Type,
        XShift,
        YShift,
        UseExisting,
        FastImport,
        FileName,
        Profile,
        Objects,
        ProfileObject,
        ProfileAttr,
        classview,
        OID,
        Route,
        Case,
        Rectangle,
        Title,
        Description,
        Category,
        Purpose,
        Xmin,
        Ymin,
        Xmax,
        Ymax,
        FileContent
    }

    /// <summary>
    /// Four package operations, numbered 0 to 3 in the order shown.
    /// </summary>
    public enum PackageServiceMessageType
    {
        ExportPackage,
        ImportPackage,
        ListPackages,
        UploadPackage
    }
}
