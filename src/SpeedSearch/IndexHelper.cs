namespace SpeedSearch
{
    using System;
    using System.Linq;

    public static class IndexHelper
    {
        /// <summary>
        /// The extensions a new index starts with.
        /// </summary>
        public static string Extensions = "*.cs, *.vb, *.sql, *.xml, *.config, *.txt, *.htm, *.html, *.js, *.css, *.aspx, *.json";

        /// <summary>
        /// One index for each version in the development tree, with one directory for each system
        /// of that version. Indexes and folders already there are kept, and only what is new is
        /// added.
        /// </summary>
        public static void CreateIndexDev(Database db, string devRoot)
        {
            foreach (var version in FileHelper.GetVersions(devRoot).Values)
            {
                var rowi = db.Indexes.FirstOrDefault(p => string.Equals(p.IndexName, version.VersionName, StringComparison.InvariantCultureIgnoreCase));
                if (rowi == null)
                {
                    rowi = db.Indexes.NewIndexesRow();
                    rowi.IndexName = version.VersionName;
                    rowi.Path = Program.GetIndexFile(rowi.IndexName);
                    rowi.DateCreated = DateTime.Now;
                    rowi.Extensions = Extensions;
                    db.Indexes.AddIndexesRow(rowi);
                }

                var paths = rowi.GetDirectoriesRows().Select(p => p.Path).ToList();
                foreach (var system in version.Systems.Values)
                {
                    if (!paths.Contains(system.Path, StringComparer.InvariantCultureIgnoreCase))
                    {
                        var rowd = (Config.DirectoriesRow)db.Directories.NewRow();
                        rowd.IndexId = rowi.IndexId;
                        rowd.DirName = system.SystemName;
                        rowd.Path = system.Path;
                        db.Directories.Rows.Add(rowd);
                    }
                }
            }

            db.Check();
            db.Save();
        }
    }
}
