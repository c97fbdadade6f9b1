/*
 * Builds XML messages for package export, import and listing from a JSON parameter object. For
 * uploads it writes the received content to disk instead of returning XML. createServiceMessage
 * parses ServiceMethod into PackageServiceMessageType and dispatches to one builder, and unlike
 * the PFD creator it leaves ServiceMethod unchanged. The export builder turns nested JSON arrays
 * of objects, object references and rectangles into arrays of generated message classes before
 * serializing. For uploads, the returned and stored Message is the bare file name on success or an
 * empty string, not XML.
 */
using Bravilio.BELRAVEL.PackageService.Message;
using Bravilio.ixreRio.BELRAVEL.Extensions;
using Bravilio.ixreRio.BELRAVEL.Messaging.Enums;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Bravilio.ixreRio.BELRAVEL.Messaging
{
    public class PackageServiceMessageCreator : IServiceMessageCreator
    {
        public PackageServiceMessageCreator()
        {
        }


        /// <summary>
        /// Enum.Parse throws ArgumentException for an unknown method name. A parsed member without
        /// a case yields an empty Message.
        /// </summary>
        public string createServiceMessage(MessageInformation obj)
        {
            PackageServiceMessageType serviceMethod = (PackageServiceMessageType)Enum.Parse(
                typeof(PackageServiceMessageType),
                obj.ServiceMethod);
            string msg = string.Empty;

            switch (serviceMethod)
            {
                case PackageServiceMessageType.ExportPackage:
                    msg = createExportPackage(obj.Parameters);
                    break;

                case PackageServiceMessageType.ImportPackage:
                    msg = createImportPackage(obj.Parameters);
                    break;

                // ListPackages is the only case that accepts a null Parameters, since its builder
                // never reads them.
                case PackageServiceMessageType.ListPackages:
                    msg = createListPackages(obj.Parameters);
                    break;

                case PackageServiceMessageType.UploadPackage:
                    msg = createUploadPackage(obj.Parameters);
                    break;

            }
            obj.Message = msg;
            return msg;
        }

        /// <summary>
        /// The top-level loop only records FileName and sets the Objects array aside. The nested
        /// arrays are processed after all properties are read, so JSON property order does not
        /// matter. For example,
        /// {"FileName":"a.pkg","Objects":[{"Title":"T","Object":[{"OID":"1"},{"OID":"2"}]}]} gives
        /// FileName a.pkg and one Objects entry titled T. That entry's Object array holds two
        /// entries with OIDs 1 and 2, and its Rectangle stays unset.
        /// </summary>
        private string createExportPackage(JObject parameters)
        {
            ExportPackage package = new ExportPackage();
            JArray children = null;
            JArray profiles = null;

            // Property names outside PackageServiceMessageAttributes throw. Known names with no
            // case here, such as Category at the top level, are ignored.
            var childProperties = parameters.Properties();
            foreach (JProperty prop in childProperties)
            {
                PackageServiceMessageAttributes attribute = (PackageServiceMessageAttributes)Enum.Parse(
                typeof(PackageServiceMessageAttributes),
                prop.Name);

                switch (attribute)
                {
                    case PackageServiceMessageAttributes.FileName:
                        package.FileName = prop.Value.ToString();
                        break;

                    case PackageServiceMessageAttributes.Objects:
                        // The cast throws InvalidCastException if Objects is not a JSON array.
                        children = (JArray)prop.Value;
                        break;

                    case PackageServiceMessageAttributes.Profile:
                        profiles = (JArray)prop.Value;
                        break;
                }
            }

            // Without an Objects property, package.Objects is left unset and only FileName, if
            // present, reaches the XML.
            if (children != null)
            {
                List<Objects> objectsList = new List<Objects>();
                var childNodes = children.Children();
                // Each array element becomes one Objects entry. All of its property names must be
                // PackageServiceMessageAttributes members, or Enum.Parse throws.
                foreach (JToken node in childNodes)
                {
                    Objects childObject = new Objects();
                    // An element that is not a JSON object has no properties, so it still yields
                    // an empty Objects entry.
                    var childAttributes = node.Children<JProperty>();
                    JArray objects = null;
                    JArray rectangles = null;
                    foreach (JProperty childAttribute in childAttributes)
                    {
                        PackageServiceMessageAttributes attribute = (PackageServiceMessageAttributes)Enum.Parse(
                            typeof(PackageServiceMessageAttributes),
                            childAttribute.Name);

                        switch (attribute)
                        {
                            case PackageServiceMessageAttributes.Category:
                                childObject.Category = childAttribute.Value.ToString();
                                break;

                            case PackageServiceMessageAttributes.Description:
                                childObject.Description = childAttribute.Value.ToString();
                                break;

                            case PackageServiceMessageAttributes.Purpose:
                                childObject.Purpose = childAttribute.Value.ToString();
                                break;

                            case PackageServiceMessageAttributes.Rectangle:
                                rectangles = (JArray)childAttribute.Value;
                                break;

                            case PackageServiceMessageAttributes.Title:
                                childObject.Title = childAttribute.Value.ToString();
                                break;

                            case PackageServiceMessageAttributes.Type:
                                childObject.Type = childAttribute.Value.ToString();
                                break;

                            case PackageServiceMessageAttributes.Object:
                                objects = (JArray)childAttribute.Value;
                                break;
                        }

                    }
                    // Entries of an Object array are not parsed through the enum. Only their OID
                    // property is read, and any others are ignored.
                    if (objects != null)
                    {
                        List<Bravilio.BELRAVEL.PackageService.Message.Object> objectList = new List<Bravilio.BELRAVEL.PackageService.Message.Object>();
                        var objNodes = objects.Children();
                        foreach (JToken oNode in objNodes)
                        {
                            Bravilio.BELRAVEL.PackageService.Message.Object o = new Bravilio.BELRAVEL.PackageService.Message.Object();
                            var objAttrs = oNode.Children<JProperty>();
                            // The property name is matched against the text of
                            // ExplorerServiceMessageAttributes.OID, which comes from a different
                            // attribute enum. An entry without that property leaves id null, and
                            // the next line then throws NullReferenceException.
                            JProperty id = objAttrs.FirstOrDefault(x => x.Name== ExplorerServiceMessageAttributes.OID.ToString());
                            o.OID = id.Value.ToString();
                            objectList.Add(o);
                        }
                        Bravilio.BELRAVEL.PackageService.Message.Object[] objectsArray = objectList.ToArray();
                        childObject.Object = objectsArray;
                    }

                    // Each rectangle element is parsed like a child object: every property name
                    // must be an enum member. Only Xmax, Xmin, Ymax and Ymin are copied, as
                    // strings, so {"Xmin":0,"Xmax":10} stores "0" and "10".
                    if (rectangles != null){
                        List<Bravilio.BELRAVEL.PackageService.Message.Rectangle> rectList = new List<Bravilio.BELRAVEL.PackageService.Message.Rectangle>();
                        var rectNodes = rectangles.Children();
                        foreach (JToken rNode in rectNodes)
                        {
                            Bravilio.BELRAVEL.PackageService.Message.Rectangle o = new Bravilio.BELRAVEL.PackageService.Message.Rectangle();
                            var rectAttrs = rNode.Children<JProperty>();
                            foreach (JProperty rectAttr in rectAttrs)
                            {
                                PackageServiceMessageAttributes attribute = (PackageServiceMessageAttributes)Enum.Parse(
                                    typeof(PackageServiceMessageAttributes),
                                    rectAttr.Name);

                                switch (attribute)
                                {
                                    case PackageServiceMessageAttributes.Xmax:
                                        o.Xmax = rectAttr.Value.ToString();
                                        break;

                                    case PackageServiceMessageAttributes.Xmin:
                                        o.Xmin = rectAttr.Value.ToString();
                                        break;

                                    case PackageServiceMessageAttributes.Ymax:
                                        o.Ymax = rectAttr.Value.ToString();
                                        break;

                                    case PackageServiceMessageAttributes.Ymin:
                                        o.Ymin = rectAttr.Value.ToString();
                                        break;
                                }
                            }
                            rectList.Add(o);
                        }
                        Bravilio.BELRAVEL.PackageService.Message.Rectangle[] rectArray = rectList.ToArray();
                        childObject.Rectangle = rectArray;
                    }
                    // The child is added whether or not it set any field, so the output keeps one
                    // entry per JSON element in the same order.
                    objectsList.Add(childObject);
                }
                Bravilio.BELRAVEL.PackageService.Message.Objects[] childArray = objectsList.ToArray();
                package.Objects = childArray;
            }

            // Serializing through a StringWriter produces an XML declaration that names utf-16.
            XmlSerializer x = new XmlSerializer(typeof(ExportPackage));
            StringWriter writer = new StringWriter();
            x.Serialize(writer, package);
            String XML = writer.GetStringBuilder().ToString();

            return XML;
        }

        /// <summary>
        /// Copies seven flat properties onto a File. Every value, including XShift and YShift, is
        /// kept as the string form of its JSON token, so the number 12 becomes "12".
        /// </summary>
        private string createImportPackage(JObject parameters)
        {
            Bravilio.BELRAVEL.PackageService.Message.File file = new Bravilio.BELRAVEL.PackageService.Message.File();
            var childProperties = parameters.Properties();
            foreach (JProperty prop in childProperties)
            {
                PackageServiceMessageAttributes attribute = (PackageServiceMessageAttributes)Enum.Parse(
                typeof(PackageServiceMessageAttributes),
                prop.Name);

                switch (attribute)
                {
                    case PackageServiceMessageAttributes.FastImport:
                        file.FastImport = prop.Value.ToString();
                        break;

                    case PackageServiceMessageAttributes.Name:
                        file.Name = prop.Value.ToString();
                        break;

                    // Object here is a single string, unlike the Object array read by the export
                    // builder.
                    case PackageServiceMessageAttributes.Object:
                        file.Object = prop.Value.ToString();
                        break;

                    case PackageServiceMessageAttributes.Type:
                        file.Type = prop.Value.ToString();
                        break;

                    case PackageServiceMessageAttributes.UseExisting:
                        file.UseExisting = prop.Value.ToString();
                        break;

                    case PackageServiceMessageAttributes.XShift:
                        file.XShift = prop.Value.ToString();
                        break;

                    case PackageServiceMessageAttributes.YShift:
                        file.YShift = prop.Value.ToString();
                        break;
                }
            }

            XmlSerializer x = new XmlSerializer(typeof(Bravilio.BELRAVEL.PackageService.Message.File));
            StringWriter writer = new StringWriter();
            x.Serialize(writer, file);
            String XML = writer.GetStringBuilder().ToString();

            return XML;
        }

        /// <summary>
        /// The parameters are not read. Every call serializes a freshly constructed ListPackages,
        /// so the output does not depend on the input.
        /// </summary>
        private string createListPackages(JObject parameters)
        {
            ListPackages package = new ListPackages();

            XmlSerializer x = new XmlSerializer(typeof(ListPackages));
            StringWriter writer = new StringWriter();
            x.Serialize(writer, package);
            String XML = writer.GetStringBuilder().ToString();

            return XML; 
        }
        /*
         * So in the case of the UploadPackage Message we need to copy the file that was
         * passed in the base 64 encoding and save it off to a specific directory. In orderto
         * do that we are gonna use a FileServiceAddIn.
         *
         * However we need to return the FileName so that it can be packed in the message.
         */
        private string createUploadPackage(JObject parameters)
        {
            // UploadPackage only collects FileName and FileContent. It is never serialized, and
            // the method returns the file name rather than XML.
            UploadPackage upload = new UploadPackage();
            var childProperties = parameters.Properties();
            foreach (JProperty prop in childProperties)
            {
                PackageServiceMessageAttributes attribute = (PackageServiceMessageAttributes)Enum.Parse(
                typeof(PackageServiceMessageAttributes),
                prop.Name);

                switch (attribute)
                {
                    case PackageServiceMessageAttributes.FileName:
                        upload.FileName = prop.Value.ToString();
                        break;

                    case PackageServiceMessageAttributes.FileContent:
                        upload.FileContent = prop.Value.ToString();
                        break;
                }
            }

            //the file is stored directly in the package folder, so only a bare file name is accepted
            if (upload.FileName != null && !IsBareFileName(upload.FileName))
            {
                // A rejected name returns the empty string, the same result as a failed upload, so
                // callers cannot tell the two apart, and nothing is written to disk.
                return string.Empty;
            }

            //next we need to create the file that was just encoded
            FileServiceAddIn fs = new FileServiceAddIn();
            
            // FileName must be present. A null name passes the check above, and ToString then
            // throws NullReferenceException.
            fs.FileName = upload.FileName.ToString();
            // FileContent is passed through as the raw JSON string, and a missing FileContent
            // property passes null.
            fs.GetContentsBinary(upload.FileContent);

            //now check and see if we had a successful upload
            if (fs.hasFullContents)
            {
                // The copy happens only when hasFullContents reports success. The name returned is
                // the one the caller supplied, which has passed the bare-name check.
                fs.CopyToPackageFolder();
                return upload.FileName;
            }
            else
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Returns true when the name contains no character from Path.GetInvalidFileNameChars,
        /// which includes the directory separator, and is not . or .. after trimming. For example,
        /// "a.pkg" passes, "sub/a.pkg" fails on the slash, and " .. " fails after trimming.
        /// </summary>
        private static bool IsBareFileName(string name)
        {
            return name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && name.Trim() != "."
                && name.Trim() != "..";
        }
    }
}
