namespace Bravilio.BELRAVEL.AdminService.Message
{
    [System.Xml.Serialization.XmlRootAttribute("CommitProject", Namespace="http://tempuri.org/BELRAVELAdminServiceMessage.xsd", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELAdminServiceMessage.xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProjectCmd
    {

        private string nameField;

        private string releaseClaimsField;

        private string descriptionField;

        private string copyusersField;

        private string copyrolesField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReleaseClaims
        {
            get
            {
                return this.releaseClaimsField;
            }
            set
            {
                this.releaseClaimsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string copyusers
        {
            get
            {
                return this.copyusersField;
            }
            set
            {
                this.copyusersField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string copyroles
        {
            get
            {
                return this.copyrolesField;
            }
            set
            {
                this.copyrolesField = value;
            }
        }
    }
}
