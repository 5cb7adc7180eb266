/*
 * Edits index definitions and their directories held in a Config dataset, and writes them back
 * through Program.Db. On load the form takes the dataset from a new Database and binds the index
 * list, sorted by name. Selecting an index does three things: it filters the directory grid to
 * that index's rows plus one blank entry row with no index, points extensionsSource at the index,
 * and enables the right panel. Edits stay pending in the dataset until Save runs. Save is reached
 * from the Save, Cancel, close, reindex and delete paths, and AddEntryRow puts a new blank row
 * back after each change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Speed;
using Speed.Windows;

namespace SpeedSearch.Forms
{
    public partial class FormIndexes : Form
    {
        /// <summary>
        /// The selected index row, refreshed by SetVars. It is null when nothing is selected or the
        /// selection is a deleted row, and it supplies the IndexId the handlers write into
        /// directory rows.
        /// </summary>
        private Config.IndexesRow rowi;
        /// <summary>
        /// The directory row matched to the current grid row by position in rowi's directories. It
        /// seeds the folder dialog and is used by UserAddedRow.
        /// </summary>
        private Config.DirectoriesRow rowd;
        private Config.DirectoriesRow[] rowsd;
        /// <summary>
        /// The one binding source between txtExtensions and the selected index. Its DataSource is
        /// swapped on each selection instead of the binding being rebuilt.
        /// </summary>
        private readonly BindingSource extensionsSource = new BindingSource();

        public FormIndexes()
        {
            InitializeComponent();
        }

        private void FormIndexes_Load(object sender, EventArgs e)
        {
            var db = new Database();
            config = db.Db;

            // The closing prompt is attached here, not in the designer.
            FormClosing += FormIndexes_FormClosing;

            // Mono's grid cannot add a row to a DataView: AddEntryRow gives it a row to type in.
            grdDirectories.AllowUserToAddRows = false;
            grdDirectories.AllowUserToDeleteRows = true;
            // Not EditOnEnter: under Mono its editing control carries a cell's text into the next one.

            lstIndexes.DisplayMember = "IndexName";
            // A bound DataTable is shown through its default view, so sorting that view orders the
            // list.
            config.Indexes.DefaultView.Sort = "IndexName";
            lstIndexes.DataSource = config.Indexes;
           
            SetControls();
        }

        private void FormIndexes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user-initiated closes prompt. e.Cancel is never set, so the form closes whether
            // or not the save inside RunSafe succeeds.
            if (e.CloseReason==CloseReason.UserClosing && config.HasChanges() && ProgramBase.Confirm("Grava as alterações?"))
                ProgramBase.RunSafe(this,()=>Save());
        }

        private void lstIndexes_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetVars();

                if (rowi != null && rowi.RowState!=DataRowState.Deleted)
                {
                    rowsd = rowi.GetDirectoriesRows();
                    // For example, IndexId 3 gives "IndexId = 3 OR IndexId IS NULL", which shows
                    // index 3's directories plus the blank entry row.
                    config.Directories.DefaultView.RowFilter = "IndexId = "+ rowi.IndexId + " OR IndexId IS NULL";
                    grdDirectories.DataSource = config.Directories.DefaultView;
                    // Edits made under the index left stay pending, so Cancel and closing still
                    // offer to save them.
                    AddEntryRow();

                    // One binding follows the selected index through extensionsSource: under Mono
                    // a cleared binding goes on writing the text into its own row.
                    extensionsSource.DataSource = rowi;
                    // The binding is created only once. Later selections reuse it through
                    // extensionsSource.
                    if (txtExtensions.DataBindings.Count == 0)
                        txtExtensions.DataBindings.Add(new Binding("Text", extensionsSource, "Extensions",true,DataSourceUpdateMode.OnPropertyChanged));
                    
                    grdDirectories.Enabled = txtExtensions.Enabled = true;
                }
                else
                {
                    // With no usable index the grid is unbound and the binding cleared, so the
                    // next valid selection adds the binding again.
                    grdDirectories.DataSource = null;

                    txtExtensions.DataBindings.Clear();

                    grdDirectories.Enabled = txtExtensions.Enabled = false;
                }  
            }

            catch (Exception ex)
            {
                ProgramBase.ShowError(ex);
            }

            // Runs even after an error, so panel visibility always matches rowi.
            SetControls();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ProgramBase.RunSafe(this, ()=>
            {
                Save();
                // Takes back whatever dataset Program.Db holds after the save.
                config = Program.Db.Db;
            });
        }

        private void grdDirectories_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            ProgramBase.RunSafe(() =>
            {
                // Refreshes rowi from the list before the click is handled.
                SetVars();

                // Header clicks arrive with RowIndex -1 and are ignored.
                if (e.RowIndex >= 0)
                {
                    var columnname = grdDirectories.Columns[e.ColumnIndex].Name;
                    if (columnname == "ColSelDir")
                    {
                        using (var dialog = new FolderBrowserDialog())
                        {
                            dialog.ShowNewFolderButton = true;
                            // Opens the dialog at the row's current path, but only if that folder
                            // exists.
                            if (rowd!= null &&  Directory.Exists(rowd.Path))
                            {
                                dialog.SelectedPath = rowd.Path;
                            }

                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                var di = new DirectoryInfo(dialog.SelectedPath);
                                // Values are written through the cells so the grid pushes them
                                // into the bound row. Setting IndexId moves a blank entry row into
                                // the selected index.
                                grdDirectories.CurrentRow.Cells["IndexId"].Value = rowi.IndexId;
                                grdDirectories.CurrentRow.Cells["DirName"].Value = di.Name;
                                grdDirectories.CurrentRow.Cells["Path"].Value = di.FullName;
                                // Column order is DirectoryId, IndexId, DirName, Path, ColSelDir,
                                // so one column left of the button is Path.
                                grdDirectories.CurrentCell = grdDirectories.CurrentRow.Cells[e.ColumnIndex - 1];
                            }
                        }
                    }
                    else if (columnname == "ColDelRow")
                    {
                        // Mono's grid removes only its own row from a bound grid, so the row goes
                        // through its view.
                        ((DataRowView)grdDirectories.CurrentRow.DataBoundItem).Delete();
                    }
                    // Picking a folder or deleting a row can use up the blank row, so a new one is
                    // added if needed.
                    AddEntryRow();
                }
            });
        }

        private void grdDirectories_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            ProgramBase.RunSafe(() =>
            {
                var row = grdDirectories.Rows[e.RowIndex];

                // Mapping is by position. With two directories in the index, entering the third
                // grid row leaves rowd null.
                if (row!=null && rowi!=null &&  row.Index < rowi.GetDirectoriesRows().Length)
                {
                    rowd = rowi.GetDirectoriesRows()[row.Index];
                } else
                {
                    rowd = null;
                }
            });
        }

        private void grdDirectories_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            ProgramBase.RunSafe(() =>
            {
                if (rowd!=null && rowi!=null)
                {
                    // Moves the row under the selected index if it belongs elsewhere.
                    if (rowd.IndexId != rowi.IndexId)
                    {
                        rowd.IndexId = rowi.IndexId;
                    }
                }
            });
        }

        private void btnDirDev_Click(object sender, EventArgs e)
        {
            ProgramBase.RunSafe(this, () =>
            {

                using (var dialog = new FolderBrowserDialog())
                {
                    dialog.ShowNewFolderButton = true;
                    // Starts the dialog at C:\Dev when that folder exists.
                    if (Directory.Exists(@"C:\Dev"))
                    {
                        dialog.SelectedPath = @"C:\Dev";
                    }

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // The indexes are created in Program.Db's dataset. The form then adopts
                        // that dataset and rebinds the list with the same sort.
                        IndexHelper.CreateIndexDev(Program.Db, dialog.SelectedPath);
                        config = Program.Db.Db;
                        config.Indexes.DefaultView.Sort = "IndexName";
                        lstIndexes.DataSource = config.Indexes;
                        // Marks everything unchanged, so the created indexes are not offered as
                        // pending edits on Cancel or close.
                        config.AcceptChanges();
                    }
                }
            });
        }

        private void btnReindexAll_Click(object sender, EventArgs e)
        {
            ProgramBase.RunSafe(this, () =>
            {
                // Saves first so the reindex works on the current definitions. Check runs again
                // before the modal reindex window opens.
                Save();
                Program.Db.Check();
                using (var fr = new FormReindex())
                {
                    fr.ShowDialog();
                }
            });
        }

        private void SetVars()
        {
            var rowsv = (DataRowView)lstIndexes.SelectedItem;
            // A deleted row counts as no selection.
            if (rowsv != null && rowsv.Row != null && rowsv.Row.RowState!=DataRowState.Deleted)
                rowi = (Config.IndexesRow)rowsv.Row;
            else
                rowi = null;
        }

        private void Save()
        {
            // Accepting first marks every row unchanged, so RejectChanges can no longer undo these
            // edits.
            config.AcceptChanges();
            Program.Db.Db = config;
            // The doc comment on AddEntryRow says Check drops the blank entry row before the
            // write.
            Program.Db.Check();
            Program.Db.Save();
            // Puts the blank row back so editing can continue after saving.
            AddEntryRow();
        }

        private void btnNewIndex_Click(object sender, EventArgs e)
        {
            ProgramBase.RunSafe(this, () =>
            {
                var name = ProgramBase.Prompt("Nome do novo índice", "");
              
                if (!string.IsNullOrWhiteSpace(name))
                {
                    // Names are compared in upper case after trimming. For example, " Docs "
                    // becomes "DOCS" and matches an existing "docs".
                    var namesU = config.Indexes.Select(c => c.IndexName.ToUpper()).ToList();
                    name = name.Trim();

                    if (!namesU.Contains(name.ToUpper()))
                    {
                        var row = config.Indexes.NewIndexesRow();
                        row.IndexName = name;
                        // The index's Path comes from GetIndexFile applied to the name. The
                        // extensions default to IndexHelper.Extensions.
                        row.Path = Program.GetIndexFile(row.IndexName);
                        row.DateCreated = DateTime.Now;
                        row.Extensions = IndexHelper.Extensions;
                        config.Indexes.AddIndexesRow(row);
                        // The new index is marked unchanged, so Cancel will not reject it. It is
                        // written to disk only on a later Save.
                        config.Indexes.AcceptChanges();
                        // Finds the list item wrapping the new row and selects it. The handler is
                        // then called directly so the grid and binding follow the new index.
                        foreach (DataRowView item  in lstIndexes.Items)
                        {
                            if (item.Row ==row)
                            {
                                lstIndexes.SelectedItem = item;
                                break;
                            }
                        }
                        lstIndexes_SelectedIndexChanged(null, null);
                    }
                    else
                    {
                        // A duplicate name throws, which ends the action inside RunSafe.
                        throw new Exception("Já existe um índice com o nome '"+  name + "'");
                    }

                }

            });

            SetControls();
        }

        private void btnDeleteIndex_Click(object sender, EventArgs e)
        {
            ProgramBase.RunSafe(this, () =>
            {

                if (rowi!= null && ProgramBase.Confirm("Confirma a exclusão do índice '"+rowi.IndexName+"'"))
                {
                    // The index's folder, derived from its stored Path, is deleted recursively.
                    // Deletion is saved at once, unlike other edits.
                    var path = Program.GetIndexFile(rowi.Path);
                    if (Directory.Exists(path))
                    {
                        Directory.Delete(path,true);
                    }

                    rowi.Delete();
                    // Clearing rowi makes SetControls hide the directory panel.
                    rowi = null;
                    Save();
                }
            });

            SetControls();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ProgramBase.RunSafe(this, () =>
            {
                try
                {
                    // Yes saves, with errors reported by the nested RunSafe. No rejects every
                    // pending edit.
                    if (config.HasChanges())
                    {
                        if (ProgramBase.Confirm("Grava as alterações?"))
                            ProgramBase.RunSafe(this, Save);
                        else
                            config.RejectChanges();
                    }

                }
                catch { }

                // Any exception above is swallowed, so Close always runs.
                Close();
            });
        }

        private void grdDirectories_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ProgramBase.RunSafe(() =>
            {
                var column = grdDirectories.Columns[e.ColumnIndex] as DataGridViewTextBoxColumn;
                var cell = grdDirectories.Rows[e.RowIndex].Cells[e.ColumnIndex];

                
                var rowView = grdDirectories.Rows[e.RowIndex].DataBoundItem as DataRowView;
                if (rowView != null)
                {
                    var row = (Config.DirectoriesRow) rowView.Row;
                    // Fills an empty DirName from the typed path. For example, "C:\Docs\Notes"
                    // gives "Notes", but a trailing separator gives an empty name.
                    if (column!= null && column.DataPropertyName == "Path" && Conv.HasData(cell.Value))
                    {
                        var cellDirName = grdDirectories.Rows[e.RowIndex].Cells["DirName"];
                        if (string.IsNullOrWhiteSpace(Conv.ToString(cellDirName.Value)))
                        {
                            cellDirName.Value = System.IO.Path.GetFileName(cell.Value.ToString());
                        }
                    }

                   
                    // The entry row has no index. Once it has a path it gets the selected index,
                    // which keeps it inside the RowFilter, and a new entry row follows.
                    if (row.IsNull("IndexId") && Conv.HasData(row["Path"]))
                    {
                        // rowi is set here, since the grid is enabled only while an index is
                        // selected.
                        row.IndexId = rowi.IndexId;
                        AddEntryRow();
                    }


                }

            });
        }

        private void grdDirectories_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Visits each newly added grid row. Rows whose bound item is a DirectoriesRow with
            // IndexId 0 get the selected index.
            for (var i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
            {
                var rd = grdDirectories.Rows[i].DataBoundItem as Config.DirectoriesRow;
                if (rd!=null && rowi != null)
                {
                    if (rd.IndexId == 0)
                    {
                        rd.IndexId = rowi.IndexId;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps one blank directory, with no index, at the end of the grid to type a new one in.
        /// Database.Check drops it when saving.
        /// </summary>
        private void AddEntryRow()
        {
            // Looks at every non-deleted row in the whole table, so at most one entry row exists
            // for all indexes together.
            if (!config.Directories.Any(p => p.RowState != DataRowState.Deleted && p.IsNull("IndexId")))
            {
                var row = config.Directories.NewRow();
                row["IndexId"] = DBNull.Value;
                config.Directories.Rows.Add(row);
                // Accepting the blank row keeps it from making HasChanges true on its own.
                row.AcceptChanges();
            }
        }

        private void SetControls()
        {
            // The right panel is enabled and visible only while an index is selected.
            splitContainer1.Panel2.Enabled = grdDirectories.Enabled =  (rowi != null );
            splitContainer1.Panel2.Visible = ( rowi != null);
        }
    }
}
