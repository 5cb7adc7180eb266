/*
 * Runs FormReindex as a user would and checks what ends up in the index: new, changed and deleted
 * files, extension filters, cancelling a run part way, a run of thousands of files, plug-in
 * filters loaded by Parser, and the timestamp comparison used to detect changes. AddDirectory puts
 * a folder on the first index. Reindex drives the window and returns its totals line. Find opens
 * the built index with DocSearcher2 and lists the matching file names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SpeedSearch.Forms;
using SpeedSearch.FullText;
using SpeedSearch.FullText.Parsing;
using MelreTix.Filter;
using Xunit;

namespace SpeedSearch.Tests
{
    public class ReindexTests
    {
        /// <summary>
        /// Sets the whole extension list of the first index, replacing what it had, and adds one
        /// directory row to Program.Db.
        /// </summary>
        static Config.DirectoriesRow AddDirectory(string path, string extensions)
        {
            var rowi = Program.Db.Indexes[0];
            rowi.Extensions = extensions;
            var rowd = (Config.DirectoriesRow)Program.Db.Directories.NewRow();
            rowd.IndexId = rowi.IndexId;
            rowd.DirName = Path.GetFileName(path);
            rowd.Path = path;
            Program.Db.Directories.Rows.Add(rowd);
            return rowd;
        }

        /// <summary>
        /// Runs "Reindexar" as a user does, answering its confirmation, and returns the totals line.
        /// </summary>
        static string Reindex(Action<FormReindex> during = null, Action<FormReindex> before = null)
        {
            string total = null;
            TestEnv.Ui(() =>
            {
                var form = new FormReindex();
                form.Show();
                Application.DoEvents();
                before?.Invoke(form);
                if (during != null)
                {
                    // TestEnv.Tick is set to run the callback with the form, and it is cleared
                    // right after the click so it cannot reach a later UI run.
                    TestEnv.Tick = () => during(form);
                }
                TestEnv.Click(form, "btnReindex");
                TestEnv.Tick = null;
                // After a finished or cancelled run, the button is back to "Reindexar" and the
                // tree can be used again.
                Assert.Equal("Reindexar", TestEnv.Find<Button>(form, "btnReindex").Text);
                Assert.True(TestEnv.Find<TreeView>(form, "trv").Enabled);
                Assert.Contains("Fim da indexação", TestEnv.Find<TextBox>(form, "txtResult").Text);
                total = TestEnv.Find<Label>(form, "lblTotal").Text;
                form.Close();
            });
            // Exactly two messages are expected, the confirmation and the end message, compared
            // only up to their first line; the list is cleared so the next call starts empty.
            Assert.Equal(new[] { "Confirma a reindexação?", "Fim da indexação" }, TestEnv.Messages.Select(p => p.Split('\r')[0]));
            TestEnv.Messages.Clear();
            return total;
        }

        static string Find(string field, string text)
        {
            // A new searcher on each call sees the index as the last run left it, and disposing it
            // releases the index before the next run.
            using (var searcher = new DocSearcher2(Program.Db.Indexes[0].Path))
            {
                // And mode with no exclusions, no extension filter and no incremental step; no
                // hits give an empty string.
                return string.Join(",", searcher.Search(null, null, field, text, EnumSearchMode.And, false, null, false).Select(p => p.FileName).OrderBy(p => p));
            }
        }

        [Fact]
        public void ReindexAddsChangedNewAndRemovesDeletedFiles()
        {
            var root = TestEnv.NewProgram();
            var dir = Path.Combine(root, "docs");
            var a = TestEnv.WriteFile(dir, "a.txt", "alpha first");
            var b = TestEnv.WriteFile(dir, "b.TXT", "bravo");
            TestEnv.WriteFile(dir, "c.cs", "charlie");
            TestEnv.WriteFile(dir, "d.bin", "delta");
            // b.TXT matches "*.txt" regardless of case and d.bin matches neither pattern, so the
            // first run counts 3 files.
            AddDirectory(dir, "*.txt, *.cs");

            Assert.Equal("Total: Arquivos 3 - Novos 3 - Alterados 0 - Não alterados 0 - Removidos 0", Reindex());
            Assert.Equal("c.cs", Find("text", "charlie"));
            Assert.Equal("", Find("text", "delta"));

            File.WriteAllText(a, "alpha second");
            // Moving the write time a minute ahead makes HasChanged, which works to the second,
            // see the edit even if it happened within the same second.
            File.SetLastWriteTime(a, DateTime.Now.AddMinutes(1));
            File.Delete(b);
            TestEnv.WriteFile(dir, "e.txt", "echo");

            // a.txt changed, e.txt is new, c.cs is unchanged and b.TXT was removed, leaving 3
            // files.
            Assert.Equal("Total: Arquivos 3 - Novos 1 - Alterados 1 - Não alterados 1 - Removidos 1", Reindex());
            Assert.Equal("a.txt", Find("text", "second"));
            // The old text of a.txt is gone, so a changed file replaces its document instead of
            // adding a second one.
            Assert.Equal("", Find("text", "first"));
            Assert.Equal("a.txt", Find("text", "alpha"));
            Assert.Equal("", Find("text", "bravo"));
            Assert.Equal("e.txt", Find("text", "echo"));

            Assert.Equal("Total: Arquivos 3 - Novos 0 - Alterados 0 - Não alterados 3 - Removidos 0", Reindex());

            // Unchecking the index unchecks its directories, and the run leaves them out.
            File.Delete(a);
            // a.txt is deleted, but its directory is unchecked, so the run skips it and a.txt
            // stays searchable.
            Reindex(before: form =>
            {
                var index = TestEnv.Find<TreeView>(form, "trv").Nodes[0].Nodes[0];
                index.Checked = false;
                Assert.False(index.Nodes[0].Checked);
            });
            Assert.Equal("a.txt", Find("text", "second"));
        }

        [Fact]
        public void AllExtensionsTakeEveryFileAndTheButtonCancelsARun()
        {
            var root = TestEnv.NewProgram();
            var dir = Path.Combine(root, "many");
            for (int i = 0; i < 300; i++)
            {
                // Half the names end in .dat, which no named pattern would take; "*.*" must
                // include them.
                TestEnv.WriteFile(dir, "f" + i + (i % 2 == 0 ? ".txt" : ".dat"), "word" + i);
            }
            AddDirectory(dir, "*.*");

            Reindex(form =>
            {
                var message = TestEnv.Find<Label>(form, "lblMessageCurrent").Text.Split(' ');
                // Cancels once the progress label shows at least 20 files processed while the
                // button still reads "Cancelar"; the same button both starts and cancels the run.
                if (message[0] == "Processando:" && int.Parse(message[1]) >= 20 && TestEnv.Find<Button>(form, "btnReindex").Text == "Cancelar")
                {
                    TestEnv.Click(form, "btnReindex");
                }
            });

            // The cancelled run stopped part way, so the next one adds only the rest.
            var counts = Reindex().Split('-').Select(p => int.Parse(new string(p.Where(char.IsDigit).ToArray()))).ToArray();
            Assert.Equal(300, counts[0]);
            // The cancelled run indexed at least 20 files, so the next run adds at most 280 and at
            // least one.
            Assert.InRange(counts[1], 1, 280);
            // Every file is either new now or was kept unchanged from the cancelled run, and none
            // counts as changed.
            Assert.Equal(300, counts[1] + counts[3]);
            Assert.Equal("f1.dat", Find("text", "word1"));
        }

        [Fact]
        public void ThousandsOfSimilarNamesIndexAndSearch()
        {
            var root = TestEnv.NewProgram();
            var dir = Path.Combine(root, "src");
            // Names like f1, f10 and f100 share prefixes, which shows that similar names are kept
            // apart in the index.
            for (int i = 1; i <= 3000; i++)
            {
                TestEnv.WriteFile(dir, "f" + i + ".cs", "common line " + i);
            }
            AddDirectory(dir, "*.cs");

            Assert.Equal("Total: Arquivos 3000 - Novos 3000 - Alterados 0 - Não alterados 0 - Removidos 0", Reindex());
            Assert.Equal(3000, Find("text", "common").Split(',').Length);
        }

        [Fact]
        public void PluginFiltersLoadPastAnAbstractBase()
        {
            var root = TestEnv.NewProgram();
            // The folder as Parser names it; this assembly is the plug-in.
            var filters = Path.GetDirectoryName(typeof(Parser).Assembly.Location) + "\\Filters";
            Directory.CreateDirectory(filters);
            File.Copy(typeof(UpperFilter).Assembly.Location, Path.Combine(filters, "Upper.dll"), true);
            try
            {
                var parser = new Parser(new Dictionary<string, string>(), new Dictionary<string, string>());
                // The parse succeeds with upper-cased text even though the assembly also holds the
                // abstract FilterBase, so the concrete UpperFilter is the one used for ".zzz".
                Assert.Equal("PLUG-IN TEXT", parser.Parse(TestEnv.WriteFile(root, "a.zzz", "plug-in text"), out var error));
                Assert.Null(error);
            }
            finally
            {
                // Removed in finally, so parsers in other tests never load this plug-in.
                Directory.Delete(filters, true);
            }
        }

        [Fact]
        public void HasChangedComparesToTheSecond()
        {
            var time = new DateTime(2026, 12, 14, 10, 20, 30, 100);
            // 800 ms later stays within the same second and counts as unchanged; a full second
            // later counts as changed.
            Assert.False(FileHelper.HasChanged(time, time.AddMilliseconds(800)));
            Assert.True(FileHelper.HasChanged(time, time.AddSeconds(1)));
        }
    }

    public abstract class FilterBase : ISearchFilter
    {
        /// <summary>
        /// Each call returns a new upper-case list, while the test file is "a.zzz", so extensions
        /// are matched regardless of case.
        /// </summary>
        public List<string> Extensions { get { return new List<string> { ".ZZZ" }; } }
        public abstract string Extract(string path);
    }

    public class UpperFilter : FilterBase
    {
        public override string Extract(string path) { return File.ReadAllText(path).ToUpper(); }
    }
}
