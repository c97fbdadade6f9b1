/*
 * Requests a package export as a root element that carries the target FileName as an attribute and
 * holds the Objects groups that make up the package. Each group in turn holds Object and Rectangle
 * entries. Nothing here checks that FileName is a valid path or that any group is present.
 */
namespace Bravilio.BELRAVEL.PackageService.Message {
    /// <summary>
    /// Each Objects item is written as its own repeated element directly under the root.
    /// </summary>
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELPackageServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELPackageServiceMessage.xsd")]
    public class ExportPackage {
        
        private Objects[] objectsField;
        
        private string fileNameField;

        [global::System.Xml.Serialization.XmlElementAttribute("Objects")]
        public Objects[] Objects {
            get {
                return this.objectsField;
            }
            set {
                this.objectsField = value;
            }
        }
        
        /// <summary>
        /// FileName goes on the root element as an attribute, so it appears in the start tag, ahead
        /// of the Objects children.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
    }
}
