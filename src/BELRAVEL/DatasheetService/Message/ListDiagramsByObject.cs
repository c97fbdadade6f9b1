/*
 * Request listing ObjectId strings, one ObjectId child element per entry, and it has the same
 * shape as ListDatasheetsByObject under a different root name.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class ListDiagramsByObject {
        
        private string[] objectIdField;

        /// <summary>
        /// Entries are written in array order with no de-duplication, and a null array produces an
        /// element with no children.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("ObjectId")]
        public string[] ObjectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
    }
}
