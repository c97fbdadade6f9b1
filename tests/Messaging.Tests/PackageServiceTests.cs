/*
 * Tests how PACKAGE_SERVICES requests become XML messages, and how UploadPackage writes a decoded
 * file. The constructor points the static FileServiceAddIn folders at paths under the temp
 * directory. Because those folders are static, the class joins a shared xUnit collection, so it
 * does not run in parallel with other tests that set them.
 */
using System;
using System.IO;
using Bravilio.ixreRio.BELRAVEL.Extensions;
using Xunit;

namespace Messaging.Tests
{
    [Collection("FileServiceAddIn folders")]
    public class PackageServiceTests
    {
        private readonly string packages = Path.Combine(Path.GetTempPath(), "PackageServiceTests", "packages");

        public PackageServiceTests()
        {
            FileServiceAddIn.StagingFolder = Path.Combine(Path.GetTempPath(), "PackageServiceTests", "staging");
            FileServiceAddIn.PackageFolder = packages;
        }

        [Fact]
        public void ExportPackageListsTheObjectsAndRectangles()
        {
            // Profile is accepted but left out of the message. Rectangle values given as numbers
            // or as the string "10" come out alike, and the empty second Objects entry still
            // yields an empty Objects element.
            Assert.Equal("""<ExportPackage FileName="p.zip"><Objects Category="C" Description="D" Purpose="P" Title="T" Type="Plant">"""
                + """<Object OID="o1" /><Object OID="o2" /><Rectangle Xmin="0" Ymin="1.5" Xmax="10" Ymax="20" /></Objects><Objects /></ExportPackage>""",
                Requests.PlainMessage("PACKAGE_SERVICES", "ExportPackage",
                    """{"FileName":"p.zip","Profile":[{"x":1}],"Objects":[{"Category":"C","Description":"D","Purpose":"P","Title":"T","Type":"Plant","Object":[{"OID":"o1"},{"OID":"o2"}],"Rectangle":[{"Xmin":0,"Ymin":1.5,"Xmax":"10","Ymax":20}]},{}]}"""));
            Assert.Equal("""<ExportPackage FileName="p.zip" />""", Requests.PlainMessage("PACKAGE_SERVICES", "ExportPackage", """{"FileName":"p.zip"}"""));
        }

        [Fact]
        public void ExportPackageRefusesMalformedObjects()
        {
            // The test expects each malformed shape to raise an exception rather than give an
            // empty message. The shapes are an Object entry without OID, a Profile string instead
            // of an array, and Objects entries with unrecognised keys.
            Assert.Throws<NullReferenceException>(() => Requests.Send("PACKAGE_SERVICES", "ExportPackage", """{"Objects":[{"Object":[{"ID":"o1"}]}]}"""));
            Assert.Throws<InvalidCastException>(() => Requests.Send("PACKAGE_SERVICES", "ExportPackage", """{"Profile":"x"}"""));
            Assert.Throws<ArgumentException>(() => Requests.Send("PACKAGE_SERVICES", "ExportPackage", """{"Objects":[{"Name":"x","Colour":"red"}]}"""));
        }

        [Fact]
        public void ImportAndListPackages()
        {
            // The JSON lists the keys in reverse alphabetical order while the expected attributes
            // are alphabetical, so this pins the order in which the message builder writes them.
            Assert.Equal("""<File FastImport="True" Name="p.zip" Object="o1" Type="Plant" UseExisting="False" XShift="1" YShift="-2" />""",
                Requests.PlainMessage("PACKAGE_SERVICES", "ImportPackage",
                    """{"YShift":-2,"XShift":1,"UseExisting":false,"Type":"Plant","Object":"o1","Name":"p.zip","FastImport":true}"""));
            // The Name parameter is dropped, leaving an empty ListPackages element.
            Assert.Equal("<ListPackages />", Requests.PlainMessage("PACKAGE_SERVICES", "ListPackages", """{"Name":"x"}"""));
        }

        [Fact]
        public void UploadPackageStoresTheDecodedFile()
        {
            byte[] bytes = { 80, 75, 3, 4, 0 };
            string target = Path.Combine(packages, "upload.zip");
            // Removing the package folder first means the upload must create it, and the file read
            // back can only come from this run.
            if (Directory.Exists(packages))
                Directory.Delete(packages, true);

            string result = Requests.Send("PACKAGE_SERVICES", "UploadPackage",
                """{"FileName":"upload.zip","FileContent":"@"}""".Replace("@", Convert.ToBase64String(bytes))).Message;

            Assert.Equal("upload.zip", result);
            Assert.Equal(bytes, File.ReadAllBytes(target));
        }

        [Theory]
        [InlineData("""{"FileName":"../upload.zip","FileContent":"UEsDBA=="}""")]
        [InlineData("""{"FileName":"..","FileContent":"UEsDBA=="}""")]
        [InlineData("""{"FileName":"partial.zip","FileContent":"UEsDB"}""")]
        public void UploadPackageRefusesANonBareNameOrPartialContent(string parameters)
        {
            // A name with a path segment, or base64 text whose length is not a multiple of four,
            // makes the upload give an empty message. The file check covers only the
            // partial-content case.
            Assert.Equal("", Requests.Send("PACKAGE_SERVICES", "UploadPackage", parameters).Message);
            Assert.False(File.Exists(Path.Combine(packages, "partial.zip")));
        }
    }
}
