/*
 * Describes a request that names one user session to disconnect. XmlSerializer writes it as a
 * DisconnectUser root element in the admin-service namespace, with one nested User child whose
 * SessionID attribute holds that session.
 */
namespace Bravilio.BELRAVEL.AdminService.Message {
    /// <summary>
    /// One nested User element carries the session to disconnect.
    /// </summary>
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELAdminServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELAdminServiceMessage.xsd")]
    public class DisconnectUser {
        
        private User userField;

        /// <summary>
        /// Written as a child element named after the property. If the property is null,
        /// XmlSerializer writes no User element, so the message names no session.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public User User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
    }
}
