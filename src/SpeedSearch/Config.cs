/*
 * Defines the configuration as a typed DataSet built in code. An Indexes table and a Directories
 * table each have an auto-numbered int key and are joined by the Indexes_Directories relation on
 * IndexId; a Parameters table has no key. Each table creates its own row class, whose properties
 * read and write the columns by name. AcceptChanges and HasChanges hide the DataSet's own:
 * HasChanges first ends pending row edits, and AcceptChanges calls it and skips nested calls. Both
 * must be called through a Config reference to take effect.
 */
namespace SpeedSearch
{
    using System;
    using System.Data;

    /// <summary>
    /// The configuration as a typed DataSet: the indexes, the directories of each index and the
    /// parameters. Database keeps it in Config.dat as XML.
    /// </summary>
    public class Config : DataSet
    {
        /// <summary>
        /// The relation must come after the tables, since it takes columns from two of them.
        /// </summary>
        public Config()
        {
            DataSetName = "Config";
            Tables.Add(Indexes = new IndexesDataTable());
            Tables.Add(Directories = new DirectoriesDataTable());
            Tables.Add(Parameters = new ParametersDataTable());
            // The relation's constraint cascades, so deleting an index deletes its directories.
            Relations.Add("Indexes_Directories", Indexes.Columns["IndexId"], Directories.Columns["IndexId"]);
        }

        public IndexesDataTable Indexes { get; private set; }
        public DirectoriesDataTable Directories { get; private set; }
        public ParametersDataTable Parameters { get; private set; }

        /// <summary>
        /// Set only while base.AcceptChanges runs, so a call raised from within it returns at once.
        /// </summary>
        bool accepting;

        /// <summary>
        /// Accepts only when there is something to accept, and not again from within. Mono's
        /// AcceptChanges resets every view of the tables, even when nothing changed, and
        /// FormIndexes calls it from the index list's selection handler, which that reset raises.
        /// </summary>
        public new void AcceptChanges()
        {
            if (!accepting && HasChanges())
            {
                accepting = true;
                try
                {
                    base.AcceptChanges();
                }
                finally
                {
                    // Cleared in finally so that a failing accept does not block every later one.
                    accepting = false;
                }
            }
        }

        /// <summary>
        /// Ends the edits of the rows first: Mono's grid leaves a typed row in edit, where the
        /// base HasChanges does not see it.
        /// </summary>
        public new bool HasChanges()
        {
            foreach (DataTable table in Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    // Ending the edit commits a row's proposed values, so base.HasChanges below
                    // sees them as Added or Modified.
                    if (row.RowState != DataRowState.Deleted)
                    {
                        row.EndEdit();
                    }
                }
            }
            return base.HasChanges();
        }

        /// <summary>
        /// Makes an int key numbered from 1 upward, so new rows of an empty table get 1, 2, 3 and
        /// so on without the caller setting it.
        /// </summary>
        static DataColumn AddKey(DataTable table, string name)
        {
            var column = table.Columns.Add(name, typeof(int));
            column.AutoIncrement = true;
            column.AutoIncrementSeed = 1;
            table.PrimaryKey = new[] { column };
            return column;
        }

        public class IndexesDataTable : TypedTableBase<IndexesRow>
        {
            public IndexesDataTable()
            {
                TableName = "Indexes";
                AddKey(this, "IndexId");
                Columns.Add("IndexName", typeof(string));
                Columns.Add("Path", typeof(string));
                Columns.Add("DateCreated", typeof(DateTime));
                Columns.Add("Extensions", typeof(string));
                // A new index row is full text unless set otherwise.
                Columns.Add("IsFullText", typeof(bool)).DefaultValue = true;
            }

            /// <summary>
            /// Positions in Rows, not IndexId values: with rows of ids 5 and 9 in that order,
            /// this[1] is the row of id 9.
            /// </summary>
            public IndexesRow this[int index] { get { return (IndexesRow)Rows[index]; } }

            public IndexesRow NewIndexesRow()
            {
                // The row comes from NewRowFromBuilder below, so the cast holds; it stays detached
                // until AddIndexesRow.
                return (IndexesRow)NewRow();
            }

            public void AddIndexesRow(IndexesRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Every row the table makes, new or loaded from XML, is built here, which is what lets
            /// the typed casts in this file succeed.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new IndexesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(IndexesRow);
            }
        }

        public class DirectoriesDataTable : TypedTableBase<DirectoriesRow>
        {
            public DirectoriesDataTable()
            {
                TableName = "Directories";
                AddKey(this, "DirectoryId");
                // A new directory gets IndexId 0 unless the caller sets it.
                Columns.Add("IndexId", typeof(int)).DefaultValue = 0;
                Columns.Add("DirName", typeof(string));
                Columns.Add("Path", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DirectoriesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DirectoriesRow);
            }
        }

        public class ParametersDataTable : TypedTableBase<ParametersRow>
        {
            public ParametersDataTable()
            {
                TableName = "Parameters";
                // No key: the configuration keeps one row, which Database reads as Rows[0].
                Columns.Add("IndexDirectory", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ParametersRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ParametersRow);
            }
        }

        public class IndexesRow : DataRow
        {
            internal IndexesRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Value-type getters cast directly, so reading a DBNull column throws
            /// InvalidCastException; the string getters use as and return null instead.
            /// </summary>
            public int IndexId { get { return (int)this["IndexId"]; } set { this["IndexId"] = value; } }
            public string IndexName { get { return this["IndexName"] as string; } set { this["IndexName"] = value; } }
            public string Path { get { return this["Path"] as string; } set { this["Path"] = value; } }
            public DateTime DateCreated { get { return (DateTime)this["DateCreated"]; } set { this["DateCreated"] = value; } }
            public string Extensions { get { return this["Extensions"] as string; } set { this["Extensions"] = value; } }
            public bool IsFullText { get { return (bool)this["IsFullText"]; } set { this["IsFullText"] = value; } }

            public DirectoriesRow[] GetDirectoriesRows()
            {
                // Follows the relation named in the constructor: the Directories rows whose
                // IndexId equals this row's.
                return Array.ConvertAll(GetChildRows("Indexes_Directories"), p => (DirectoriesRow)p);
            }
        }

        public class DirectoriesRow : DataRow
        {
            internal DirectoriesRow(DataRowBuilder builder) : base(builder) { }

            public int DirectoryId { get { return (int)this["DirectoryId"]; } set { this["DirectoryId"] = value; } }
            public int IndexId { get { return (int)this["IndexId"]; } set { this["IndexId"] = value; } }
            public string DirName { get { return this["DirName"] as string; } set { this["DirName"] = value; } }
            public string Path { get { return this["Path"] as string; } set { this["Path"] = value; } }
        }

        public class ParametersRow : DataRow
        {
            internal ParametersRow(DataRowBuilder builder) : base(builder) { }

            public string IndexDirectory { get { return this["IndexDirectory"] as string; } set { this["IndexDirectory"] = value; } }
        }
    }
}
