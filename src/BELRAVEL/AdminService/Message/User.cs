/*
 * Identifies a session by its SessionID attribute; DisconnectUser nests one of these to say which
 * session is meant.
 */
namespace Bravilio.BELRAVEL.AdminService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELAdminServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELAdminServiceMessage.xsd")]
    public class User {
        
        private string sessionIDField;

        /// <summary>
        /// Written as an attribute of the User element, not as a child element. If it is null,
        /// XmlSerializer omits it and the User element goes out empty.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string SessionID {
            get {
                return this.sessionIDField;
            }
            set {
                this.sessionIDField = value;
            }
        }
    }
}
