/*
 * Holds the request options for reading or writing an object's attributes. Twelve settings are
 * string XML attributes, and two lists become repeated child elements: CaseOrder strings and Case
 * objects. Every option, including ones that read like switches, is a string, so XmlSerializer
 * keeps the exact attribute text and nothing is parsed, defaulted or checked here. Any property
 * left null is dropped from the XML, so a request carries only the options its caller sets.
 */
namespace Bravilio.BELRAVEL.ExplorerService.Message {
    /// <summary>
    /// The request of Get[Multiple]ObjectAttributes, SetObjectAttributes and RenameFolder.
    /// </summary>
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd")]
    public class Attributes {
        
        private string oIDField;
        
        /// <summary>
        /// MultipleOIDs sits beside OID as a separate attribute; nothing in this class makes the
        /// two exclusive or derives one from the other.
        /// </summary>
        private string multipleOIDsField;
        
        /// <summary>
        /// The include and force options are text, not bools: values such as true, True and 1
        /// survive a round trip as different strings, so any meaning is applied wherever they are
        /// read.
        /// </summary>
        private string allAttributesField;
        
        private string includeAssociationsField;
        
        private string includeSystemField;
        
        private string includeDeprecatedField;
        
        private string forceAttributeViewField;
        
        private string classViewField;
        
        private string caseNameField;
        
        private string allCasesField;
        
        private string unitSetField;
        
        private string specificAttributesField;
        
        /// <summary>
        /// Backs CaseOrder; the element order in the XML becomes the array order on reading.
        /// </summary>
        private string[] caseOrderField;
        
        /// <summary>
        /// Backs Case; holds Case objects rather than names, unlike caseOrderField.
        /// </summary>
        private Case[] caseField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string OID {
            get {
                return this.oIDField;
            }
            set {
                this.oIDField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string MultipleOIDs {
            get {
                return this.multipleOIDsField;
            }
            set {
                this.multipleOIDsField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string AllAttributes {
            get {
                return this.allAttributesField;
            }
            set {
                this.allAttributesField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string IncludeAssociations {
            get {
                return this.includeAssociationsField;
            }
            set {
                this.includeAssociationsField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string IncludeSystem {
            get {
                return this.includeSystemField;
            }
            set {
                this.includeSystemField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string IncludeDeprecated {
            get {
                return this.includeDeprecatedField;
            }
            set {
                this.includeDeprecatedField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForceAttributeView {
            get {
                return this.forceAttributeViewField;
            }
            set {
                this.forceAttributeViewField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ClassView {
            get {
                return this.classViewField;
            }
            set {
                this.classViewField = value;
            }
        }
        
        /// <summary>
        /// CaseName and AllCases are independent attributes; this class does not keep them
        /// consistent with each other or with the Case list.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string CaseName {
            get {
                return this.caseNameField;
            }
            set {
                this.caseNameField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string AllCases {
            get {
                return this.allCasesField;
            }
            set {
                this.allCasesField = value;
            }
        }
        
        /// <summary>
        /// UnitSet is stored verbatim; no unit set is looked up here.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string UnitSet {
            get {
                return this.unitSetField;
            }
            set {
                this.unitSetField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string SpecificAttributes {
            get {
                return this.specificAttributesField;
            }
            set {
                this.specificAttributesField = value;
            }
        }
        
        /// <summary>
        /// Each string is written as its own CaseOrder element directly under Attributes, in array
        /// order with no wrapper; a null array writes none.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("CaseOrder")]
        public string[] CaseOrder {
            get {
                return this.caseOrderField;
            }
            set {
                this.caseOrderField = value;
            }
        }
        
        /// <summary>
        /// The property shares its name with its element type Case, which C# allows; each entry is
        /// written as a separate Case child element, and a null array writes no Case element.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Case")]
        public Case[] Case {
            get {
                return this.caseField;
            }
            set {
                this.caseField = value;
            }
        }
    }
}
