/*
 * Covers index configuration end to end: the FormIndexes dialog creating, saving, cancelling and
 * deleting indexes, Database.Check filling defaults, and IndexHelper.CreateIndexDev building one
 * index per version folder. Each test starts from TestEnv.NewProgram. Dialogs are driven inside
 * TestEnv.Ui, with prompt text and Yes/No answers scripted through TestEnv and the messages shown
 * collected in TestEnv.Messages. Results are checked by reading the data file again through a new
 * Database.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SpeedSearch.Forms;
using Xunit;

namespace SpeedSearch.Tests
{
    public class IndexesTests
    {
        /// <summary>
        /// Types a path into the Path cell of the grid's last row through its editing control, so
        /// the grid commits the value as a user edit would.
        /// </summary>
        static void TypePath(DataGridView grd, string path)
        {
            grd.CurrentCell = grd.Rows[grd.Rows.Count - 1].Cells["Path"];
            grd.BeginEdit(true);
            grd.EditingControl.Text = path;
            grd.EndEdit();
        }

        [Fact]
        public void ManageIndexesCreatesSavesAndDeletes()
        {
            var root = TestEnv.NewProgram();
            var docs = Path.Combine(root, "src", "Docs");
            TestEnv.Ui(() =>
            {
                var form = new FormIndexes();
                form.Show();
                Application.DoEvents();
                var grd = TestEnv.Find<DataGridView>(form, "grdDirectories");

                // The spaces around the name check that the new index name is trimmed, as the next
                // assertion expects.
                TestEnv.PromptText = " Manuais ";
                TestEnv.Click(form, "btnNewIndex");
                Assert.Equal("Manuais", TestEnv.Find<ListBox>(form, "lstIndexes").Text);
                TypePath(grd, docs);
                TestEnv.Find<TextBox>(form, "txtExtensions").Text = "*.txt";

                // Only the case differs from the existing name, so this checks that the duplicate
                // test ignores case and that exactly one message is shown.
                TestEnv.PromptText = "manuais";
                TestEnv.Click(form, "btnNewIndex");
                Assert.Equal("Já existe um índice com o nome 'manuais'", TestEnv.Messages.Single());

                TestEnv.Click(form, "btnSave");
                form.Close();
            });

            // A new Database reads the saved file, so these checks see what was written rather
            // than the dialog's in-memory rows.
            var db = new Database();
            var rowi = db.Indexes.Single(p => p.IndexName == "Manuais");
            Assert.Equal("*.txt", rowi.Extensions);
            // The default index made by NewProgram keeps the default extensions while the new one
            // got its own.
            Assert.Equal(IndexHelper.Extensions, db.Indexes.Single(p => p.IndexName == "Padrão").Extensions);
            Assert.Equal(Path.Combine(db.Parameters.IndexDirectory, "Manuais"), rowi.Path);
            var rowd = rowi.GetDirectoriesRows().Single();
            Assert.Equal("Docs", rowd.DirName);
            Assert.Equal(docs, rowd.Path);
            Assert.Equal(2, db.Indexes.Count());

            // Cancelar with changes, made before another index is chosen and answered No, keeps
            // the file as it was; Excluir removes the index, its directories and its folder.
            TestEnv.Ui(() =>
            {
                var form = new FormIndexes();
                form.Show();
                Application.DoEvents();
                var lst = TestEnv.Find<ListBox>(form, "lstIndexes");
                lst.SelectedIndex = 1;
                TypePath(TestEnv.Find<DataGridView>(form, "grdDirectories"), "/tmp/outro");
                TestEnv.PromptText = "Outro";
                TestEnv.Click(form, "btnNewIndex");
                TestEnv.Answer = DialogResult.No;
                TestEnv.Click(form, "btnCancel");
                Assert.Equal("Grava as alterações?", TestEnv.Messages.Last());

                form = new FormIndexes();
                form.Show();
                Application.DoEvents();
                TestEnv.Answer = DialogResult.Yes;
                // Index 0 is "Manuais": after deleting it, only "Padrão" remains.
                TestEnv.Find<ListBox>(form, "lstIndexes").SelectedIndex = 0;
                TestEnv.Click(form, "btnDeleteIndex");
                form.Close();
            });

            db = new Database();
            Assert.Equal("Padrão", db.Indexes.Single().IndexName);
            Assert.Empty(db.Directories);
            // rowi still belongs to the first Database, so it keeps the deleted index's path for
            // checking that its folder is gone.
            Assert.False(Directory.Exists(rowi.Path));
        }

        [Fact]
        public void CheckFillsTheDefaultsAndDropsDirectoriesWithNoPath()
        {
            TestEnv.NewProgram();
            var db = Program.Db;
            Assert.True(File.Exists(Program.DataFile));
            Assert.Equal(Path.Combine(Program.DirData, "Indexes"), db.Parameters.IndexDirectory);
            var rowi = db.Indexes.Single();
            Assert.True(rowi.IsFullText);
            Assert.Equal(IndexHelper.Extensions, rowi.Extensions);
            Assert.True(Directory.Exists(Path.Combine(db.Parameters.IndexDirectory, rowi.IndexName)));

            // The rename plus a directory row with no Path lets one Check call show both
            // behaviours: the path is rebuilt from the new name and the pathless directory is
            // dropped.
            rowi.IndexName = "Outro";
            var rowd = (Config.DirectoriesRow)db.Directories.NewRow();
            rowd.IndexId = rowi.IndexId;
            db.Directories.Rows.Add(rowd);
            db.Check();
            Assert.Equal(Program.GetIndexFile("Outro"), rowi.Path);
            Assert.Empty(db.Directories);
        }

        [Fact]
        public void DevTreeMakesAnIndexForEachVersionAndAddsOnlyWhatIsNew()
        {
            var root = TestEnv.NewProgram();
            var dev = Path.Combine(root, "dev");
            var branch = Path.Combine(dev, "DML", "SIS", "Main");
            // "Docs" holds no version number, so it ends up in no index; the other three split
            // into versions 5.2 and 6.0.
            foreach (var name in new[] { "Core.5.2", "Web.5.2", "Core.6.0", "Docs" })
            {
                Directory.CreateDirectory(Path.Combine(branch, name));
            }

            IndexHelper.CreateIndexDev(Program.Db, dev);
            Directory.CreateDirectory(Path.Combine(branch, "Mobile.6.0"));
            // The second run, after Mobile.6.0 is added, must add only that folder and leave no
            // duplicate rows for the ones already there.
            IndexHelper.CreateIndexDev(Program.Db, dev);

            var db = new Database();
            // Lists an index's directories as DirName=folder, sorted, so the expected string does
            // not depend on row order.
            string Dirs(string name) => string.Join(",", db.Indexes.Single(p => p.IndexName == name).GetDirectoriesRows().Select(p => p.DirName + "=" + Path.GetFileName(p.Path)).OrderBy(p => p));
            Assert.Equal("Core=Core.5.2,Web=Web.5.2", Dirs("5.2"));
            Assert.Equal("Core=Core.6.0,Mobile=Mobile.6.0", Dirs("6.0"));
            // Three indexes: the default one plus 5.2 and 6.0.
            Assert.Equal(3, db.Indexes.Count());
            Assert.Equal("5.2", Util.GetVersionName("Core.5.2", null));
            Assert.Equal("x", Util.GetVersionName("SIS.Core", "x"));
        }
    }
}
