/*
 * Tests that FILE_SERVICES requests become the command lines the file add-in returns, checked as
 * exact strings. Each test sends JSON parameters through Command, which replaces the "@content"
 * placeholder with the Base64 form of a small byte array. AddFile also writes the decoded bytes
 * into a staging folder, so the constructor points the add-in's static StagingFolder at a temp
 * path before every test. A reply carries a recomputed MD5 checksum with the Base64 content after
 * a carriage return, names only a FileId, or is empty when nothing can be sent.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Bravilio.ixreRio.BELRAVEL.Extensions;
using Xunit;

namespace Messaging.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one at a time, so no other test in the collection changes
    /// the static staging folder while a test is running.
    /// </summary>
    [Collection("FileServiceAddIn folders")]
    public class FileServiceTests
    {
        /// <summary>
        /// Staged file contents and expected checksums are computed from these bytes, so the Base64
        /// in content and the MD5 in the replies must both come from this array.
        /// </summary>
        private static readonly byte[] bytes = { 0, 1, 2, 250 };
        private static readonly string content = Convert.ToBase64String(bytes);
        private readonly string staging = Path.Combine(Path.GetTempPath(), "FileServiceTests", "staging");

        public FileServiceTests()
        {
            // xUnit creates a new instance for each test, so this assignment runs before every
            // test.
            FileServiceAddIn.StagingFolder = staging;
        }

        private static string Command(string method, string parameters)
        {
            // Only the reply's Message is returned. Parameters without "@content" pass through
            // unchanged.
            return Requests.Send("FILE_SERVICES", method, parameters.Replace("@content", content)).Message;
        }

        [Fact]
        public void AddFileLinksTheStagedFileAndItsChecksum()
        {
            // The Filename "a%20b.dwg" is URL-decoded before staging, so the file on disk is named
            // "a b.dwg".
            string staged = Path.Combine(staging, "a b.dwg");

            string command = Command("AddFile", """{"Filename":"a%20b.dwg","FileContent":"@content","Checksum":"old","IsLinked":"True"}""");

            Assert.Equal(bytes, File.ReadAllBytes(staged));
            // The Checksum "old" that was sent is replaced by the lowercase hex MD5 of the staged
            // bytes, and the Base64 content follows the carriage return.
            Assert.Equal("AddFile Filename='a b.dwg' LinkPath='" + staged + "' Checksum='" + Convert.ToHexStringLower(MD5.HashData(bytes))
                + "' IsLinked='True'\r" + content, command);
        }

        /// <summary>
        /// No row links a file. An .EXE name, text that is not Base64, and a missing FileContent
        /// each give an empty reply, while content of the form "42:3,abc" gives only the FileId,
        /// 42, taken from before the colon.
        /// </summary>
        [Theory]
        [InlineData("""{"Filename":"setup.EXE","FileContent":"@content"}""", "")]
        [InlineData("""{"Filename":"a.dwg","FileContent":"42:3,abc"}""", "AddFile FileId=42")]
        [InlineData("""{"Filename":"a.dwg","FileContent":"not base64!"}""", "")]
        [InlineData("""{"Filename":"a.dwg"}""", "")]
        public void AddFileWithoutAFileToLink(string parameters, string expected)
        {
            Assert.Equal(expected, Command("AddFile", parameters));
        }

        [Fact]
        public void CheckinFileSendsTheContentOrTheFileId()
        {
            string checksum = Convert.ToHexStringLower(MD5.HashData(bytes));

            // Unlike AddFile, CheckinFile keeps the Filename URL-encoded and does not refuse an
            // .exe name, but it still recomputes the Checksum.
            Assert.Equal("CheckinFile OID='7' Filename='a%20b.exe' Checksum='" + checksum + "'\r" + content,
                Command("CheckinFile", """{"OID":"7","Filename":"a%20b.exe","FileContent":"@content","Checksum":"old"}"""));
            Assert.Equal("CheckinFile FileId=42", Command("CheckinFile", """{"OID":"7","Filename":"a.dwg","FileContent":"42:3,abc"}"""));
            // "abc!" is neither Base64 nor in the FileId form, so nothing is sent.
            Assert.Equal("", Command("CheckinFile", """{"OID":"7","Filename":"a.dwg","FileContent":"abc!"}"""));
        }

        /// <summary>
        /// IsLinked "true" and "False" become '1' and '0'. Linked content gets a fresh MD5 followed
        /// by the Base64 after the carriage return; an unlinked row keeps its own Checksum and
        /// sends nothing after it; FileId content gives an empty reply.
        /// </summary>
        [Theory]
        [InlineData("""{"OID":"7","IsLinked":"true","Checksum":"old","FileContent":"@content"}""", "ChangeType OID='7' Checksum='@md5' IsLinked='1'\r@content")]
        [InlineData("""{"OID":"7","IsLinked":"1","FileContent":"42:3,abc"}""", "")]
        [InlineData("""{"OID":"7","IsLinked":"False","Checksum":"c","FileContent":"@content"}""", "ChangeType OID='7' Checksum='c' IsLinked='0'\r")]
        public void ChangeTypeSendsContentOnlyWhenLinked(string parameters, string expected)
        {
            expected = expected.Replace("@md5", Convert.ToHexStringLower(MD5.HashData(bytes))).Replace("@content", content);
            Assert.Equal(expected, Command("ChangeType", parameters));
        }

        /// <summary>
        /// GetFile and GetFileHeader reply with the bare OID, and a missing User is written as an
        /// empty field. When the OID key is duplicated, the later value is used, and UndoCheckout
        /// without an OID gives an empty reply.
        /// </summary>
        [Theory]
        [InlineData("GetFile", """{"OID":"7","User":"u"}""", "7")]
        [InlineData("GetFileHeader", """{"OID":"7"}""", "7")]
        [InlineData("CheckoutFile", """{"OID":"7","RequireContents":"1"}""", "CheckoutFile OID='7' User='' RequireContents='1'")]
        [InlineData("UndoCheckout", """{"OID":"6","OID":"7"}""", "UndoCheckout OID='7'")]
        [InlineData("UndoCheckout", "{}", "")]
        [InlineData("GetLatestVersion", """{"OID":"7","RequireContents":"0"}""", "GetLatestVersion OID='7' RequireContents='0'")]
        [InlineData("IsFileCheckedOutToMe", """{"OID":"7"}""", "IsFileCheckedOutToMe OID='7'")]
        public void BuildsThePlainCommandLines(string method, string parameters, string expected)
        {
            Assert.Equal(expected, Command(method, parameters));
        }

        [Fact]
        public void RefusesAMissingFilenameOrAnUnknownKey()
        {
            // A missing Filename for AddFile or a missing IsLinked for ChangeType surfaces as a
            // NullReferenceException. Key names are case-sensitive, so "FileName" is an unknown
            // key.
            Assert.Throws<NullReferenceException>(() => Command("AddFile", """{"FileContent":"@content"}"""));
            Assert.Throws<NullReferenceException>(() => Command("ChangeType", """{"OID":"7"}"""));
            Assert.Throws<ArgumentException>(() => Command("GetFile", """{"FileName":"a.dwg"}"""));
        }

        [Fact]
        public void RefusesAValueThatWouldEndItsField()
        {
            // A quote would close the User field and start a second RequireContents field, and a
            // carriage return would start the content part, so both values are rejected.
            Assert.Throws<ArgumentException>(() => Command("CheckoutFile", """{"OID":"7","User":"u' RequireContents='1"}"""));
            Assert.Throws<ArgumentException>(() => Command("UndoCheckout", """{"OID":"7\r"}"""));
        }
    }
}
