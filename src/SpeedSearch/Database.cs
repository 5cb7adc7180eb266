namespace SpeedSearch
{
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Reads and writes the configuration, Program.DataFile, as the XML of a Config.
    /// </summary>
    public class Database
    {
        public Database()
        {
            // A first start, with no file, makes it.
            bool exists = File.Exists(Program.DataFile);
            Db = new Config();
            if (exists)
            {
                Db.ReadXml(Program.DataFile, XmlReadMode.IgnoreSchema);
            }
            Check();
            Db.AcceptChanges();
            if (!exists)
            {
                Save();
            }
        }

        public Config Db { get; set; }
        public Config.IndexesDataTable Indexes { get { return Db.Indexes; } }
        public Config.DirectoriesDataTable Directories { get { return Db.Directories; } }
        public Config.ParametersRow Parameters { get { return (Config.ParametersRow)Db.Parameters.Rows[0]; } }

        /// <summary>
        /// Fills what the rest reads: the index directory, at least one index, and each index's
        /// folder, named after it under the index directory.
        /// </summary>
        public void Check()
        {
            if (Db.Parameters.Rows.Count == 0)
            {
                Db.Parameters.Rows.Add(Db.Parameters.NewRow());
            }
            if (string.IsNullOrWhiteSpace(Parameters.IndexDirectory))
            {
                Parameters.IndexDirectory = System.IO.Path.Combine(Program.DirData, "Indexes");
            }

            if (Indexes.Rows.Count == 0)
            {
                var row = Indexes.NewIndexesRow();
                row.IndexName = "Padrão";
                row.DateCreated = DateTime.Now;
                row.Extensions = IndexHelper.Extensions;
                Indexes.AddIndexesRow(row);
            }

            // A directory with no path or no index, such as the entry row of FormIndexes, has
            // nothing to index.
            foreach (var row in Directories.Where(p => string.IsNullOrWhiteSpace(p.Path) || p.IsNull("IndexId")).ToList())
            {
                Directories.Rows.Remove(row);
            }

            foreach (var row in Indexes)
            {
                var path = System.IO.Path.Combine(Parameters.IndexDirectory, row.IndexName);
                if (row.Path != path)
                {
                    row.Path = path;
                }
                Directory.CreateDirectory(path);
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(Program.DirData);
            Db.WriteXml(Program.DataFile);
        }
    }
}
