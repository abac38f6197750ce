/*
 * Resolves file and folder paths under the user's roaming application-data folder, creating
 * missing directories and deciding what to do when the target file already exists. It also wraps
 * XML serialization and a few file operations around those paths. Folder names start from resource
 * defaults, which values stored in the current AppDomain can override through
 * ConfigAppDomain.GetValue, so settings seeded by ConfigAppDomain.InitAppDomain decide where files
 * land. Most path builders create missing directory levels and then apply a FileExistsAction: the
 * existing file is kept, deleted, or sidestepped with a numbered name. The serialize and
 * deserialize helpers resolve a path this way and hand it to Serializer. A last group edits the
 * Revit application's library path table.
 */
using SoldeNor.Utilities.SerializationUtils;
using System;
using System.IO;
using System.Collections.Generic;

namespace SoldeNor.Utilities.AppDomainUtils
{
    /// <summary>
    /// Every member is static and the class keeps no state of its own, so each call reads the
    /// AppDomain settings and the file system again; a setting changed between two calls can send
    /// them to different folders.
    /// </summary>
    public class ApplicationData
    {
        /// <summary>
        /// Tells a path builder what to do when the resolved file already exists; it has no effect
        /// when the file is absent.
        /// </summary>
        public enum FileExistsAction 
        {
            /// <summary>
            /// The existing file is left alone and its own path is returned, which the deserialize
            /// helpers rely on to read it.
            /// </summary>
            None,
            /// <summary>
            /// The existing file is deleted before the path is returned, so the caller writes to a
            /// fresh file.
            /// </summary>
            Delete,
            /// <summary>
            /// The builder first tries File.Delete; only if that throws, for example because the
            /// file is in use, does it fall back to the first free numbered name, as in AddIndex.
            /// </summary>
            DeleteOrAddIndex,
            /// <summary>
            /// Never deletes anything; the builder probes name1.ext, name2.ext and so on and
            /// returns the first name that does not exist.
            /// </summary>
            AddIndex
        }
        /// <summary>
        /// Merge App name with file name to use as Serialization file name
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="DeleteIfExist"></param>
        /// <returns></returns>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            // true maps to Delete and false to None, so with false an existing file is kept and
            // its path returned unchanged.
            return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            // Same true/false mapping as GetFileName, but the file is placed in the product folder
            // with no sub-product level.
            return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Builds AppData\product\sub-product without creating it. Unlike GetFileName, it ignores
        /// the StaticFolder setting used for CLT, OAK and DOCUMENTATION sub-products, so for those
        /// sub-products the two can point at different folders.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string dfltProductG52= Properties.Resources.ApplicationData_ProductG52;
            string dfltSubProductG52 = Properties.Resources.ApplicationData_SubProductG52;

            string ApplicationData_ProductG52 = ConfigAppDomain.GetValue("ApplicationData_ProductG52", dfltProductG52);
            string ApplicationData_SubProductG52 = ConfigAppDomain.GetValue("ApplicationData_SubProductG52", dfltSubProductG52);
            // The _HACK key is read last and wins when present; when it is absent, GetValue
            // returns the value found just before. Example: resource "S", AppDomain "S2", no _HACK
            // value, result "S2".
            ApplicationData_SubProductG52 = ConfigAppDomain.GetValue("ApplicationData_SubProductG52_HACK", ApplicationData_SubProductG52);

            string productDir = Path.Combine(ApplicationData_ProductG52, ApplicationData_SubProductG52);
            return Path.Combine(applicationDataPath, productDir);
        }
        /// <summary>
        /// Creates the folder by default, unlike the toolName overload below; the folder sits under
        /// the product/sub-product folder from GetApplicationDataAndToolFolder().
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            string pathParent = GetApplicationDataAndToolFolder();
            string path = Path.Combine(pathParent, folderName);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(path))
            {
                InputOutputUtilities.CreateDirectory(path);
            }
            return path;
        }
        /// <summary>
        /// toolName takes the place of the sub-product level, giving AppData\product\toolName; the
        /// folder is created only when the caller asks for it.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string dfltProductG52 = Properties.Resources.ApplicationData_ProductG52;
            string ApplicationData_ProductG52 = ConfigAppDomain.GetValue("ApplicationData_ProductG52", dfltProductG52);

            string productDir = Path.Combine(ApplicationData_ProductG52, toolName);
            string toolFolder = Path.Combine(applicationDataPath, productDir);

            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(toolFolder))
            {
                InputOutputUtilities.CreateDirectory(toolFolder);
            }
            return toolFolder;
        }
        /// <summary>
        /// Uses no settings or resources at all: the two names are joined directly under AppData,
        /// and nothing is created.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.Combine(applicationDataPath, t4rName, toolWithVersionName);
        }
        /// <summary>
        /// Returns only AppData\product, with the same AppDomain override as the other builders,
        /// and does not create it.
        /// </summary>
        public static string GetApplicationData()
        {
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string dfltProductG52 = Properties.Resources.ApplicationData_ProductG52;
            string ApplicationData_ProductG52 = ConfigAppDomain.GetValue("ApplicationData_ProductG52", dfltProductG52);

            return Path.Combine(applicationDataPath, ApplicationData_ProductG52);
        }
        /// <summary>
        /// Main resolver behind SerializeXml, DeserializeXml, DeleteFile, RenameFile and
        /// CopyFile2IsolatedStorage: it builds AppData\product\sub-product\FileName, creates any
        /// missing directory levels, then applies fileExistsAction.
        /// </summary>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            // Everything below, including the numbered names, is built from the value
            // StringUtils.PrepareFileName returns rather than from the raw argument.
            FileName = StringUtils.PrepareFileName(FileName);

            string sAppProperDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string dfltProductG52 = Properties.Resources.ApplicationData_ProductG52;
            string dfltSubProductG52 = Properties.Resources.ApplicationData_SubProductG52;

            string ApplicationData_ProductG52 = ConfigAppDomain.GetValue("ApplicationData_ProductG52", dfltProductG52);
            string ApplicationData_SubProductG52 = ConfigAppDomain.GetValue("ApplicationData_SubProductG52", dfltSubProductG52);
            // For CLT, OAK or DOCUMENTATION sub-products the folder comes from the StaticFolder
            // key instead. Its fallback is the resource default, not the value just read, so a
            // sub-product set only in the AppDomain is replaced by the resource value unless
            // StaticFolder is also set.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                ApplicationData_SubProductG52 = ConfigAppDomain.GetValue("ApplicationData_SubProductG52StaticFolder", dfltSubProductG52);
            }
            ApplicationData_SubProductG52 = ConfigAppDomain.GetValue("ApplicationData_SubProductG52_HACK", ApplicationData_SubProductG52);

            // The path is still relative here; the AppData root is added only after the file name
            // has been split off.
            string sProductDirectory = Path.Combine(ApplicationData_ProductG52, ApplicationData_SubProductG52);

            string sFullPath = Path.Combine(sProductDirectory, FileName);

            // Splitting the joined path again lets FileName carry subfolders. Example: product
            // "P", sub-product "S", FileName "cfg\x.xml" gives directory "P\S\cfg" and file name
            // "x.xml".
            string sSubPath = Path.GetFileName(sFullPath);

            sProductDirectory = Path.GetDirectoryName(sFullPath);

            string sPath = Path.Combine(sAppProperDirectoryPath, sProductDirectory);
            string qualifiedPath;
            // Only when the full folder is missing is the relative path walked level by level,
            // creating each missing directory under AppData: AppData\P, then AppData\P\S, then
            // AppData\P\S\cfg.
            if (!Directory.Exists(sPath))
            {
                // The split is on backslashes only, which matches the separator Path.Combine
                // inserts on Windows.
                string[] sPathStruct = sProductDirectory.Split('\\');
                string sPathTest = sAppProperDirectoryPath;
                foreach (string item in sPathStruct)
                {
                    sPathTest = Path.Combine(sPathTest, item);
                    if (!Directory.Exists(sPathTest))
                    {
                        Directory.CreateDirectory(sPathTest);
                    }
                }
            }

            // The directory now exists, so for None the returned path may point at an existing
            // file.
            qualifiedPath = sPath + "\\" + sSubPath;

            if (File.Exists(qualifiedPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        // Deletion goes through InputOutputUtilities here, while the
                        // DeleteOrAddIndex branch calls File.Delete directly so that it can catch
                        // the failure.
                        InputOutputUtilities.DeleteFile(qualifiedPath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(qualifiedPath);
                        }
                        catch (Exception)
                        {
                            // The probe starts at 1, so the original unnumbered name is never
                            // returned once deleting it has failed.
                            int nIndex = 1;
                            do
                            {
                                // GetFileNameWithoutExtension drops any subfolder part of
                                // FileName, and sPath already contains it. So "cfg\x.xml" becomes
                                // "x1.xml", then "x2.xml", inside ...\P\S\cfg, until a name is
                                // free.
                                string tempName = Path.GetFileNameWithoutExtension(FileName) + nIndex.ToString() + Path.GetExtension(FileName);
                                qualifiedPath = Path.Combine(sPath, tempName);
                                nIndex++;
                            } while (File.Exists(qualifiedPath));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        //Add index to file
                        int Index = 1;
                        // do-while: at least one numbered name is built, because this branch runs
                        // only when the unnumbered file exists.
                        do
                        {
                            string tempName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                            qualifiedPath = Path.Combine(sPath, tempName);
                            Index++;
                        } while (File.Exists(qualifiedPath));
                        break;
                }
            }
            return qualifiedPath;
        }
        /// <summary>
        /// Works under the local, non-roaming application-data folder; Folder is relative to it and
        /// may be nested, as in "A\B".
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            string sAppProperDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            string sPath = Path.Combine(sAppProperDirectoryPath, Folder);
            if (!Directory.Exists(sPath))
            {
                // Each backslash-separated segment of Folder is appended and created if missing,
                // so every level exists before the file path is formed.
                string[] sPathStruct = Folder.Split('\\');
                string sPathTest = sAppProperDirectoryPath;
                for (int i = 0; i < sPathStruct.Length; i++)
                {
                    sPathTest += "\\" + sPathStruct[i];
                    if (!Directory.Exists(sPathTest))
                    {
                        Directory.CreateDirectory(sPathTest);
                    }
                }
            }

            string qualifiedPath = Path.Combine(sPath, FileName);
            // Only Delete changes anything in this method; for None, DeleteOrAddIndex and AddIndex
            // the original path is returned even when the file exists.
            if (File.Exists(qualifiedPath) && fileExistsAction == FileExistsAction.Delete)
            {
                InputOutputUtilities.DeleteFile(qualifiedPath);
            }
            return qualifiedPath;
        }
        /// <summary>
        /// Folder is used as given, with no AppData prefix, and FileName may hold subfolders that
        /// are created beneath it.
        /// </summary>
        public static string GetFileNameInFolder(string FileName, string Folder, ApplicationData.FileExistsAction fileExistsAction)
        {
            string sPath = Folder;
            if (!Directory.Exists(sPath))
            {
                // The subfolders come from FileName, not Folder: every segment except the last
                // one, which is the file name, becomes a directory level.
                string[] sPathStruct = FileName.Split('\\');
                string sPathTest = Folder;
                // An empty Folder skips creating the root, and the levels are then built from an
                // empty prefix.
                if (!string.IsNullOrEmpty(Folder))
                {
                    Directory.CreateDirectory(Folder);
                }
                // Example: Folder "C:\out" and FileName "a\b\f.txt" create C:\out, C:\out\a and
                // C:\out\a\b, and the method returns C:\out\a\b\f.txt. These levels are created
                // only when Folder itself was missing.
                for (int i = 0; i < sPathStruct.Length - 1; i++)
                {
                    sPathTest += "\\" + sPathStruct[i];
                    if (!Directory.Exists(sPathTest))
                    {
                        Directory.CreateDirectory(sPathTest);
                    }
                }
            }
            // The existing-file handling below matches GetFileName; the numbered names land
            // directly in Folder, because sPath is Folder itself.
            string qualifiedPath = sPath + "\\" + FileName;
            if (File.Exists(qualifiedPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(qualifiedPath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(qualifiedPath);
                        }
                        catch (Exception)
                        {
                            int nIndex = 1;
                            do
                            {
                                string tempName = Path.GetFileNameWithoutExtension(FileName) + nIndex.ToString() + Path.GetExtension(FileName);
                                qualifiedPath = Path.Combine(sPath, tempName);
                                nIndex++;
                            } while (File.Exists(qualifiedPath));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        //Add index to file
                        int Index = 1;
                        do
                        {
                            string tempName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                            qualifiedPath = Path.Combine(sPath, tempName);
                            Index++;
                        } while (File.Exists(qualifiedPath));
                        break;
                }
            }
            return qualifiedPath;
        }
        /// <summary>
        /// Returns only the product folder name (the AppDomain value, otherwise the resource
        /// default), not a path.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string DefaultApplicationData_ProductG52 = Properties.Resources.ApplicationData_ProductG52;
            return ConfigAppDomain.GetValue("ApplicationData_ProductG52", DefaultApplicationData_ProductG52);
        }
        /// <summary>
        /// Returns Folder\FolderName after creating each missing backslash-separated level of
        /// FolderName; fileExistsAction does not take part in this path.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            string sPath = Path.Combine(Folder, FolderName);
            if (!Directory.Exists(sPath))
            {
                string[] sPathStruct = FolderName.Split('\\');
                string sPathTest = Folder;
                for (int i = 0; i < sPathStruct.Length; i++)
                {
                    sPathTest += "\\" + sPathStruct[i];
                    if (!Directory.Exists(sPathTest))
                    {
                        Directory.CreateDirectory(sPathTest);
                    }
                }
            }
            return sPath;
        }
        /// <summary>
        /// Like GetFileName, but the file sits directly in AppData\product, with no sub-product
        /// level and no PrepareFileName step.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            string sAppProperDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string DefaultApplicationData_ProductG52 = Properties.Resources.ApplicationData_ProductG52;
            string ApplicationData_ProductG52 = ConfigAppDomain.GetValue("ApplicationData_ProductG52", DefaultApplicationData_ProductG52);

            string sPath = Path.Combine(sAppProperDirectoryPath, ApplicationData_ProductG52);
            if (!Directory.Exists(sPath))
            {
                // The product name itself may hold backslashes; each level is created in turn
                // under AppData.
                string[] sPathStruct = ApplicationData_ProductG52.Split('\\');
                string sPathTest = sAppProperDirectoryPath;
                foreach (string item in sPathStruct)
                {
                    sPathTest += "\\" + item;
                    if (!Directory.Exists(sPathTest))
                    {
                        Directory.CreateDirectory(sPathTest);
                    }
                }
            }

            string qualifiedPath = sPath + "\\" + FileName;

            if (File.Exists(qualifiedPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(qualifiedPath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(qualifiedPath);
                        }
                        catch (Exception)
                        {
                            int nIndex = 1;
                            do
                            {
                                string tempName = Path.GetFileNameWithoutExtension(FileName) + nIndex.ToString() + Path.GetExtension(FileName);
                                qualifiedPath = Path.Combine(sPath, tempName);
                                nIndex++;
                            } while (File.Exists(qualifiedPath));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        int Index = 1;
                        do
                        {
                            string tempName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                            qualifiedPath = Path.Combine(sPath, tempName);
                            Index++;
                        } while (File.Exists(qualifiedPath));
                        break;
                }
            }
            return qualifiedPath;
        }
        /// <summary>
        /// Resolving with Delete removes an old file before Serializer writes, so the result never
        /// mixes old and new content.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            string sPath = GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, sPath);
        }
        /// <summary>
        /// Caller-supplied product and sub-product folders bypass the AppDomain settings; the tree
        /// is created first, because GetFullPath creates no directories.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            string sProductDirectory = Path.Combine(productFolder, subProductFolder);
            string sAppProperDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string sPath = Path.Combine(sAppProperDirectoryPath, sProductDirectory);
            if (!Directory.Exists(sPath))
            {
                string[] sPathStruct = sProductDirectory.Split('\\');
                string sPathTest = sAppProperDirectoryPath;
                for (int i = 0; i < sPathStruct.Length; i++)
                {
                    sPathTest += "\\" + sPathStruct[i];
                    if (!Directory.Exists(sPathTest))
                    {
                        Directory.CreateDirectory(sPathTest);
                    }
                }
            }
            // Delete removes any previous file of that name before writing.
            string fullPath = GetFullPath(sPath, sFileName, ApplicationData.FileExistsAction.Delete);
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }
        /// <summary>
        /// Resolves the same path that SerializeXml(object, string) writes to, so the two stay
        /// paired.
        /// </summary>
        public static void DeleteFile(string sFileName)
        {
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }
        /// <summary>
        /// Returns null when no file exists yet; an error from Serializer is not caught here.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            string IsoFileName = GetFileName(sFileName, false);
            if (File.Exists(IsoFileName))
            {
                return Serializer.DeserializeXml(oSerializationClass, IsoFileName, false);
            }
            return null;
        }
        /// <summary>
        /// Reading mirrors the four-argument SerializeXml, but nothing is created; a missing folder
        /// or file gives null.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            string IsoFileName = Path.Combine(productFolder, subProductFolder);
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), IsoFileName);
            string fullPath = GetFullPath(path, sFileName, ApplicationData.FileExistsAction.None);
            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false);
            }
            return null;
        }

        /// <summary>
        /// Path only, with no directory creation and no check that the file exists.
        /// </summary>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string IsoFileName = Path.Combine(productFolder, subProductFolder);
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), IsoFileName);
            return GetFullPath(path, sFileName, ApplicationData.FileExistsAction.None);
        }

        /// <summary>
        /// Joins with a literal backslash and never creates folder, so callers must make sure it
        /// exists when they plan to write. Example: folder "C:\d" and FileName "f.xml" with
        /// AddIndex and f.xml present give "C:\d\f1.xml".
        /// </summary>
        public static string GetFullPath(string folder, string FileName, ApplicationData.FileExistsAction fileExistsAction)
        {
            string qualifiedPath = folder + "\\" + FileName;
            if (File.Exists(qualifiedPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(qualifiedPath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(qualifiedPath);
                        }
                        catch (Exception)
                        {
                            int nIndex = 1;
                            do
                            {
                                string tempName = Path.GetFileNameWithoutExtension(FileName) + nIndex.ToString() + Path.GetExtension(FileName);
                                qualifiedPath = Path.Combine(folder, tempName);
                                nIndex++;
                            } while (File.Exists(qualifiedPath));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        int Index = 1;
                        do
                        {
                            string tempName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                            qualifiedPath = Path.Combine(folder, tempName);
                            Index++;
                        } while (File.Exists(qualifiedPath));
                        break;
                }
            }
            return qualifiedPath;
        }

        /// <summary>
        /// Writes and then deletes a probe file to test access. It uses the resource product and
        /// sub-product names directly, not the AppDomain overrides, and returns false on any
        /// exception, not only on access denial.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            string sAppProperDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string relPath = Path.Combine(Properties.Resources.ApplicationData_ProductG52, Properties.Resources.ApplicationData_SubProductG52);
            string sPath = Path.Combine(sAppProperDirectoryPath, relPath);
            string qualifiedPath = sPath + "\\test_Permissions.txt";
            if (Directory.Exists(sPath))
            {
                try
                {
                    using (FileStream fs = new FileStream(qualifiedPath, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("some text");
                        }
                    }
                    File.Delete(qualifiedPath);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                qualifiedPath = sAppProperDirectoryPath + "\\test_Permissions.txt";
                try
                {
                    using (FileStream fs = new FileStream(qualifiedPath, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("sometext");
                        }
                    }
                    File.Delete(qualifiedPath);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same probe as above, in a caller-chosen folder; a folder that does not exist returns
        /// true without any write attempt.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string qualifiedPath = folder + "\\test_Permissions.txt";
            if (Directory.Exists(folder))
            {
                try
                {
                    using (FileStream fs = new FileStream(qualifiedPath, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("some text");
                        }
                    }
                    File.Delete(qualifiedPath);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The exception filter decides the outcome: with catchExceptions false, any exception from
        /// path resolution or deserialization reaches the caller, and with true it becomes null.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                string IsoFileName = GetFileName(sFileName, false);
                if (File.Exists(IsoFileName))
                {
                    return Serializer.DeserializeXml(oSerializationClass, IsoFileName, false);
                }
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// The full path is used as given; a missing file returns null, and the flag is passed
        /// straight through to Serializer.
        /// </summary>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }
            return null;
        }

        /// <summary>
        /// Uses None, so an existing file is kept and no numbered name is produced.
        /// </summary>
        public static string GetFilePath(string sFileName)
        {
            return GetFileName(sFileName, false);
        }

        /// <summary>
        /// Both names are resolved under the product folder. The new one uses Delete, which clears
        /// an existing target so File.Copy, which does not overwrite, can succeed. The old file is
        /// deleted only after the copy succeeds.
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                string IsoFileNameOld = GetFileName(pathOld, false);
                string IsoFileNameNew = GetFileName(pathNew, true);
                File.Copy(IsoFileNameOld, IsoFileNameNew);
                File.Delete(IsoFileNameOld);
            }
            catch (Exception)
            {
                throw;
            }
            
        }
        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Rewrites an existing file while keeping its creation and last-write times. The object is
        /// serialized to a temporary name, the original times are stamped on that file, and it is
        /// then copied over the original and deleted.
        /// </summary>
        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {
            if (File.Exists(fullPath))
            {
                try
                {
                    string pathTemp = FileUtils.FileNameUtils.GetFileTempName(fullPath);
                    DateTime lastWrite = FileUtils.FileInfoUtils.GetLastWriteTime(fullPath);
                    DateTime creationTime = FileUtils.FileInfoUtils.GetCreationTime(fullPath);
                    Serializer.SerializeXml(oSerializationObject, pathTemp);

                    FileUtils.FileInfoUtils.SetCreationTime(pathTemp, creationTime);
                    FileUtils.FileInfoUtils.SetLastWriteTime(pathTemp, lastWrite);
                    InputOutputUtilities.CopyFile(pathTemp, fullPath);
                    InputOutputUtilities.DeleteFile(pathTemp);
                }
                catch
                {
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        /// <summary>
        /// Pure path composition under AppData; nothing is created.
        /// </summary>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string IsoFileName = Path.Combine(productFolder, subProductFolder);
            return  Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), IsoFileName);
        }

        /// <summary>
        /// Any failure to delete, including a missing directory or a file in use, is swallowed, so
        /// callers cannot tell whether the file is gone.
        /// </summary>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                File.Delete(fullPath);
            }
            catch (Exception)
            {
                
            }
            
        }

        /// <summary>
        /// The destination is resolved with Delete, which clears an old copy so File.Copy can
        /// succeed. It returns the new path on success and an empty string on any failure, which
        /// callers must check.
        /// </summary>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            string path = GetFileName(destinationFileName, true);
            try
            {
                File.Copy(sourceFullFileName, path);
                return path;
            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// Registers libraryPath under the name "T4B " + displayName in the Revit library path
        /// table, after removing the older entries for that name.
        /// </summary>
        public static void SetLibraryPaths(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
            // Entries under the bare name and the "T4B " and "T4R " prefixed names are cleared
            // first, and the table is read again afterwards so it reflects that removal.
            RemoveFromLibraryPath(application, displayName);

            IDictionary<string, string> libraryPaths = application.ControlledApplication.GetLibraryPaths();
            displayName = string.Concat("T4B ", displayName);
            foreach (var item in libraryPaths)
            {
                if (item.Key.Equals(displayName))
                {
                    // Writes back only when the stored value differs; an identical entry leaves
                    // the table untouched.
                    if (!item.Value.Equals(libraryPath))
                    {
                        // The matching key-value pair is removed before the new pair is added,
                        // because Add throws on an existing key; the method returns right after,
                        // so enumeration does not go on over the changed dictionary.
                        libraryPaths.Remove(item);
                        libraryPaths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(libraryPaths);
                    }

                    return;
                }
            }

            // Reached only when no entry with the prefixed name exists.
            libraryPaths.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(libraryPaths);
        }

        public static void RemoveLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
        }

       

        /// <summary>
        /// Removes the entries for displayName under the bare name and the "T4B " and "T4R "
        /// prefixed names. The table is written back only if at least one entry was removed, and
        /// any exception is swallowed.
        /// </summary>
        public static void RemoveFromLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName)
        {
            try
            {
                IDictionary<string, string> libraryPaths = application.ControlledApplication.GetLibraryPaths();
                string displayNameT4B = string.Concat("T4B ", displayName);
                bool modified = false;
                if (libraryPaths.ContainsKey(displayName))
                {
                    libraryPaths.Remove(displayName); //Remove old
                    modified = true;
                }
                if (libraryPaths.ContainsKey(displayNameT4B))
                {
                    libraryPaths.Remove(displayNameT4B); //Remove old
                    modified = true;
                }
                displayNameT4B = string.Concat("T4R ", displayName);
                if (libraryPaths.ContainsKey(displayNameT4B))
                {
                    libraryPaths.Remove(displayNameT4B); //Remove old
                    modified = true;
                }
                if (modified)
                {
                    application.ControlledApplication.SetLibraryPaths(libraryPaths);
                }                                
            }
            catch
            {
            } 
        }
    }
}
