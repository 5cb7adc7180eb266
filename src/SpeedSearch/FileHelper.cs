/*
 * Finds version branches under a development root and collects file-system helpers used by the
 * indexer. The one-argument GetVersions picks which folders to scan from the top-level folder
 * names, then calls the recursive overload, which fills one shared dictionary keyed by version
 * name. Each BrancheInfo collects its SystemInfo entries, with both keys matched
 * case-insensitively. The remaining methods are independent: extension-based file listing,
 * whole-file substring tests, timestamp comparison to the second, and relative-to-absolute path
 * conversion.
 */
namespace SpeedSearch
{
    using SpeedSearch.FullText;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    public static class FileHelper
    {
        public static Dictionary<string, BrancheInfo> GetVersions(string devRoot)
        {
            Dictionary<string, BrancheInfo> dic = new Dictionary<string, BrancheInfo>(StringComparer.InvariantCultureIgnoreCase);

            string[] dirs = Directory.GetDirectories(devRoot);

            foreach (string dir in dirs)
            {
                string dirName = Path.GetFileName(dir);
                string sisRoot = null;
                int maxLevel = 0;

                // A "DML" folder is scanned through its SIS subfolder and may descend one extra
                // level. Any "SIS." folder rescans the root's own subfolders at a single level.
                // Repeated rescans add nothing new, because existing keys are kept.
                if (dirName == "DML")
                {
                    sisRoot = Path.Combine(dir, "SIS");
                    maxLevel = 2;
                }
                else if (dirName.StartsWith("SIS."))
                {
                    sisRoot = devRoot;
                    maxLevel = 1;
                }

                if (sisRoot != null)
                {
                    var sisDirs = Directory.GetDirectories(sisRoot);

                    foreach (string sisDir in sisDirs)
                    {
                        // Scanning starts at level 1, so with maxLevel 1 only the direct children
                        // of sisDir are tested for a version name.
                        FileHelper.GetVersions(sisDir, dic, 1, maxLevel);
                    }
                }
            }

            return dic;
        }

        public static void GetVersions(string path, Dictionary<string, BrancheInfo> versions, int level, int maxLevel)
        {
            string[] dirs = Directory.GetDirectories(path);

            foreach (string dir in dirs)
            {
                string dirName = Path.GetFileName(dir);
                string versionName = Util.GetVersionName(dirName, null);
                if (versionName != null)
                {
                    // The system name is the part of the folder name before the first occurrence
                    // of the version name, minus one trailing dot. For "ABC.X" with version "X",
                    // this gives "ABC." and then "ABC".
                    string system = dirName.Substring(0, dirName.IndexOf(versionName));
                    if (system.EndsWith("."))
                    {
                        system = system.Substring(0, system.Length - 1);
                    }

                    BrancheInfo branche;
                    // The first folder seen for a version fixes the branch Path, which is the
                    // parent folder. Later duplicates only add systems that are not yet present.
                    if (!versions.ContainsKey(versionName))
                    {
                        branche = new BrancheInfo()
                        {
                            VersionName = versionName,
                            Path = path
                        };

                        versions.Add(versionName, branche);
                    }
                    else
                    {
                        branche = versions[versionName];
                    }

                    if (!branche.Systems.ContainsKey(system))
                    {
                        branche.Systems.Add(system, new SystemInfo()
                        {
                            SystemName = system,
                            Path = dir
                        });
                    }
                }
                else
                {
                    // A folder without a version name is searched deeper only while the next level
                    // stays within maxLevel.
                    int nextLevel = level + 1;
                    if (nextLevel <= maxLevel)
                    {
                        GetVersions(dir, versions, nextLevel, maxLevel);
                    }
                }
            }
        }

        /// <summary>
        /// Each pattern is searched separately and the results are appended in pattern order. A
        /// file matching two patterns is listed twice, and an empty extensions array gives an empty
        /// list.
        /// </summary>
        public static List<FileInfo> GetFiles(string path, SearchOption searchOption = SearchOption.AllDirectories, params string[] extensions)
        {
            List<FileInfo> result = new List<FileInfo>();

            DirectoryInfo directoryInfo = new DirectoryInfo(path);

            foreach (string ext in extensions)
            {
                FileInfo[] files = directoryInfo.GetFiles(ext, searchOption);
                result.AddRange(files);
            }

            return result;
        }

        public static bool Contains(string path, string search, bool toLower)
        {
            // Only the file text is lowercased, so search must already be lowercase for a
            // case-insensitive match.
            if (toLower)
            {
                return System.IO.File.ReadAllText(path).ToLower().Contains(search);
            }
            else
            {
                return System.IO.File.ReadAllText(path).Contains(search);
            }
        }

        public static bool HasChanged(DateTime d1, DateTime d2)
        {
            // Formatting to whole seconds makes differences below one second count as unchanged.
            // For example, 10:00:00.1 and 10:00:00.9 give false.
            return d1.ToString("dd/MM/yy HH:mm:ss") != d2.ToString("dd/MM/yy HH:mm:ss");
        }

        public static string GetAbsolutePath(string dir, string relativePath)
        {
            relativePath = relativePath.Replace("/", "\\");

            // Leading separators are removed so that Path.Combine does not treat relativePath as
            // rooted and discard dir.
            while (relativePath.StartsWith("\\"))
            {
                relativePath = relativePath.Substring(1);
            }

            string absolutePath = System.IO.Path.Combine(dir, relativePath);

            // FullName resolves ".." segments. For example, "C:\a" with "/b/../c.txt" becomes
            // "C:\a\c.txt".
            return new FileInfo(absolutePath).FullName;
        }
    }
}
