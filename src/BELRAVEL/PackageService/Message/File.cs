/*
 * Describes one file to import into a package, with every value written as an attribute on a
 * single element that has no children: FastImport, Name, Object, Type, UseExisting and the XShift
 * and YShift offsets. All seven are strings, so flags and offsets are sent as the caller set them
 * and are never parsed, range-checked or defaulted here; a null value leaves its attribute off.
 * Inside this namespace a plain File names this class rather than System.IO.File, because
 * namespace members are looked up before imported names.
 */
namespace Bravilio.BELRAVEL.PackageService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELPackageServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELPackageServiceMessage.xsd")]
    public class File {
        
        private string fastImportField;
        
        private string nameField;
        
        private string objectField;
        
        private string typeField;
        
        private string useExistingField;
        
        private string xShiftField;
        
        private string yShiftField;

        /// <summary>
        /// FastImport and UseExisting take any text, so "true", "True" and "1" are all passed on
        /// unchanged for the receiver to interpret.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string FastImport {
            get {
                return this.fastImportField;
            }
            set {
                this.fastImportField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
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
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string UseExisting {
            get {
                return this.useExistingField;
            }
            set {
                this.useExistingField = value;
            }
        }
        
        /// <summary>
        /// XShift and YShift are independent strings; a value such as "-2.5" keeps its exact text,
        /// including the decimal separator the caller used.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string XShift {
            get {
                return this.xShiftField;
            }
            set {
                this.xShiftField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string YShift {
            get {
                return this.yShiftField;
            }
            set {
                this.yShiftField = value;
            }
        }
    }
}
