/*
 * Runs full-text searches against a Lucene index kept in a file-system directory and turns the
 * hits into file records. Search builds a query string from the user's words through ParseQuery
 * and ParseWords, then passes it to FullTextSearch. FullTextSearch parses that string with
 * QueryParser, adds the excluded words, the extension filter and, for incremental searches, the
 * previous query, and then runs it. Each hit is read back field by field, joined to the directory
 * rows from Program.Db and sorted by score, highest first. The last query built is kept on the
 * instance, so each incremental search narrows the one before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Speed;
using System.Windows.Forms;
using Lucene.Net.Store;
using Lucene.Net.Search;
using Lucene.Net.Index;
using Lucene.Net.Analysis;
using Lucene.Net.QueryParsers.Classic;
using Lucene.Net.Support;
using Lucene.Net.Util;
using Lucene.Net.Analysis.Standard;
using System.IO;
using System.Reflection;

namespace SpeedSearch.FullText
{
    public  class DocSearcher2:IDisposable
    {
        static readonly SimpleFSLockFactory _LockFactory = new SimpleFSLockFactory();

        private string directory;
        private IndexSearcher indexSearcher;
        private Analyzer analyzer;
        private Lucene.Net.Store.Directory dirIndex;
        /// <summary>
        /// Holds the combined query of the latest FullTextSearch call, including any query it was
        /// itself narrowed by.
        /// </summary>
        private Query lastquery;
        public DocSearcher2(string directory)
        {
            // A directory with no files is treated as not indexed. A directory that does not exist
            // makes GetFiles throw before this check is reached.
            if (System.IO.Directory.GetFiles(directory).Length == 0)
            {
                throw new Exception("O diretório '" + directory + "' não está indexado. É necessário realizar uma reindexação");
            }
            this.directory = directory;
            this.dirIndex = Lucene.Net.Store.FSDirectory.Open(directory);
            // The reader opened here sees the index as it was at this moment. This instance owns
            // it and releases it through IndexReader in Dispose.
            indexSearcher = new IndexSearcher(DirectoryReader.Open(dirIndex));
            analyzer = new StandardAnalyzer(Program.LVersion);
        }

        public void Dispose()
        {
            if (dirIndex != null)
            {
                dirIndex.Dispose();
                dirIndex = null;
            }
            if (indexSearcher != null)
            {
                indexSearcher.IndexReader.Dispose();
                indexSearcher = null;
            }
            if (analyzer != null)
            {
                analyzer.Dispose();
                analyzer = null;
            }

        }


        public List<DocInfo> FullTextSearch(string contains, string notContains, string field, EnumSearchMode mode, string extensions, bool incremental, int maxDocs = int.MaxValue)
        {
            // The contains text is required. The notContains text is parsed in the same field and
            // mode and is added as a prohibited clause.
            Query query = QueryParser(contains, field, mode);
            Query queryNot = null;
            if (!string.IsNullOrWhiteSpace(notContains))
            {
                queryNot = QueryParser(notContains, field, mode);
            }

            BooleanQuery finalQuery = new BooleanQuery();
            finalQuery.Add(query, Occur.MUST);
            if (queryNot != null)
            {
                finalQuery.Add(queryNot, Occur.MUST_NOT);
            }

            if (!string.IsNullOrWhiteSpace(extensions))
            {
                BooleanQuery queryExt = new BooleanQuery();
                // Example: " *.PDF, .txt ;doc" becomes "pdf;txt;doc" and then splits into pdf, txt
                // and doc. Each value is an optional clause inside a required group, so a hit's
                // ext term must equal one of them.
                foreach (string ext in extensions.Trim().ToLower().Replace("*", "").Replace(".", "").Replace(",", ";").Replace(" ", "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    queryExt.Add(new TermQuery(new Term("ext", ext)), Occur.SHOULD);
                finalQuery.Add(queryExt, Occur.MUST);
            }

            // With no earlier query, as after a search that failed, there is nothing to narrow.
            if (incremental && lastquery != null)
            {
                BooleanQuery bq = new BooleanQuery();
                bq.Add(finalQuery, Occur.MUST);
                bq.Add(lastquery, Occur.MUST);
                finalQuery = bq;
            }

            // Stored before the search runs, so the next incremental call builds on this query,
            // not on the results.
            lastquery = finalQuery;

            TopDocs docs = indexSearcher.Search(finalQuery, maxDocs);
            ScoreDoc[] scoreDocs = docs.ScoreDocs;

            List<DocInfo> ret = new List<DocInfo>();
            for (int i = 0; i < scoreDocs.Length; i++)
            {
                DocInfo info = new DocInfo();
                info.Document = indexSearcher.Doc(scoreDocs[i].Doc);
                info.Score = scoreDocs[i].Score;
                ret.Add(info);
            }
            return ret;
        }


        public Query QueryParser(string sql, string field, EnumSearchMode mode)
        {
            // A new parser is made on each call. Terms with no field prefix go to the given field
            // and pass through the shared analyzer.
            QueryParser parser = new QueryParser(Program.LVersion, field, analyzer);

            // Boolean and Exact modes keep the classic parser's default operator, which is OR.
            switch (mode)
            {
                case EnumSearchMode.Title:
                case EnumSearchMode.And: parser.DefaultOperator = Operator.AND; break;
                case EnumSearchMode.Or: parser.DefaultOperator = Operator.OR; break;
            }

            // "/" is plain text, as in the 3.0 syntax, so that file paths parse.
            Query query = parser.Parse(sql.Replace("/", "\\/"));
            return query;
        }

        public List<DocFile> Search(string field, string expression)
        {
            // Searches one field for the words of expression in And mode with no exclusions, no
            // extension filter and no narrowing.
            return Search(null, null, field, expression, EnumSearchMode.And, false, null, false);
        }

        public List<DocFile> Search(string textContains, string textNotContains, string field, string expression, EnumSearchMode searchMode, bool getOnlyFullName, string extensions, bool incremental)
        {
            List<DocFile> files = new List<DocFile>();
            string queryStr = ParseQuery(textContains, field, expression, searchMode);
            // A hit must hold none of the words that must not be there, so they are joined with OR.
            string queryNotStr = !string.IsNullOrWhiteSpace(textNotContains) ? ParseQuery(null, field, textNotContains, EnumSearchMode.Or) : null;
            var hits = FullTextSearch(queryStr, queryNotStr, field, searchMode, extensions, incremental, int.MaxValue);
            // Built once per search so that each hit's directory is a dictionary lookup, not a
            // database query.
            var dirs = Program.Db.Directories.ToDictionary(p => p.DirectoryId);
            foreach (var hit in hits)
            {
                DocFile file = new DocFile();
                var doc = hit.Document;
                file.FullName = doc.GetField("fname").GetStringValue();
                // When only names are wanted, FullName is the only property filled on each
                // DocFile.
                if (getOnlyFullName == false)
                {
                    file.Document = doc;
                    file.IndexId = Speed.Conv.ToInt32(doc.GetField("id").GetStringValue());
                    file.DirId = Speed.Conv.ToInt32(doc.GetField("dir").GetStringValue());
                    // A directory no longer in the database leaves its hits with no directory name.
                    Config.DirectoriesRow dir;
                    file.DirName = dirs.TryGetValue(file.DirId, out dir) ? dir.DirName : null;
                    file.FileName = Path.GetFileName(file.FullName);
                    file.Extension = Path.GetExtension(file.FileName);
                    // A stored size beyond the Int32 range makes Convert.ToInt32 throw
                    // OverflowException and ends the whole search.
                    file.FileSize = Convert.ToInt32(doc.GetField("size").GetStringValue());
                    // The dates are stored as DateTools strings and are converted to local time
                    // for display.
                    file.DateCreated = Lucene.Net.Documents.DateTools.StringToDate(doc.GetField("create").GetStringValue()).ToLocalTime();
                    file.DateModified = Lucene.Net.Documents.DateTools.StringToDate(doc.GetField("modif").GetStringValue()).ToLocalTime();
                    // Scales Lucene's score for display. For example, 0.42 becomes 42.
                    file.Score = hit.Score * 100;
                }
                files.Add(file);
            }
            files.Sort(compareByScore);
            return files;
        }

        /// <summary>
        /// Sorts in descending order. For example, with scores 80 and 42 it returns -1, so 80 comes
        /// first.
        /// </summary>
        static int compareByScore(DocFile s1, DocFile s2)
        {
            if (s1.Score > s2.Score)
                return -1;
            if (s1.Score < s2.Score)
                return 1;

            return 0;
        }

        /// <summary>
        /// Example in And mode with field "content" and text "red car": ParseWords gives
        /// content:red and content:car, joined as "content:red AND content:car". If textRequired is
        /// "x", the result becomes "(x) AND (content:red AND content:car)".
        /// </summary>
        public string ParseQuery(string textRequired, string field, string text, EnumSearchMode searchMode)
        {
            string queryStr = "";
            switch (searchMode)
            {
                case EnumSearchMode.Boolean:
                    queryStr = Speed.StringUtil.Concat(ParseWords(field, text, true).ToArray(), " ");
                    break;
                case EnumSearchMode.And:
                case EnumSearchMode.Title:
                    queryStr = Speed.StringUtil.Concat(ParseWords(field, text, true).ToArray(), " AND ");
                    break;
                case EnumSearchMode.Or:
                    queryStr = Speed.StringUtil.Concat(ParseWords(field, text, true).ToArray(), " OR ");
                    break;
                case EnumSearchMode.Exact:
                    queryStr = text.Trim();
                    // Exact mode adds quotes only when the text has none. For example, red car
                    // becomes "red car" with no field prefix, so the parser's default field
                    // applies.
                    if (queryStr.IndexOf("\"").Equals(-1))
                    {
                        if (!queryStr.StartsWith("\""))
                        {
                            queryStr = "\"" + queryStr;
                        }
                        if (!queryStr.EndsWith("\""))
                        {
                            queryStr += "\"";
                        }
                    }
                    break;
            }

            if (!string.IsNullOrEmpty(textRequired))
            {
                queryStr = string.Format("({0}) AND ({1})", textRequired, queryStr);
            }

            return queryStr;

        }

        public List<string> ParseWords(string field, string text, bool removeOperators)
        {

            // Splitting on quotes puts quoted phrases at the odd positions. For example, a "b c" d
            // gives "a ", "b c" and " d".
            string[] tokens = System.Text.RegularExpressions.Regex.Split(text, "\"");
            List<string> ret = new List<string>();
            foreach (var item in tokens)
            {
                if (item.Trim().Length > 0)
                {
                    string quoted = ("\"" + item + "\"");
                    // A piece counts as a phrase when it appears in the text wrapped in quotes. In
                    // the example, "b c" is kept whole as field:"b c".
                    if (text.IndexOf(quoted) > -1)
                    {
                        ret.Add(field + ":" + quoted.Trim());
                    }
                    else
                    {
                        // Other pieces are split on spaces, so a "b c" d gives field:a, field:"b
                        // c" and field:d.
                        string[] words = item.Split(new char[] { ' ' });
                        foreach (var part in words)
                        {
                            string word = part.Trim().ToLower();
                            if (word.Length > 0)
                            {
                                // AND and OR are dropped in any case. The words that are kept
                                // retain their original case, because part is used, not the
                                // lowered word.
                                if (word != "and" && word != "or")
                                {
                                    ret.Add(field + ":" + part.Trim());
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }
    }
}
