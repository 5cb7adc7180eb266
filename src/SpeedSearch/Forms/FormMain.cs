/*
 * The main window searches a chosen full-text index and shows the matching files in a grid with a
 * count. Load fills the mode box from EnumSearchMode and the index box from Program.Db, sorted by
 * name. A search click keeps one DocSearcher2 and the index row it was opened for across clicks,
 * so a search within the last results can reuse it. The index and reindex buttons open their
 * dialogs modally. After the index dialog closes, the index list is reloaded. Every handler runs
 * its body through ProgramBase.RunSafe.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SpeedSearch.FullText;
using Speed.Windows;

namespace SpeedSearch.Forms
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The searcher of the last search, and its index. A search within the last results uses
        /// it again, since it holds the previous query.
        /// </summary>
        DocSearcher2 searcher;
        Config.IndexesRow searcherIndex;

        public FormMain()
        {
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            Text = Program.Title;
            // The mode box holds the enum values themselves, so SelectedItem can be cast straight
            // back to EnumSearchMode when searching.
            cboMode.DataSource = Enum.GetValues(typeof(EnumSearchMode));
            LoadIndexes();
        }

        void LoadIndexes()
        {
            cboIndexes.DisplayMember = "IndexName";
            cboIndexes.DataSource = Program.Db.Indexes.OrderBy(p => p.IndexName).ToList();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            ProgramBase.RunSafe(this, () =>
            {
                var rowi = (Config.IndexesRow)cboIndexes.SelectedItem;
                var mode = (EnumSearchMode)cboMode.SelectedItem;
                // The searcher is reused only when the box is checked, a searcher exists and the
                // selected row is the same row object it was opened for; choosing another index
                // always opens a fresh searcher.
                bool incremental = chkIncremental.Checked && searcher != null && searcherIndex == rowi;

                if (!incremental)
                {
                    if (searcher != null)
                    {
                        searcher.Dispose();
                        // Cleared before the new one is built, so if the constructor throws, no
                        // disposed searcher is left behind for a later incremental search.
                        searcher = null;
                    }
                    searcher = new DocSearcher2(rowi.Path);
                    searcherIndex = rowi;
                }

                // Title mode looks in the "name" field and every other mode in "text"; the
                // incremental flag lets the searcher narrow its previous result.
                var files = searcher.Search(null, txtNotContains.Text, mode == EnumSearchMode.Title ? "name" : "text", txtSearch.Text, mode, false, txtExtensions.Text, incremental);
                grdResult.DataSource = files;
                lblCount.Text = files.Count + " arquivo(s) encontrado(s)";
            });
        }

        private void btnIndexes_Click(object sender, EventArgs e)
        {
            ProgramBase.RunSafe(this, () =>
            {
                using (var form = new FormIndexes())
                {
                    form.ShowDialog(this);
                }
                // Reloaded after the dialog closes, so indexes added, renamed or deleted there
                // show in the box.
                LoadIndexes();
            });
        }

        private void btnReindex_Click(object sender, EventArgs e)
        {
            ProgramBase.RunSafe(this, () =>
            {
                using (var form = new FormReindex())
                {
                    form.ShowDialog(this);
                }
            });
        }
    }
}
