/*
 * Holds the parts of one service message as strings keyed by MessageParts, plus a JSON parameter
 * object and a name map kept as ordinary properties. A message creator reads ServiceMethod and
 * Parameters from it and writes the finished text back into Message.
 */
using Bravilio.ixreRio.BELRAVEL.Messaging.Enums;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Bravilio.ixreRio.BELRAVEL.Messaging
{
    public class MessageInformation
    {
        /// <summary>
        /// Backing store for the string parts. Every string getter except IsPersonalSafetyEnv and
        /// CID indexes it directly, so reading one of them before it has been set throws
        /// KeyNotFoundException. Those two return null instead.
        /// </summary>
        private Dictionary<MessageParts, string> objDict = new Dictionary<MessageParts, string>();
        public JObject Parameters { get; set; }
        public string Username { get { return objDict[MessageParts.Username]; } set { objDict[MessageParts.Username] = value; } }
        public string WorkspaceName { get { return objDict[MessageParts.WorkspaceName]; } set { objDict[MessageParts.WorkspaceName] = value; } }
        public string IsPersonalSafetyEnv
        {
            get
            {
                if (objDict.ContainsKey(MessageParts.IsPersonalSafetyEnv))
                    return objDict[MessageParts.IsPersonalSafetyEnv];
                else
                    return null;
            }
            set { objDict[MessageParts.IsPersonalSafetyEnv] = value; }
        }
        public string MessageType { get { return objDict[MessageParts.MessageType];} set { objDict[MessageParts.MessageType] = value; } }
        public string ServiceType { get { return objDict[MessageParts.ServiceType]; } set { objDict[MessageParts.ServiceType] = value; } }
        public string ServiceMethod { get { return objDict[MessageParts.ServiceMethod]; } set { objDict[MessageParts.ServiceMethod] = value; } }
        public string Message { get { return objDict[MessageParts.Message]; } set { objDict[MessageParts.Message] = value; } }
        public string View { get { return objDict[MessageParts.View]; } set { objDict[MessageParts.View] = value; } }
        public string CID { get { if (objDict.ContainsKey(MessageParts.CID)) return objDict[MessageParts.CID]; else return null; } set { objDict[MessageParts.CID] = value; } }

        public Dictionary<string, string> OIDtoNameMap { get; set; }

    }
}
