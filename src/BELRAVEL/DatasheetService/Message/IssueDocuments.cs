/*
 * Carries an issue-documents request as XML: a list of Datasheet entries written as child
 * elements, plus Revision, MinorRevision and IssueReason written as attributes of the root
 * element. Each property only reads or writes its backing field, so any checking of the values is
 * left to the code that builds or reads the message.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    /// <summary>
    /// IsNullable=false stops the root from being written as an xsi:nil element, and this namespace
    /// has to match the one in XmlType for the element to be recognised when read back.
    /// </summary>
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class IssueDocuments {
        
        private Datasheet[] datasheetField;
        
        private string revisionField;
        
        private string minorRevisionField;
        
        private string issueReasonField;

        /// <summary>
        /// There is no wrapping container, so each array item becomes its own Datasheet element; a
        /// null array writes no such elements.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Datasheet")]
        public Datasheet[] Datasheet {
            get {
                return this.datasheetField;
            }
            set {
                this.datasheetField = value;
            }
        }
        
        /// <summary>
        /// Revision and MinorRevision are separate free-text attributes, and nothing here compares
        /// or orders them.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string MinorRevision {
            get {
                return this.minorRevisionField;
            }
            set {
                this.minorRevisionField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string IssueReason {
            get {
                return this.issueReasonField;
            }
            set {
                this.issueReasonField = value;
            }
        }
    }
}
