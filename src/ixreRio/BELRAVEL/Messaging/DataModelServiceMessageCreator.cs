/*
 * Turns a parsed request into the message text for the DataModel Service. createServiceMessage
 * reads ServiceMethod to choose a builder, stores the builder's result on the request and also
 * returns it. Only GetClassViewCollection produces XML: it assembles a QUERY holding a single
 * comparison and serializes it. The other builders return one parameter value unchanged as the
 * whole message. Parsing failures in createServiceMessage and in the parameter loops are not
 * caught here, so they reach the caller.
 */
using Bravilio.BELRAVEL.DataModelService.Message;
using Bravilio.ixreRio.BELRAVEL.Messaging.Enums;
using log4net;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Xml.Serialization;

namespace Bravilio.ixreRio.BELRAVEL.Messaging
{
    /// <summary>
    /// This class builds the service message to be sent to the DataModel Service from a received MessageInformation object.
    /// </summary>
    public class DataModelServiceMessageCreator : IServiceMessageCreator
    {
        /// <summary>
        /// One logger is shared by all instances. It is used only for the two error paths in
        /// createGetClassViewCollection.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(DataModelServiceMessageCreator));

	    /// <summary>
        /// Converts a MessageInformation in to an XMLSting
        /// </summary>
        /// <returns>The XMLSting</returns>
        /// <param name="obj">A MessageInformation object.</param>
        public string createServiceMessage(MessageInformation obj)
        {
            // This parse has no try around it. An unknown, null or miscased ServiceMethod throws
            // to the caller, and obj.Message is left unchanged.
            DataModelServiceMessageType methodType = (DataModelServiceMessageType)Enum.Parse(typeof(DataModelServiceMessageType), obj.ServiceMethod);

            string message = string.Empty;

            // A defined member without a case here produces an empty message.
            switch (methodType)
            {
                case (DataModelServiceMessageType.FindClassView):
                    message = createFindClassView(obj.Parameters);
                    break;
                case (DataModelServiceMessageType.GetClassesForClassView):
                    message = createGetClassesForClassView(obj.Parameters);
                    break;
                case (DataModelServiceMessageType.GetAttributesForClassView):
                    message = createGetAttributesForClassView(obj.Parameters);
                    break;
                case (DataModelServiceMessageType.GetClassViewCollection):
                    message = createGetClassViewCollection(obj.Parameters);
                    break;
                case (DataModelServiceMessageType.ResolveRoute):
                    message = createResolveRoute(obj.Parameters);
                    break;
                case (DataModelServiceMessageType.RetrievePaths):
                    message = createRetrievePaths(obj.Parameters);
                    break;
            }
            // The stored text can be XML, a raw parameter value, or an "ERROR: ..." string from
            // createGetClassViewCollection. Readers of obj.Message must handle all three.
            obj.Message = message;
            return message;
        }

        /// <summary>
        /// Builds a QUERY with one comparison element. For example,
        /// {"lhs":"Name","rhs":"Pump","QType":"contains"} sets a CONTAINS element with lhs "Name",
        /// rhs "Pump" and negated "".
        /// </summary>
        private string createGetClassViewCollection(JObject parameters)
        {
            QUERY requestMessage = new QUERY();

            string lhs, rhs, qType, negated;
            // Missing operands stay as empty strings and are still written into the comparison.
            lhs = rhs = qType = negated = String.Empty;

            foreach (JProperty attribute in parameters.Properties())
            {
                // This loop is outside the try below. An unknown parameter name throws out of
                // createServiceMessage instead of returning the error string.
                var command = (DataModelServiceMessageAttributes)Enum.Parse(typeof(DataModelServiceMessageAttributes), attribute.Name);

                switch (command)
                {
                    case (DataModelServiceMessageAttributes.lhs):
                        lhs = attribute.Value.ToString();
                        break;
                    case (DataModelServiceMessageAttributes.rhs):
                        rhs = attribute.Value.ToString();
                        break;
                    case (DataModelServiceMessageAttributes.negated):
                        negated = attribute.Value.ToString();
                        break;
                    case (DataModelServiceMessageAttributes.QType):
                        qType = attribute.Value.ToString();
                        break;
                }
            }

            // A missing or empty QType returns an error string as the message, not XML.
            if (!string.IsNullOrEmpty(qType))
            {
                try
                {
                    // QType is matched against the same enum as the parameter names, so valid
                    // values are "contains", "equalto", "postfix" and "prefix". A name such as
                    // "lhs" also parses, and then no case in the switch sets anything.
                    DataModelServiceMessageAttributes queryType = (DataModelServiceMessageAttributes)Enum.Parse(typeof(DataModelServiceMessageAttributes), qType);

                    // At most one of CONTAINS, EQUALTO, POSTFIX or PREFIX is set on the QUERY. A
                    // parsed QType with no case here serializes an empty QUERY.
                    switch (queryType)
                    {
                        case (DataModelServiceMessageAttributes.contains):
                            var CONTAINS = new Bravilio.BELRAVEL.DataModelService.Message.CONTAINS();
                            CONTAINS.lhs = lhs;
                            CONTAINS.rhs = rhs;
                            // negated is passed on as the text received, with no conversion to a
                            // boolean.
                            CONTAINS.negated = negated;
                            requestMessage.CONTAINS = CONTAINS;
                            break;
                        case (DataModelServiceMessageAttributes.equalto):
                            var EQUALTO = new Bravilio.BELRAVEL.DataModelService.Message.EQUALTO();
                            EQUALTO.lhs = lhs;
                            EQUALTO.rhs = rhs;
                            EQUALTO.negated = negated;
                            requestMessage.EQUALTO = EQUALTO;
                            break;
                        case (DataModelServiceMessageAttributes.postfix):
                            var POSTFIX = new Bravilio.BELRAVEL.DataModelService.Message.POSTFIX();
                            POSTFIX.lhs = lhs;
                            POSTFIX.rhs = rhs;
                            POSTFIX.negated = negated;
                            requestMessage.POSTFIX = POSTFIX;
                            break;
                        case (DataModelServiceMessageAttributes.prefix):
                            var PREFIX = new Bravilio.BELRAVEL.DataModelService.Message.PREFIX();
                            PREFIX.lhs = lhs;
                            PREFIX.rhs = rhs;
                            PREFIX.negated = negated;
                            requestMessage.PREFIX = PREFIX;
                            break;
                    }

                    // Serialization errors are caught by the same handler, so they are also
                    // reported as an invalid query type.
                    XmlSerializer serRequestMessage = new XmlSerializer(typeof(QUERY));
                    StringWriter textWriter = new StringWriter();
                    serRequestMessage.Serialize(textWriter, requestMessage);
                    string modelMessage = textWriter.GetStringBuilder().ToString();
                    return modelMessage;
                }
                catch(Exception e)
                {
                    // The log entry and the returned message carry the same text. That text
                    // becomes obj.Message in place of XML.
                    logger.Debug("ERROR: No valid query type supplied. Exception: " + e.Message);
                    return "ERROR: No valid query type supplied. Exception: " + e.Message;
                }
            }
            else
            {
                // The log entry and the returned message carry the same text.
                logger.Debug("ERROR: Query type is undefined.");
                return "ERROR: Query type is undefined.";
            }
        }

        /// <summary>
        /// Returns the SystemName value itself, not an XML document. It returns an empty string if
        /// SystemName is absent, and the last occurrence wins if SystemName is repeated.
        /// </summary>
        private string createFindClassView(JObject parameters)
        {
            string message = string.Empty;
            // Any parameter name that is not a DataModelServiceMessageAttributes member makes
            // Enum.Parse throw. Other valid names are skipped.
            foreach (JProperty attribute in parameters.Properties())
            {
                var command = (DataModelServiceMessageAttributes)Enum.Parse(typeof(DataModelServiceMessageAttributes), attribute.Name);

                switch (command)
                {
                    case (DataModelServiceMessageAttributes.SystemName):
                        message = attribute.Value.ToString();
                        break;
                }
            }
            return message;
        }

        /// <summary>
        /// Uses the same SystemName-only rule as createFindClassView, so the message is the bare
        /// SystemName value.
        /// </summary>
        private string createGetClassesForClassView(JObject parameters)
        {
            string message = string.Empty;
            foreach (JProperty attribute in parameters.Properties())
            {
                var command = (DataModelServiceMessageAttributes)Enum.Parse(typeof(DataModelServiceMessageAttributes), attribute.Name);

                switch (command)
                {
                    case (DataModelServiceMessageAttributes.SystemName):
                        message = attribute.Value.ToString();
                        break;
                }
            }
            return message;
        }

        /// <summary>
        /// Uses the same SystemName-only rule as createFindClassView.
        /// </summary>
        private string createGetAttributesForClassView(JObject parameters)
        {
            string message = string.Empty;
            foreach (JProperty attribute in parameters.Properties())
            {
                var command = (DataModelServiceMessageAttributes)Enum.Parse(typeof(DataModelServiceMessageAttributes), attribute.Name);

                switch (command)
                {
                    case (DataModelServiceMessageAttributes.SystemName):
                        message = attribute.Value.ToString();
                        break;
                }
            }
            return message;
        }

        /// <summary>
        /// Returns the Route value itself. SystemName and any other valid names are ignored.
        /// </summary>
        private String createResolveRoute(JObject parameters)
        {
            string message = string.Empty;
            foreach (JProperty attribute in parameters.Properties())
            {
                var command = (DataModelServiceMessageAttributes)Enum.Parse(typeof(DataModelServiceMessageAttributes), attribute.Name);

                switch (command)
                {
                    case (DataModelServiceMessageAttributes.Route):
                        message = attribute.Value.ToString();
                        break;
                }
            }
            return message;
        }

        /// <summary>
        /// Uses the same SystemName-only rule as createFindClassView, so the message is the bare
        /// SystemName value.
        /// </summary>
        private String createRetrievePaths(JObject parameters)
        {
            string message = string.Empty;
            foreach (JProperty attribute in parameters.Properties())
            {
                var command = (DataModelServiceMessageAttributes)Enum.Parse(typeof(DataModelServiceMessageAttributes), attribute.Name);

                switch (command)
                {
                    case (DataModelServiceMessageAttributes.SystemName):
                        message = attribute.Value.ToString();
                        break;
                }
            }
            return message;
        }
    }
}
