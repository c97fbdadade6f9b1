/*
 * Maps a root element named Boolean to two XML attributes, Data and IsSet. XmlSerializer reads and
 * writes the fields through the two properties. Neither string is parsed or checked here, so
 * "true", "1" or any other text passes through unchanged.
 */
namespace Bravilio.BELRAVEL.ExplorerService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd")]
    public class Boolean {
        
        private string dataField;
        
        private string isSetField;

        /// <summary>
        /// A null Data is left out of the written XML, and a missing attribute reads back as null.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string IsSet {
            get {
                return this.isSetField;
            }
            set {
                this.isSetField = value;
            }
        }
    }
}
