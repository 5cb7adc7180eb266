/*
 * Lets the user pick which configured index directories to rebuild, then runs an incremental
 * full-text reindex of them on the UI thread. Load fills a checkbox tree from Program.Db, with
 * index rows and directory rows kept in each node's Tag, and reindex walks that tree and passes
 * each index's checked directories to Reindex(rowi, rowsd). That method lists the files on disk,
 * compares them with the documents already stored for the directory, adds new files, updates
 * changed ones and deletes entries whose file no longer exists. All steps share the progress
 * field, which ShowProgress renders, and Application.DoEvents keeps the window responsive so a
 * second click on btnReindex can clear IsRunning and stop the loops.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lucene.Net.Documents;
using Lucene.Net.Search;
using SpeedSearch.FullText;
using Speed;
using Speed.IO;
using Speed.Windows;

namespace SpeedSearch.Forms
{
    public partial class FormReindex : Form
    {
        public FormReindex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Re-entrancy guard for trv_AfterCheck: setting Checked on child nodes raises AfterCheck
        /// again, and this flag makes those nested events return at once.
        /// </summary>
        bool isCheking = false;

        /// <summary>
        /// When set before the form is shown, Load starts a reindex pass immediately, without
        /// asking for confirmation.
        /// </summary>
        public bool AutoReindex = false;

        /// <summary>
        /// Shared state for one reindex pass; reindex replaces it at the start of each run, so
        /// totals and the IsRunning flag begin fresh every time.
        /// </summary>
        IndexProgress progress = new IndexProgress();

        /// <summary>
        /// Minimum gap between calls to ShowProgress that forces a refresh of the two status
        /// labels.
        /// </summary>
        TimeSpan diff = TimeSpan.FromSeconds(1.0);

        /// <summary>
        /// Used only as a set of extensions (values are always null); it is built in Load and
        /// passed to the parser.
        /// </summary>
        Dictionary<string, string> notIndexedFiles = null;

        /// <summary>
        /// Starts at DateTime.MinValue, so the first ShowProgress call always passes the one-second
        /// test.
        /// </summary>
        DateTime lastTime;

        private void FormReindex_Load(object sender, EventArgs e)
        {
            // Rebuilt on every Load; Add would throw on a duplicate key, so each extension may
            // appear only once here.
            notIndexedFiles = new Dictionary<string, string>();
            notIndexedFiles.Add(".exe", null);
            notIndexedFiles.Add(".com", null);
            notIndexedFiles.Add(".dll", null);
            notIndexedFiles.Add(".tmp", null);

            TreeNode root = new TreeNode() { Text = "Índices", Checked = true };
            // Indexes are sorted by name and directories by DirName, so the tree, and therefore
            // the processing order in reindex, is alphabetical.
            var indexes = Program.Db.Indexes.OrderBy(p => p.IndexName).ToList();
            foreach (var indexRow in indexes)
            {
                var nodeIndex = new TreeNode() { Text = indexRow.IndexName, Tag = indexRow, Checked = true };
                var dirs = indexRow.GetDirectoriesRows().OrderBy(p => p.DirName).ToList();
                foreach (var dirRow in dirs)
                {
                    var nodeDir = new TreeNode() { Text = dirRow.DirName, ToolTipText = dirRow.Path, Tag = dirRow, Checked = true };
                    nodeIndex.Nodes.Add(nodeDir);
                }

                // An index with no directory rows gets no node, so reindex never sees it.
                if (nodeIndex.Nodes.Count > 0)
                {
                    root.Nodes.Add(nodeIndex);
                }
            }

            trv.Nodes.Add(root);

            root.Expand();

            lblDirIndex.Text = "Diretório dos índices: " + Program.Db.Parameters.IndexDirectory;

            // Subscribed only after the tree is filled, so the Checked values set while building
            // it do not run the cascade.
            trv.AfterCheck += new TreeViewEventHandler(trv_AfterCheck);

            if (AutoReindex)
            {
                // Show is needed because the whole pass runs synchronously inside Load; without it
                // the window would stay hidden until the pass finished.
                Show();
                Reindex();
            }
        }

        void trv_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (isCheking)
            {
                return;
            }

            isCheking = true;
            // Cascades only downward: checking or unchecking a node sets every descendant to the
            // same state, but changing a child never updates its parent.
            CheckChildren(e.Node);
            isCheking = false;
        }

        void CheckChildren(TreeNode node)
        {
            foreach (TreeNode item in node.Nodes)
            {
                item.Checked = node.Checked;
                CheckChildren(item);
            }
        }

        private void btnReindex_Click(object sender, EventArgs e)
        {
            // The same button starts and cancels: while a pass runs its caption reads Cancelar,
            // and this click arrives through an Application.DoEvents call inside the running
            // loops.
            if (!progress.IsRunning)
            {
                if (this.Confirm("Confirma a reindexação?\r\n\r\nEste processo pode ser um pouco demorado, dependendo da quantidade de arquivos processados."))
                {
                    Reindex();
                }
            }
            else
            {
                AppendText("Cancelando ...");
                // Only clears the flag; the loops notice it at their next IsRunning check, return
                // from Reindex(rowi, rowsd) and then break out of the loop over indexes.
                this.progress.IsRunning = false;
            }
        }

        void Reindex()
        {
            reindex();
        }

        void reindex()
        {
            var inicio = DateTime.Now;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // A fresh IndexProgress resets all Total counters and the last shown message for
                // this run.
                progress = new IndexProgress();
                this.progress.IsRunning = true;

                btnReindex.Text = "Cancelar";
                trv.Enabled = false;
                txtResult.Visible = true;
                txtResult.Clear();

                AppendText("Reindexação iniciada.");

                // Only the directory nodes' Checked state decides the work; for example, an index
                // with three directories of which one is checked is reindexed with a list of just
                // that one, and an index with none checked is skipped.
                foreach (TreeNode nodeIndex in trv.Nodes[0].Nodes)
                {
                    Application.DoEvents();
                    try
                    {
                        var rowi = (Config.IndexesRow)nodeIndex.Tag;
                        List<Config.DirectoriesRow> rowsd = new List<Config.DirectoriesRow>();

                        foreach (TreeNode node in nodeIndex.Nodes)
                        {
                            if (node.Checked)
                            {
                                rowsd.Add((Config.DirectoriesRow)node.Tag);
                            }
                        }

                        if (rowsd.Count > 0)
                        {
                            Reindex(rowi, rowsd);
                        }

                        // After a cancellation, the remaining indexes are not touched.
                        if (!this.progress.IsRunning)
                        {
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        this.progress.Exception = ex;
                        ShowProgress();
                    }
                }
            }
            catch (Exception ex)
            {
                AppendText("Erro: " + ex.Message);
                ProgramBase.ShowError(this, ex);
            }

            // Runs whether the pass ended normally, was cancelled or failed, restoring the button
            // caption, tree and cursor.
            trv.Enabled = true;
            progress.IsRunning = false;
            btnReindex.Text = "Reindexar";
            this.Cursor = Cursors.Default;
            AppendText("Fim da indexação");
            AppendText("Tempo total: " + (DateTime.Now.Subtract(inicio)).ToString());
            ProgramBase.ShowInformation(this, "Fim da indexação");
        }

        void AppendText(string text, int tabCount = 0)
        {
            // Each line is the time, four spaces per tab level, then the trimmed text; for
            // example, tabCount 2 gives the time followed by eight spaces, a space and the
            // message.
            txtResult.AppendText(DateTime.Now.ToLongTimeString() + (tabCount == 0 ? "" : new string(' ', 4 * tabCount)) + " " + text.Trim() + "\r\n");
            // Moves the caret to the end and scrolls so the newest line stays visible.
            txtResult.SelectionStart = txtResult.Text.Length - 1;
            txtResult.ScrollToCaret();
        }

        void ShowProgress()
        {
            // The index-level message is appended to the log only when it differs from the last
            // one written, so repeated calls do not duplicate it.
            if (progress.LastMessageIndex != progress.MesageIndex)
            {
                progress.LastMessageIndex = progress.MesageIndex;
                AppendText(progress.MesageIndex, 2);
            }

            // Labels refresh when a second has passed since the previous call, on every tenth
            // file, or on the last file; for example, FileCurrent 20 refreshes and 21 does not,
            // unless 21 equals FileCount. Since lastTime is reset on every call, the time test
            // measures the gap since the previous call.
            if ((DateTime.Now.Subtract(lastTime) >= diff) | (progress.FileCurrent % 10 == 0) | (progress.FileCurrent == progress.FileCount))
            {
                lblMessageCurrent.Text = progress.MesageCurrent;
                lblMessageCurrent.Update();
                lblTotal.Text = string.Format("Total: Arquivos {0} - Novos {1} - Alterados {2} - Não alterados {3} - Removidos {4}",
                   this.progress.TotalFileCount,
                   this.progress.TotalFileAdd,
                   this.progress.TotalFileChanged,
                   this.progress.TotalFileUnchanged,
                   this.progress.TotalDeleteCount);
                lblTotal.Update();
            }

            // A recorded exception is written once and then cleared, so each error appears a
            // single time in the log.
            if (this.progress.Exception != null)
            {
                AppendText("Erro: " + this.progress.Exception);
                this.progress.Exception = null;
            }
            lastTime = DateTime.Now;

            // Processes pending window messages, which repaints the form and lets a cancel click
            // on btnReindex run.
            Application.DoEvents();
        }

        public void Reindex(Config.IndexesRow rowi, List<Config.DirectoriesRow> rowsd = null)
        {
            try
            {
                // The index folder is created when missing, before the indexer is opened on it.
                string pathIndex = Program.GetIndexFile(rowi.IndexName);

                if (!Directory.Exists(pathIndex))
                {
                    Directory.CreateDirectory(pathIndex);
                }

                // A null list means every directory of the index is processed.
                if (rowsd == null)
                {
                    rowsd = rowi.GetDirectoriesRows().ToList();
                }

                progress.IndexCount = rowsd.Count;
                progress.IndexCurrent = 0;
                ShowProgress();

                // The using block disposes the indexer on every exit, including the early returns
                // taken on cancellation.
                using (FTIndexer indexer = new FTIndexer(pathIndex, true))
                {
                    Log.Info("Index: " + rowi.IndexName + " - " + pathIndex); progress.IndexCurrent++;
                    foreach (var rowd in rowsd)
                    {
                        AppendText("Reindexando: " + rowd.DirName, 1);
                        Application.DoEvents();

                        try
                        {
                            progress.IndexCurrent++;
                            progress.MesageIndex = "Localizando arquivos: " + rowd.Path;
                            ShowProgress();

                            // Lists every file under the directory recursively, with full paths
                            // sorted ordinally so processing order is stable.
                            var files = new FileSystemInfoEnumerator(rowd.Path, "*.*", SearchOption.AllDirectories, ex => { ex.ToString(); }).
                                Select(c => c.FullName).OrderBy(p => p).ToList();

                            // Paths containing these fragments are dropped before anything else,
                            // so they are neither indexed nor counted as present on disk.
                            files.RemoveAll(p => p.Contains("FileListAbsolute.txt"));
                            files.RemoveAll(p => p.Contains("\\TempPE\\"));
                            files.RemoveAll(p => p.Contains("\\obj\\"));

                            Log.Info("\tDiretório: " + rowd.Path + " - " + files.Count);

                            // Groups paths by upper-cased extension, for example C:\a\b.txt under
                            // .TXT; files without an extension fall under an empty key and are
                            // kept only when all extensions are allowed.
                            var groupByFolder = files.GroupByToDictionary(p => Path.GetExtension(p.ToUpper()));

                            // For example, "*.txt, *.doc" becomes ".TXT" and " .DOC", is sorted,
                            // then trimmed to ".DOC" and ".TXT"; "*.*" turns into ".*", which
                            // allows every extension.
                            var extensionsSearch = rowi.Extensions.Replace("*.", ".").ToUpper().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            extensionsSearch.Sort();
                            for (int i = 0; i < extensionsSearch.Count; i++)
                            {
                                extensionsSearch[i] = extensionsSearch[i].Trim();
                            }

                            var search = new DocSearcher2(rowi.Path);

                            var docOldDict = new Dictionary<string, DocFile>(StringComparer.InvariantCultureIgnoreCase);
                            // Loads the documents already stored for this directory; keys ignore
                            // case, and when two documents share a name only the first is kept.
                            var docOldList = search.Search("dir", rowd.DirectoryId.ToString());
                            foreach (var item in docOldList)
                            {
                                if (!docOldDict.ContainsKey(item.FullName))
                                {
                                    docOldDict.Add(item.FullName, item);
                                }
                            }

                            var docRemoveList = new Dictionary<string, DocFile>(StringComparer.InvariantCultureIgnoreCase);
                            // Built from the unfiltered file list, so a stored entry is removed
                            // only when its file is gone from disk, not when its extension merely
                            // stops matching.
                            var docReadDict = files.ToDictionary(p => p, StringComparer.InvariantCultureIgnoreCase);
                            foreach (var item in docOldDict)
                            {
                                if (!docReadDict.ContainsKey(item.Key))
                                {
                                    docRemoveList.Add(item.Key, item.Value);
                                }
                            }

                            Dictionary<string, string> indexed = new Dictionary<string, string>();
                            bool todos = extensionsSearch.Contains(".*");

                            // The list is refilled with only the files whose extension is allowed,
                            // then sorted again because the groups come in dictionary order.
                            files.Clear();
                            foreach (var item in groupByFolder)
                            {
                                string p = item.Key;
                                if (todos || extensionsSearch.Contains(p))
                                {
                                    files.AddRange(item.Value);
                                }
                            }
                            files.Sort();
                            progress.MesageIndex = "Arquivos encontrados: " + files.Count;
                            progress.FileCount = files.Count;
                            progress.FileCurrent = 0;
                            progress.DeleteCount = docRemoveList.Count;
                            progress.DeleteCurrent = 0;
                            ShowProgress();

                            FullText.Parsing.Parser parser = new FullText.Parsing.Parser(indexed, notIndexedFiles);

                            foreach (var fileName in files)
                            {
                                Application.DoEvents();

                                // Checked before each file so a cancel click received during the
                                // previous DoEvents stops the pass promptly.
                                if (!progress.IsRunning)
                                {
                                    return;
                                }

                                try
                                {
                                    progress.FileCurrent++;
                                    progress.TotalFileCount++;

                                    progress.MesageCurrent = string.Format("Processando: {0} de {1} - {2}", progress.FileCurrent, progress.FileCount, fileName);
                                    ShowProgress();

                                    // Names already recorded in indexed count as unchanged instead
                                    // of being indexed twice.
                                    if (!indexed.ContainsKey(fileName))
                                    {
                                        DocFile docUpdated = null;
                                        if (docOldDict.ContainsKey(fileName))
                                        {
                                            var doc = docOldDict[fileName];
                                            var date = doc.DateModified;
                                            var date2 = File.GetLastWriteTime(fileName);
                                            // Unchanged files skip to the next one without being
                                            // added to indexed.
                                            if (!FileHelper.HasChanged(date2, date))
                                            {
                                                progress.TotalFileUnchanged++;
                                                Log.Info("\t\t\tEquals: " + fileName);
                                                continue;
                                            }
                                            else
                                            {
                                                docUpdated = docOldDict[fileName];
                                                Log.Info("\t\t\tUpdated: " + fileName);
                                            }
                                        }

                                        indexed.Add(fileName, null);

                                        var fi = new FileInfo(fileName);

                                        if (docUpdated == null)
                                        {
                                            this.progress.TotalFileAdd++;
                                            Log.Info("\t\t\tAdded: " + fileName);
                                            indexer.AddDocument(fi, rowi.IndexId, rowd.DirectoryId);
                                        }
                                        else
                                        {
                                            this.progress.TotalFileChanged++;
                                            Log.Info("\t\t\tUpdated: " + fileName);
                                            // The stored entries for this file name are deleted
                                            // first, then the document is written again from the
                                            // old document and the current file.
                                            indexer.DeleteDocuments(search.QueryParser(fileName, "fname", EnumSearchMode.And));
                                            indexer.UpdateDocument(docUpdated.Document, fi, rowi.IndexId, rowd.DirectoryId);
                                        }
                                    }
                                    else
                                    {
                                        //Já incluidos na lista de indexação
                                        this.progress.TotalFileUnchanged++;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(ex, "GenerateIndex 1");
                                    this.progress.Exception = ex;
                                    ShowProgress();
                                    // An error on one file is logged and the loop goes on, unless
                                    // a cancel was requested meanwhile.
                                    if (!this.progress.IsRunning)
                                    {
                                        return;
                                    }
                                }
                                if (!this.progress.IsRunning)
                                {
                                    return;
                                }
                            } // Fim FOR

                            ShowProgress();

                            // Removal runs only after all files were processed, and a failure
                            // deleting one entry does not stop the others.
                            foreach (var item in docRemoveList)
                            {
                                try
                                {
                                    progress.DeleteCurrent++;
                                    progress.TotalDeleteCount++;
                                    progress.MesageCurrent = string.Format("Removendo: {0} de {1} - {2}", progress.DeleteCurrent, progress.DeleteCount, item.Key);
                                    ShowProgress();

                                    var query = search.QueryParser(item.Key, "fname", EnumSearchMode.And);
                                    indexer.DeleteDocuments(query);
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(ex, "GenerateIndex Del");
                                    this.progress.Exception = ex;
                                    ShowProgress();
                                }
                            }
                            ShowProgress();
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex, "GenerateIndex 1");
                            this.progress.Exception = ex;
                            ShowProgress();
                        }

                        // Stops before the next directory when the pass was cancelled inside the
                        // directory loop.
                        if (!this.progress.IsRunning)
                        {
                            return;
                        }
                    } // Fim FOREACH pastas

                    progress.MesageCurrent = "Otimizando índices";
                    ShowProgress();
                }
            }
            catch (Exception ex)
            {
                // Errors outside the per-directory handling, such as creating the folder or
                // opening the indexer, are logged, shown in the log box and reported in an error
                // dialog.
                Log.Error(ex, "GenerateIndex 2");
                this.progress.Exception = ex;
                ShowProgress();
                ProgramBase.ShowError(ex);
            }

            Log.Info("Index: Fim - " + rowi.IndexName);
        }

        private void lblDirIndex_Click(object sender, EventArgs e)
        {
            // Mono's shell execute does not open a folder, so there it goes to xdg-open.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + Program.Db.Parameters.IndexDirectory + "\"");
            else
                Process.Start(Program.Db.Parameters.IndexDirectory);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Only closes the form; it does not change progress.IsRunning.
            this.Close();
        }
    }
}
