/*
 * Checks searching end to end: FormMain running DocSearcher2 on a small index, the query text that
 * each EnumSearchMode produces, and the not-contains and extension filters. BuildIndex writes
 * three files into the first index with FTIndexer: alpha is in notes and other, beta and gamma are
 * in notes and code, and delta is only in other. The window tests type into the form's boxes and
 * read the grid's data source back as the hit list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SpeedSearch.Forms;
using SpeedSearch.FullText;
using Xunit;

namespace SpeedSearch.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// An index of three files, written by FTIndexer as FormReindex writes it.
        /// </summary>
        static string BuildIndex()
        {
            var root = TestEnv.NewProgram();
            var dir = Path.Combine(root, "docs");
            var rowi = Program.Db.Indexes[0];
            var rowd = (Config.DirectoriesRow)Program.Db.Directories.NewRow();
            rowd.IndexId = rowi.IndexId;
            rowd.DirName = "docs";
            rowd.Path = dir;
            Program.Db.Directories.Rows.Add(rowd);
            // The using block disposes the indexer before any search opens the index.
            using (var indexer = new FTIndexer(Program.GetIndexFile(rowi.IndexName), true))
            {
                foreach (var file in new[] { TestEnv.WriteFile(dir, "notes.txt", "alpha beta gamma"), TestEnv.WriteFile(dir, "other.txt", "alpha delta"), TestEnv.WriteFile(dir, "code.cs", "gamma beta") })
                {
                    // The index and directory ids go into each document, which is how hits later
                    // show the directory's name.
                    indexer.AddDocument(new FileInfo(file), rowi.IndexId, rowd.DirectoryId);
                }
            }
            return dir;
        }

        static string Names(IEnumerable<DocFile> files)
        {
            return string.Join(",", files.Select(p => p.FileName).OrderBy(p => p));
        }

        [Fact]
        public void MainWindowSearchesTheChosenIndex()
        {
            var dir = BuildIndex();
            TestEnv.Ui(() =>
            {
                var form = new FormMain();
                form.Show();
                Application.DoEvents();
                var grid = TestEnv.Find<DataGridView>(form, "grdResult");
                // Types the words and mode into the form, clicks Search and returns the list the
                // grid is bound to.
                Func<string, EnumSearchMode, List<DocFile>> search = (words, mode) =>
                {
                    TestEnv.Find<TextBox>(form, "txtSearch").Text = words;
                    TestEnv.Find<ComboBox>(form, "cboMode").SelectedItem = mode;
                    TestEnv.Click(form, "btnSearch");
                    return (List<DocFile>)grid.DataSource;
                };

                // notes and code each hold both words, while other holds neither.
                var hits = search("beta gamma", EnumSearchMode.Or);
                Assert.Equal("code.cs,notes.txt", Names(hits));
                // The hits come back ordered by descending score.
                Assert.Equal(hits.OrderByDescending(p => p.Score).Select(p => p.FileName), hits.Select(p => p.FileName));
                Assert.Equal("2 arquivo(s) encontrado(s)", TestEnv.Find<Label>(form, "lblCount").Text);
                var notes = hits.Single(p => p.FileName == "notes.txt");
                var file = new FileInfo(Path.Combine(dir, "notes.txt"));
                // DirName comes from the directory row and FileSize is the file length as an int.
                Assert.Equal(new object[] { "docs", file.FullName, (int)file.Length }, new object[] { notes.DirName, notes.FullName, notes.FileSize });
                Assert.Matches(@"^\d\d\.\d\d$", notes.ScoreStr);
                Assert.False(FileHelper.HasChanged(file.LastWriteTime, notes.DateModified));
                Assert.Equal(hits[1].FullName, grid.Rows[1].Cells["FullName"].Value);

                Assert.Equal("notes.txt", Names(search("alpha beta", EnumSearchMode.And)));
                TestEnv.Find<TextBox>(form, "txtNotContains").Text = "gamma";
                Assert.Equal("other.txt", Names(search("alpha", EnumSearchMode.Or)));
                TestEnv.Find<TextBox>(form, "txtNotContains").Text = "";
                // An upper-case pattern still matches code.cs, so the extension filter ignores
                // case.
                TestEnv.Find<TextBox>(form, "txtExtensions").Text = "*.CS";
                Assert.Equal("code.cs", Names(search("gamma", EnumSearchMode.And)));
                TestEnv.Find<TextBox>(form, "txtExtensions").Text = "";
                Assert.Equal("notes.txt", Names(search("notes.txt", EnumSearchMode.Title)));

                // The first search finds notes and other; the incremental gamma search keeps only
                // notes, dropping code.cs even though it also holds gamma.
                Assert.Equal("notes.txt,other.txt", Names(search("alpha", EnumSearchMode.And)));
                TestEnv.Find<CheckBox>(form, "chkIncremental").Checked = true;
                Assert.Equal("notes.txt", Names(search("gamma", EnumSearchMode.And)));
                TestEnv.Find<CheckBox>(form, "chkIncremental").Checked = false;

                // An empty word box and an index never built show their errors, and the window stays.
                search("", EnumSearchMode.And);
                Assert.Single(TestEnv.Messages);
                // Within the results of that failed search, the search runs on the whole index.
                TestEnv.Find<CheckBox>(form, "chkIncremental").Checked = true;
                Assert.Equal("notes.txt,other.txt", Names(search("alpha", EnumSearchMode.And)));
                Assert.Single(TestEnv.Messages);
                TestEnv.Find<CheckBox>(form, "chkIncremental").Checked = false;
                // Files of a directory taken out of the configuration stay in the index, and show
                // with no directory name.
                Program.Db.Directories.Rows.Clear();
                // With the directory rows gone, both hits still come back, each with a null
                // DirName.
                Assert.Equal(new string[] { null, null }, search("alpha", EnumSearchMode.And).Select(p => p.DirName));
                // An empty folder as the index path makes the search report that it is not
                // indexed, while the form stays visible.
                Program.Db.Indexes[0].Path = Path.Combine(Program.Db.Parameters.IndexDirectory, "Vazio");
                Directory.CreateDirectory(Program.Db.Indexes[0].Path);
                search("alpha", EnumSearchMode.And);
                Assert.Contains("não está indexado", TestEnv.Messages.Last());
                Assert.True(form.Visible);
                form.Close();
            });
        }

        [Fact]
        public void ParseQueryJoinsTheWordsOfEachMode()
        {
            BuildIndex();
            var searcher = new DocSearcher2(Program.Db.Indexes[0].Path);
            // And and Or join the words with their operator, and the typed "and" is dropped as a
            // word.
            Assert.Equal("text:a AND text:b", searcher.ParseQuery(null, "text", "a and b", EnumSearchMode.And));
            Assert.Equal("text:a OR text:b", searcher.ParseQuery(null, "text", "a b", EnumSearchMode.Or));
            // Exact trims and quotes the whole phrase unless it already has quotes of its own.
            Assert.Equal("\"a b\"", searcher.ParseQuery(null, "text", " a b ", EnumSearchMode.Exact));
            Assert.Equal("a \"b c\"", searcher.ParseQuery(null, "text", "a \"b c\"", EnumSearchMode.Exact));
            Assert.Equal("name:notes.txt", searcher.ParseQuery(null, "name", "notes.txt", EnumSearchMode.Title));
            // Boolean keeps the quoted phrase, drops "or", and puts the field before each term.
            Assert.Equal("text:a text:\"b c\" text:D", searcher.ParseQuery(null, "text", "a \"b c\" or D", EnumSearchMode.Boolean));
            // A non-null first argument is combined with the new query as "(x) AND (...)".
            Assert.Equal("(x) AND (text:a)", searcher.ParseQuery("x", "text", "a", EnumSearchMode.And));
            // QueryParser turns a path into one quoted phrase in the field given, splitting it at
            // its separators.
            Assert.Equal("fname:\"tmp x file.txt\"", searcher.QueryParser("/tmp/x/file.txt", "fname", EnumSearchMode.And).ToString());
            // Disposed by hand, since this searcher is not in a using block.
            searcher.Dispose();
        }

        [Fact]
        public void NotContainingAndExtensionsFilterTheHits()
        {
            BuildIndex();
            using (var searcher = new DocSearcher2(Program.Db.Indexes[0].Path))
            {
                foreach (EnumSearchMode mode in Enum.GetValues(typeof(EnumSearchMode)))
                {
                    var field = mode == EnumSearchMode.Title ? "name" : "text";
                    var words = mode == EnumSearchMode.Title ? "other.txt" : "alpha";
                    // Excluding delta and other.txt leaves only notes in the text modes, and
                    // nothing in Title mode, whose only match other.txt is excluded.
                    Assert.Equal(mode == EnumSearchMode.Title ? "" : "notes.txt", Names(searcher.Search(null, "delta other.txt", field, words, mode, false, null, false)));
                }
                // The extension list also takes semicolons and bare names without "*.", and the
                // next line shows case is ignored.
                Assert.Equal("code.cs,notes.txt", Names(searcher.Search(null, null, "text", "gamma", EnumSearchMode.And, false, "cs; txt", false)));
                Assert.Equal("notes.txt", Names(searcher.Search(null, null, "text", "gamma", EnumSearchMode.And, false, "TXT", false)));
            }
        }
    }
}
