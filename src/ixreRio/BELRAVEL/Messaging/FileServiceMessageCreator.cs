/*
 * Turns a MessageInformation, whose ServiceMethod names a file-service operation and whose
 * Parameters hold a JSON object, into a text command for that operation, then stores the command
 * on the object and returns it. createServiceMessage parses the method name and hands the
 * parameters to one builder per operation. Each builder walks the JSON properties, parses each
 * name as a FileServiceMessageAttributes member, and copies the values it knows. The add, check-in
 * and linked change-type builders use FileServiceAddIn and append its file content after a
 * carriage return. Most quoted values pass through fieldValue.
 */
using Newtonsoft.Json.Linq;
using Bravilio.ixreRio.BELRAVEL.Messaging.Enums;
using Bravilio.BELRAVEL.FileService.Message;
using Bravilio.ixreRio.BELRAVEL.Extensions;
using System;
using System.Text.RegularExpressions;

namespace Bravilio.ixreRio.BELRAVEL.Messaging
{
    /// <summary>
    /// Holds no fields, so one instance can build any number of messages; each builder that needs a
    /// FileServiceAddIn creates its own.
    /// </summary>
    public class FileServiceMessageCreator : IServiceMessageCreator
    {
        public FileServiceMessageCreator()
        { }

        public string createServiceMessage(MessageInformation obj)
        {
            // Enum.Parse is case-sensitive and throws ArgumentException for a name that is not a
            // FileServiceMessageType member. It also accepts numeric text, so "99" parses even
            // when no member has that value and no case below matches it.
            FileServiceMessageType ft = (FileServiceMessageType)Enum.Parse(typeof(FileServiceMessageType), obj.ServiceMethod);

            // Stays empty for any value the switch does not handle, so an unhandled method still
            // overwrites obj.Message with an empty string.
            string result = string.Empty;
            switch (ft)
            {
                case FileServiceMessageType.AddFile:
                    result = createAddFile(obj.Parameters);
                    break;
                case FileServiceMessageType.GetFile:
                    result = createGetFile(obj.Parameters);
                    break;
                case FileServiceMessageType.GetFileHeader:
                    result = createGetFileHeader(obj.Parameters);
                    break;
                case FileServiceMessageType.CheckoutFile:
                    result = createCheckoutFile(obj.Parameters);
                    break;
                case FileServiceMessageType.CheckinFile:
                    result = createCheckinFile(obj.Parameters);
                    break;
                case FileServiceMessageType.UndoCheckout:
                    result = createUndoCheckout(obj.Parameters);
                    break;
                case FileServiceMessageType.ChangeType:
                    result = createChangeType(obj.Parameters);
                    break;
                case FileServiceMessageType.GetLatestVersion:
                    result = createGetLatestVersion(obj.Parameters);
                    break;
                case FileServiceMessageType.IsFileCheckedOutToMe:
                    result = createIsFileCheckedOutToMe(obj.Parameters);
                    break;
            }

            // The command is written back to the caller's object as well as returned, so
            // obj.Message and the return value match.
            obj.Message = result;
            return result;
        }

        /// <summary>
        /// With full contents from the add-in and a file not in its black list, gives a header line
        /// with the unescaped name, the add-in's returned string as LinkPath, a checksum computed
        /// from that string and IsLinked, then a carriage return and the file content. Without full
        /// contents, content shaped ID:Version,rest gives only "AddFile FileId=ID". Every other
        /// case gives an empty string.
        /// </summary>
        private string createAddFile(JObject parameters)
        {
            var msg = new AddFile();

            string strMsg = string.Empty;
            foreach (var item in parameters.Properties())
            {
                // Every property name must be a FileServiceMessageAttributes member, or Enum.Parse
                // throws; members that the switch does not list are parsed and then ignored.
                FileServiceMessageAttributes fsma = (FileServiceMessageAttributes)Enum.Parse(typeof(FileServiceMessageAttributes), item.Name);
                switch (fsma)
                {
                    case FileServiceMessageAttributes.Filename:
                        // Only the file name is URL-unescaped, so "My%20File.txt" becomes "My
                        // File.txt"; the other values are kept as their JSON text.
                        msg.Filename = Uri.UnescapeDataString(item.Value.ToString());
                        break;
                    case FileServiceMessageAttributes.FileContent:
                        msg.FileContent = item.Value.ToString();
                        break;
                    case FileServiceMessageAttributes.Checksum:
                        msg.Checksum = item.Value.ToString();
                        break;
                    case FileServiceMessageAttributes.IsLinked:
                        msg.IsLinked = item.Value.ToString();
                        break;
                }
            }

            FileServiceAddIn fsace = new FileServiceAddIn();
            fsace.FileName = msg.Filename.ToString();
            string linkedContents = fsace.GetContentsBinary(msg.FileContent as string);

            if (fsace.hasFullContents)
            {
                // A black-listed file gives an empty command, not an exception.
                if (fsace.IsInBlackList())
                    strMsg = string.Empty;
                else
                {
                    // Filename and LinkPath are inserted as they are, without going through
                    // fieldValue.
                    string strFormat = "AddFile Filename='{0}' LinkPath='{1}' Checksum='{2}' IsLinked='{3}'\r{4}";
                    // Any Checksum passed in the parameters is replaced by one computed from the
                    // add-in's returned string.
                    msg.Checksum = FileServiceAddIn.GetChecksumFromFile(linkedContents);
                    strMsg = string.Format(strFormat,
                                             msg.Filename,
                                             linkedContents,
                                             msg.Checksum,
                                             fieldValue(msg.IsLinked),
                                             fsace.GetFileContent()
                 );
                }
            }
            else
            {
                // The is-string test is false for null, so missing content falls through and the
                // method returns an empty string.
                if (msg.FileContent is string && !string.IsNullOrEmpty((string)msg.FileContent))
                {
                    string strContent = msg.FileContent as string;
                    // "42:3,abc" matches: the pattern needs digits, a colon, digits and a comma at
                    // the start, and [\w\s\S]* accepts any remaining text, line breaks included.
                    if (Regex.IsMatch(strContent, @"^(\d+):(\d+),([\w\s\S]*)$"))//ID:Version,{FileContent}
                    {
                        // Because of the pattern, the first comma always follows the version
                        // digits. For "42:3,abc", firstPart is "42:3" and the FileId is "42"; the
                        // version is dropped.
                        string firstPart = strContent.Substring(0, strContent.IndexOf(','));
                        strMsg = "AddFile FileId=" + firstPart.Split(':')[0];//OID:Version
                    }
                }
            }




            return strMsg;
        }
        /// <summary>
        /// Returns the bare OID value with no command word, so {"OID":"42"} gives "42". Without an
        /// OID property the result is empty.
        /// </summary>
        private string createGetFile(JObject parameters)
        {
            string strID = string.Empty;
            foreach (var item in parameters.Properties())
            {
                FileServiceMessageAttributes fsma = (FileServiceMessageAttributes)Enum.Parse(typeof(FileServiceMessageAttributes), item.Name);
                switch (fsma)
                {
                    case FileServiceMessageAttributes.OID:
                        strID = item.Value.ToString();
                        break;
                }
            }

            return strID;
        }
        /// <summary>
        /// Gives the same output as createGetFile: the OID value alone, or an empty string.
        /// </summary>
        private string createGetFileHeader(JObject parameters)
        {
            string strID = string.Empty;
            foreach (var item in parameters.Properties())
            {
                FileServiceMessageAttributes fsma = (FileServiceMessageAttributes)Enum.Parse(typeof(FileServiceMessageAttributes), item.Name);
                switch (fsma)
                {
                    case FileServiceMessageAttributes.OID:
                        strID = item.Value.ToString();
                        break;
                }
            }

            return strID;
        }
        /// <summary>
        /// A property missing from the JSON leaves its field as CheckoutFile initializes it; a null
        /// value there becomes an empty quoted field.
        /// </summary>
        private string createCheckoutFile(JObject parameters)
        {
            CheckoutFile msg = new CheckoutFile();

            string strFormat = "CheckoutFile OID='{0}' User='{1}' RequireContents='{2}'";
            foreach (var item in parameters.Properties())
            {
                FileServiceMessageAttributes fsma = (FileServiceMessageAttributes)Enum.Parse(typeof(FileServiceMessageAttributes), item.Name);
                switch (fsma)
                {
                    case FileServiceMessageAttributes.OID:
                        msg.OID = item.Value.ToString();
                        break;
                    case FileServiceMessageAttributes.User:
                        msg.User = item.Value.ToString();
                        break;
                    case FileServiceMessageAttributes.RequireContents:
                        msg.RequireContents = item.Value.ToString();
                        break;
                }
            }

            // A value that would end its quoted field throws (see fieldValue).
            string strMsg = string.Format(strFormat,
                                                fieldValue(msg.OID),
                                                fieldValue(msg.User),
                                                fieldValue(msg.RequireContents));

            return strMsg;
        }
        /// <summary>
        /// Follows createAddFile but has no black-list check and no LinkPath. The file name is not
        /// unescaped, and the OID goes through fieldValue. The fallback gives "CheckinFile
        /// FileId=ID", for example "CheckinFile FileId=7" for "7:2,data".
        /// </summary>
        private string createCheckinFile(JObject parameters)
        {
            CheckinFile msg = new CheckinFile();

            string strMsg = string.Empty;
            foreach (var item in parameters.Properties())
            {
                FileServiceMessageAttributes fsma = (FileServiceMessageAttributes)Enum.Parse(typeof(FileServiceMessageAttributes), item.Name);
                switch (fsma)
                {
                    case FileServiceMessageAttributes.OID:
                        msg.OID = item.Value.ToString();
                        break;
                    case FileServiceMessageAttributes.Filename:
                        msg.Filename = item.Value.ToString();
                        break;
                    case FileServiceMessageAttributes.FileContent:
                        msg.FileContent = item.Value.ToString();
                        break;
                    case FileServiceMessageAttributes.Checksum:
                        msg.Checksum = item.Value.ToString();
                        break;
                }
            }

            FileServiceAddIn fsace = new FileServiceAddIn();
            fsace.FileName = msg.Filename.ToString();
            string linkedContents = fsace.GetContentsBinary(msg.FileContent as string);

            if (fsace.hasFullContents)
            {
                string strFormat = "CheckinFile OID='{0}' Filename='{1}' Checksum='{2}'\r{3}";
                msg.Checksum = FileServiceAddIn.GetChecksumFromFile(linkedContents);
                strMsg = string.Format(strFormat,
                                         fieldValue(msg.OID),
                                         msg.Filename,
                                         msg.Checksum,
                                         fsace.GetFileContent()
                                        );
            }
            else
            {
                if (msg.FileContent is string && !string.IsNullOrEmpty((string)msg.FileContent))
                {
                    string strContent = msg.FileContent as string;
                    if (Regex.IsMatch(strContent, @"^(\d+):(\d+),([\w\s\S]*)$"))//ID:Version,{FileContent}
                    {
                        string firstPart = strContent.Substring(0, strContent.IndexOf(','));
                        strMsg = "CheckinFile FileId=" + firstPart.Split(':')[0];//OID:Version
                    }
                }
            }
            return strMsg;
        }
        /// <summary>
        /// Builds the command only when the OID property is seen, so with no OID the result is
        /// empty rather than a command with an empty field.
        /// </summary>
        private string createUndoCheckout(JObject parameters)
        {
            string strFormat = "UndoCheckout OID='{0}'";
            string strMsg = string.Empty;

            foreach (var item in parameters.Properties())
            {
                FileServiceMessageAttributes fsma = (FileServiceMessageAttributes)Enum.Parse(typeof(FileServiceMessageAttributes), item.Name);
                switch (fsma)
                {
                    case FileServiceMessageAttributes.OID:
                        strMsg = string.Format(strFormat, fieldValue(item.Value.ToString()));
                        break;
                }
            }

            return strMsg;
        }
        /// <summary>
        /// The header always ends in a carriage return. For a linked file it says IsLinked='1',
        /// uses a checksum computed from the add-in's returned string and has the file content
        /// appended; without full contents the result is empty. An unlinked file keeps the supplied
        /// checksum and says IsLinked='0', with nothing after the carriage return.
        /// </summary>
        private string createChangeType(JObject parameters)
        {
            ChangeType msg = new ChangeType();

            string strFormat = "ChangeType OID='{0}' Checksum='{1}' IsLinked='{2}'\r";
            string strMsg = string.Empty;

            foreach (var item in parameters.Properties())
            {
                FileServiceMessageAttributes fsma = (FileServiceMessageAttributes)Enum.Parse(typeof(FileServiceMessageAttributes), item.Name);
                switch (fsma)
                {
                    case FileServiceMessageAttributes.OID:
                        msg.OID = item.Value.ToString();
                        break;
                    case FileServiceMessageAttributes.Checksum:
                        msg.Checksum = item.Value.ToString();
                        break;
                    case FileServiceMessageAttributes.IsLinked:
                        msg.IsLinked = item.Value.ToString();
                        break;
                    case FileServiceMessageAttributes.FileContent:
                        msg.FileContent = item.Value.ToString();
                        break;
                }
            }

            // Only "True" or "1", ignoring case, counts as linked, so "TRUE" takes this branch and
            // "yes" does not. If msg.IsLinked is null, this call throws NullReferenceException.
            if (msg.IsLinked.Equals("True", StringComparison.OrdinalIgnoreCase) || msg.IsLinked.Equals("1", StringComparison.OrdinalIgnoreCase))
            {
                FileServiceAddIn fsace = new FileServiceAddIn();
                string linkedContents = fsace.GetContentsBinary(msg.FileContent);
                if (fsace.hasFullContents)
                {
                    msg.Checksum = FileServiceAddIn.GetChecksumFromFile(linkedContents);
                    strMsg = string.Format(strFormat,
                                            fieldValue(msg.OID),
                                            msg.Checksum,
                                            "1") +
                                fsace.GetFileContent();
                }
            }
            else
            {
                strMsg = string.Format(strFormat,
                                                  fieldValue(msg.OID),
                                                  fieldValue(msg.Checksum),
                                                  "0");
            }
            return strMsg;
        }

        /// <summary>
        /// Both values pass through fieldValue; a property missing from the JSON leaves its field
        /// as GetLatestVersion initializes it.
        /// </summary>
        private string createGetLatestVersion(JObject parameters)
        {
            GetLatestVersion msg = new GetLatestVersion();

            string strFormat = "GetLatestVersion OID='{0}' RequireContents='{1}'";
            foreach (var item in parameters.Properties())
            {
                FileServiceMessageAttributes fsma = (FileServiceMessageAttributes)Enum.Parse(typeof(FileServiceMessageAttributes), item.Name);
                switch (fsma)
                {
                    case FileServiceMessageAttributes.OID:
                        msg.OID = item.Value.ToString();
                        break;
                    case FileServiceMessageAttributes.RequireContents:
                        msg.RequireContents = item.Value.ToString();
                        break;
                }
            }

            string strMsg = string.Format(strFormat,
                                               fieldValue(msg.OID),
                                               fieldValue(msg.RequireContents));

            return strMsg;
        }

        /// <summary>
        /// As in createUndoCheckout, the command exists only when an OID property is present;
        /// otherwise the result is empty.
        /// </summary>
        private string createIsFileCheckedOutToMe(JObject parameters)
        {
            string strFormat = "IsFileCheckedOutToMe OID='{0}'";
            string strMsg = string.Empty;

            foreach (var item in parameters.Properties())
            {
                FileServiceMessageAttributes fsma = (FileServiceMessageAttributes)Enum.Parse(typeof(FileServiceMessageAttributes), item.Name);
                switch (fsma)
                {
                    case FileServiceMessageAttributes.OID:
                        strMsg = string.Format(strFormat, fieldValue(item.Value.ToString()));
                        break;
                }
            }

            return strMsg;
        }

        /// <summary>
        /// A user, OID, flag or checksum value goes between single quotes on the header line, so a
        /// quote or a carriage return in it would end its field or the header and could add
        /// fields: such a value throws ArgumentException. A null value gives an empty field.
        /// </summary>
        private static string fieldValue(string value)
        {
            // For example, "a'b" throws, while "ab" and null are returned unchanged.
            if (value != null && value.IndexOfAny(new[] { '\'', '\r' }) >= 0)
                throw new ArgumentException("A quote or carriage return cannot stand in a command field: " + value);
            return value;
        }
    }
}
