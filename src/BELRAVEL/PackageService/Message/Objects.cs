/*
 * Groups a set of package objects under one element: the Object and Rectangle items become child
 * elements, and Category, Description, Purpose, Title and Type become attributes on the group.
 * ExportPackage holds a list of these groups, so an export forms a tree of ExportPackage, then
 * Objects, then Object and Rectangle. The two lists are independent: nothing pairs the n-th
 * Rectangle with the n-th Object or requires their counts to match.
 */
namespace Bravilio.BELRAVEL.PackageService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELPackageServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELPackageServiceMessage.xsd")]
    public class Objects {
        
        private Object[] objectField;
        
        private Rectangle[] rectangleField;
        
        private string categoryField;
        
        private string descriptionField;
        
        private string purposeField;
        
        private string titleField;
        
        private string typeField;

        /// <summary>
        /// Each list is written as one run of elements, so Object and Rectangle items are never
        /// interleaved; a null list writes nothing.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Object")]
        public Object[] Object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
        
        /// <summary>
        /// On reading, every &lt;Rectangle&gt; child of the group is collected into this array.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Rectangle")]
        public Rectangle[] Rectangle {
            get {
                return this.rectangleField;
            }
            set {
                this.rectangleField = value;
            }
        }
        
        /// <summary>
        /// The five descriptive attributes are free text with no fixed set of values; for example,
        /// Type "" writes an empty attribute, while null leaves it off.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Purpose {
            get {
                return this.purposeField;
            }
            set {
                this.purposeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
}
