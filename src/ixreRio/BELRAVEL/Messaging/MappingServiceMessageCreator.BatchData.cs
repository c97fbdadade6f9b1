using Bravilio.BELRAVEL.MappingService.Message;
using Bravilio.ixreRio.BELRAVEL.Messaging.Enums;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Bravilio.ixreRio.BELRAVEL.Messaging
{
    public partial class MappingServiceMessageCreator
    {
        /// <summary>
        /// Builds one BatchData from an "Object" array of PortAssociativity parameters and a
        /// "Parent" array of ParentAssociativity parameters. Each entry goes through the builder of
        /// its own method and is read back, so its keys and errors are that builder's. A missing
        /// array writes no elements.
        /// </summary>
        private string createBatchData(JObject parameters)
        {
            BatchData batchData = new BatchData();
            foreach (JProperty x in parameters.Properties())
            {
                var command = (MappingServiceMessageAttributes)Enum.Parse(typeof(MappingServiceMessageAttributes), x.Name);
                switch (command)
                {
                    case MappingServiceMessageAttributes.Object:
                        batchData.Object = readEach<Bravilio.BELRAVEL.MappingService.Message.Object>((JArray)x.Value, createPortAssociativity);
                        break;
                    case MappingServiceMessageAttributes.Parent:
                        batchData.Parent = readEach<Parent>((JArray)x.Value, createParentAssociativity);
                        break;
                }
            }

            XmlSerializer serializer = new XmlSerializer(typeof(BatchData));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, batchData);
            return writer.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Builds the message of each entry with create and deserializes it as a T.
        /// </summary>
        private static T[] readEach<T>(JArray entries, Func<JObject, string> create)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            return entries.Select(entry => (T)serializer.Deserialize(new StringReader(create((JObject)entry)))).ToArray();
        }
    }
}
