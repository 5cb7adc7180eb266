/*
 * Starts the Windows Forms application. Main sets up logging and the title, derives a per-user
 * data folder under the application-data directory, loads a Database and opens the main form.
 * GetDataFile and GetIndexFile resolve names against that data folder and the database's
 * configured index directory, so both rely on Main having set DirData and Db first.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Lucene.Net.Index;
using LuceneIndex = Lucene.Net.Index.IndexWriter;
using LuceneAnalyzer = Lucene.Net.Analysis.Miscellaneous.PerFieldAnalyzerWrapper;
using Lucene.Net.Documents;
using Lucene.Net.QueryParsers;
using Lucene.Net.Search;
using Lucene.Net.Store;
using SpeedSearch.Forms;

namespace SpeedSearch {
    class Program : Speed.Windows.ProgramBase {
        public static Lucene.Net.Util.LuceneVersion LVersion = Lucene.Net.Util.LuceneVersion.LUCENE_30;
        public static string DbVersion = "1";

        public static string DirRoot;
        public static string DirData;
        public static string DataFile;
        public static Database Db;

        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Speed.Log.Clear();
            Speed.Log.IsInfoEnabled = false;

            IsDebug = false;
            Title = "SpeedSearch";

            // DirData must be set before GetDataFile is called, because DataFile is built from it
            // as Data\Config.dat inside DirRoot.
            DirRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SpeedSearch");
            DirData = Path.Combine(DirRoot, "Data");
            DataFile = GetDataFile("Config.dat");
            Db = new Database();

            bool fulltext = Db.Indexes[0].IsFullText;

            bool gen = false;
            if (gen) {
                Application.Run(new FormIndexes());
                return;
            }

            Application.Run(new FormMain());
        }

        public static string GetDataFile(string name) {
            return Path.Combine(DirData, name);
        }

        /// <summary>
        /// Uses Db, which stays null until Main has constructed it.
        /// </summary>
        public static string GetIndexFile(string name) {
            return Path.Combine(Db.Parameters.IndexDirectory, name);
        }

        /// <summary>
        /// Writes File1.txt to File100.txt, each holding 81,920,000 copies of 'a', and deletes any
        /// existing file of that name first.
        /// </summary>
        static void GenetateTestes() {
            int count = 100;
            int size = 81920000;
            string dir = @"H:\Temp\Indexes";
            string data = new string('a', size);
            for (int i = 1; i <= count; i++) {
                string file = Path.Combine(dir, "File" + i + ".txt");
                if (File.Exists(file)) {
                    File.Delete(file);
                }
                File.WriteAllText(file, data);
            }
        }
    }
}
