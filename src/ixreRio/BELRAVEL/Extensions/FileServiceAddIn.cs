using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace Bravilio.ixreRio.BELRAVEL.Extensions
{
    /// <summary>
    /// Stages a file that the web client sends as base64 text, complete in one request, so that a
    /// service message can link to it. A new instance serves one request.
    /// </summary>
    public class FileServiceAddIn
    {
        /// <summary>
        /// Executable and script types that AddFile refuses, compared without case.
        /// </summary>
        private static readonly string[] blackList = { ".exe", ".dll", ".bat", ".cmd", ".com", ".msi", ".scr", ".vbs", ".ps1" };

        private string fileContent;

        private string stagedPath;

        /// <summary>
        /// Where received files are written. Set it before the first request to move it.
        /// </summary>
        public static string StagingFolder { get; set; } = Path.Combine(Path.GetTempPath(), "FileServiceStaging");

        /// <summary>
        /// Where uploaded packages are copied. Set it before the first request to move it.
        /// </summary>
        public static string PackageFolder { get; set; } = Path.Combine(Path.GetTempPath(), "FileServicePackages");

        public string FileName { get; set; }

        /// <summary>
        /// False until GetContentsBinary has staged the whole file.
        /// </summary>
        public bool hasFullContents { get; protected set; }

        /// <summary>
        /// Decodes the base64 content and writes it to StagingFolder under FileName (a random name
        /// when FileName is null). Returns the staged file's path, or "" when the content is
        /// missing or not base64, as for a partial upload; then nothing is written.
        /// </summary>
        public string GetContentsBinary(string content)
        {
            byte[] bytes;
            if (string.IsNullOrEmpty(content))
                return string.Empty;
            try
            {
                bytes = Convert.FromBase64String(content);
            }
            catch (FormatException)
            {
                return string.Empty;
            }

            Directory.CreateDirectory(StagingFolder);
            stagedPath = Path.Combine(StagingFolder, FileName ?? Path.GetRandomFileName());
            File.WriteAllBytes(stagedPath, bytes);
            fileContent = content;
            hasFullContents = true;
            return stagedPath;
        }

        /// <summary>
        /// The MD5 checksum of the file's bytes, as lower-case hex text.
        /// </summary>
        public static string GetChecksumFromFile(string path)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(path))
            {
                return Convert.ToHexStringLower(md5.ComputeHash(stream));
            }
        }

        /// <summary>
        /// The base64 text that GetContentsBinary received.
        /// </summary>
        public string GetFileContent()
        {
            return fileContent;
        }

        public bool IsInBlackList()
        {
            return blackList.Contains(Path.GetExtension(FileName), StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Copies the staged file to PackageFolder under FileName, replacing an older copy.
        /// </summary>
        public void CopyToPackageFolder()
        {
            Directory.CreateDirectory(PackageFolder);
            File.Copy(stagedPath, Path.Combine(PackageFolder, FileName), true);
        }
    }
}
