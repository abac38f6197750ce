/*
 * Tests ApplicationData's file helpers in a temporary folder. xUnit builds a new instance for each
 * test, so each test gets a fresh folder: the constructor points the product folder at it through
 * ConfigAppDomain, and Dispose deletes it with its contents. The tests cover naming a file that
 * already exists, XML round trips, renaming and copying, keeping file dates, probing write access
 * and editing Revit's library paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using SoldeNor.Utilities.AppDomainUtils;
using Xunit;
using static SoldeNor.Utilities.AppDomainUtils.ApplicationData;

namespace SoldeNor.Tests.Utilities
{
    public class Sample
    {
        public string Name { get; set; }
    }

    public class ApplicationDataTests : IDisposable
    {
        /// <summary>
        /// A GUID name keeps each test's folder apart from those of other tests and earlier runs.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public ApplicationDataTests()
        {
            // The first key sets the base folder; the assertions below rely on every returned path
            // starting with it.
            ConfigAppDomain.SetValue("ApplicationData_ProductG52", _folder);
            ConfigAppDomain.SetValue("ApplicationData_SubProductG52", "Sub");
        }

        public void Dispose()
        {
            if (Directory.Exists(_folder))
            {
                Directory.Delete(_folder, true);
            }
        }

        [Fact]
        public void GetFileName_FileExistsActions()
        {
            string path = GetFileName("a.txt", FileExistsAction.None);
            Assert.StartsWith(_folder, path);
            File.WriteAllText(path, "");

            // With None, an existing file is left alone and the same path comes back.
            Assert.Equal(path, GetFileName("a.txt", FileExistsAction.None));
            Assert.True(File.Exists(path));

            // AddIndex puts the next free number before the extension: a.txt exists, so a1.txt;
            // once a1.txt is written, a2.txt.
            string first = GetFileName("a.txt", FileExistsAction.AddIndex);
            Assert.EndsWith("a1.txt", first);
            File.WriteAllText(first, "");
            Assert.EndsWith("a2.txt", GetFileName("a.txt", FileExistsAction.AddIndex));

            // Delete removes the existing file and returns the plain path.
            Assert.Equal(path, GetFileName("a.txt", FileExistsAction.Delete));
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void SerializeXml_ThenDeserializeXml_GivesTheObjectBack()
        {
            SerializeXml(new Sample { Name = "beam" }, "sample.xml");

            Assert.Equal("beam", ((Sample)DeserializeXml(typeof(Sample), "sample.xml")).Name);
            // A missing file gives null, and so does reading sample.xml as a List<int>, which its
            // root element does not fit; neither case throws.
            Assert.Null(DeserializeXml(typeof(Sample), "missing.xml"));
            Assert.Null(DeserializeXmlFromPath(typeof(List<int>), GetFilePath("sample.xml"), true));
        }

        [Fact]
        public void RenameFile_And_CopyFile2IsolatedStorage()
        {
            File.WriteAllText(GetFilePath("old.txt"), "text");

            RenameFile("old.txt", "new.txt");
            Assert.False(File.Exists(GetFilePath("old.txt")));
            Assert.Equal("text", File.ReadAllText(GetFilePath("new.txt")));
            // Once old.txt is gone, renaming it throws FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => RenameFile("old.txt", "other.txt"));

            // The copy lands in the application-data folder under the given name, and its full
            // path is returned.
            string copy = CopyFile2IsolatedStorage(GetFilePath("new.txt"), "copy.txt");
            Assert.Equal(GetFilePath("copy.txt"), copy);
            Assert.Equal("text", File.ReadAllText(copy));
        }

        [Fact]
        public void SerializeXmlWithPreservedDates_KeepsTheDates()
        {
            string path = GetFilePath("dated.xml");
            SerializeXmlWithPath(new Sample { Name = "old" }, path);
            var lastWrite = new DateTime(2020, 1, 2, 3, 4, 5);
            // The last-write time is set to a fixed past value so the test can tell whether
            // rewriting the file changes it.
            File.SetLastWriteTime(path, lastWrite);

            SerializeXmlWithPreservedDates(new Sample { Name = "new" }, path);

            Assert.Equal("new", ((Sample)DeserializeXmlFromPath(typeof(Sample), path)).Name);
            // The content is the new object, but the last-write time is still the one set before
            // the rewrite.
            Assert.Equal(lastWrite, File.GetLastWriteTime(path));
            // Exactly one file matching *dated* remains, so no temporary or backup copy is left
            // beside it.
            Assert.Single(Directory.GetFiles(Path.GetDirectoryName(path), "*dated*"));
        }

        [Fact]
        public void CheckWritePermissionsInApplicationDataFolder_TriesToWrite()
        {
            // A tool folder inside the test folder takes a test write; the second path is expected
            // to refuse one, giving false.
            Assert.True(CheckWritePermissionsInApplicationDataFolder(GetFolderInApplicationDataAndToolFolder("tool")));
            Assert.False(CheckWritePermissionsInApplicationDataFolder("/proc/self"));
        }

        [Fact]
        public void LibraryPaths_ReplaceOlderNamesAndAreRemoved()
        {
            var revit = new ControlledApplication();
            // The setup has one entry under Lib, one under T4R Lib and one unrelated entry.
            revit.SetLibraryPaths(new Dictionary<string, string> { ["Lib"] = "old", ["T4R Lib"] = "older", ["Other"] = "o" });
            var application = new UIControlledApplication(revit);

            SetLibraryPaths(application, "Lib", "/lib");
            // Setting Lib drops both the Lib and T4R Lib entries and adds the path under T4B Lib,
            // leaving Other untouched.
            Assert.Equal(new Dictionary<string, string> { ["Other"] = "o", ["T4B Lib"] = "/lib" }, revit.GetLibraryPaths());

            RemoveFromLibraryPath(application, "Lib");
            // Removing Lib takes out the T4B Lib entry and nothing else.
            Assert.Equal(new Dictionary<string, string> { ["Other"] = "o" }, revit.GetLibraryPaths());
        }
    }
}
