/*
 * Builds a Lucene full-text index in a folder, one document per file. The constructor opens a
 * single IndexWriter with a StandardAnalyzer. AddDocument and UpdateDocument both go through
 * SetFields, which stores the ids, file metadata and the streamed file text. Stale entries are
 * removed separately through DeleteDocuments with a query. Dispose can merge the index to one
 * segment and then closes the writer, which ends the instance's use.
 */
namespace SpeedSearch.FullText
{
    using Lucene.Net.Analysis;
    using Lucene.Net.Analysis.Standard;
    using Lucene.Net.Documents;
    using Lucene.Net.Index;
    using Lucene.Net.QueryParsers;
    using Lucene.Net.Search;
    using Lucene.Net.Store;
    using Lucene.Net.Support;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    public class FTIndexer : IDisposable
    {
        string directory;
        IndexWriter writer;

        Analyzer analyzer;
        Lucene.Net.Store.Directory indexDir;

        bool optimize;

        static readonly SimpleFSLockFactory _LockFactory = new SimpleFSLockFactory();

        public FTIndexer(string directory, bool optimize)
        {
            this.directory = directory;
            if (!System.IO.Directory.Exists(directory))
            {
                System.IO.Directory.CreateDirectory(directory);
            }

            this.optimize = optimize;

            analyzer = new StandardAnalyzer(Program.LVersion);
            indexDir = FSDirectory.Open(new System.IO.DirectoryInfo(directory));
            // A new index is created only when the folder has no files, and committed at once so
            // that it can be searched. Otherwise documents are added to the existing index. Field
            // length is unlimited, so large files are indexed in full.
            bool create = System.IO.Directory.GetFiles(directory).Length == 0;
            writer = new IndexWriter(indexDir, new IndexWriterConfig(Program.LVersion, analyzer) { OpenMode = create ? OpenMode.CREATE : OpenMode.APPEND });
            writer.Config.UseCompoundFile = true;
            if (create) writer.Commit();
        }

        public void AddDocument(FileInfo f, long indexId, int dirId)
        {
            Document doc = new Document();
            SetFields(doc, f, indexId, dirId);

            writer.AddDocument(doc);
        }

        /// <summary>
        /// Clears the document, fills it again from the current file and adds it to the index. The
        /// caller deletes the old entry.
        /// </summary>
        public void UpdateDocument(Document doc, FileInfo f, long indexId, int dirId)
        {
            DeleteFields(doc);

            SetFields(doc, f, indexId, dirId);
            writer.AddDocument(doc);
        }

        public void DeleteFields(Document doc)
        {
            // The fields are copied first because removing them while enumerating doc.Fields would
            // change the collection being read. Each RemoveField call drops one field with that
            // name, so the loop empties the document.
            List<IIndexableField> fields = doc.Fields.ToList();

            foreach (var field in fields)
            {
                doc.RemoveField(field.Name);
            }
        }

        public void DeleteDocuments(Query query)
        {
            writer.DeleteDocuments(query);
        }

        public void SetFields(Document doc, FileInfo f, long indexId, int dirId)
        {
            // Every field is analyzed by the StandardAnalyzer, so numeric values such as the id
            // and size are indexed as tokens rather than as numbers.
            doc.Add(new Field("id", indexId.ToString(), Field.Store.YES, Field.Index.ANALYZED));
            doc.Add(new Field("dir", dirId.ToString(), Field.Store.YES, Field.Index.ANALYZED));
            // Name and extension are searchable but not stored, so hits return them only through
            // fname.
            doc.Add(new Field("name", f.Name, Field.Store.NO, Field.Index.ANALYZED));
            // The extension is stored without its dot and in lowercase, so ".TXT" becomes "txt".
            doc.Add(new Field("ext", f.Extension.ToLower().Replace(".", ""), Field.Store.NO, Field.Index.ANALYZED));
            doc.Add(new Field("fname", f.FullName, Field.Store.YES, Field.Index.ANALYZED));

            doc.Add(new Field("size", f.Length.ToString(), Field.Store.YES, Field.Index.ANALYZED));
            // DateTools at SECOND resolution writes yyyyMMddHHmmss strings, which sort in time
            // order as plain text.
            doc.Add(new Field("create", DateTools.DateToString(f.CreationTime, DateResolution.SECOND), Field.Store.YES, Field.Index.ANALYZED));
            doc.Add(new Field("modif", DateTools.DateToString(f.LastWriteTime, DateResolution.SECOND), Field.Store.YES, Field.Index.ANALYZED));

            // The reader detects the encoding from a byte order mark. The text field is consumed
            // from this reader when writer.AddDocument runs, so it must still be open at that
            // point.
            StreamReader sr = new StreamReader(f.FullName, true);
            doc.Add(new Field("text", sr));
        }

        public void Dispose()
        {
            if (this.optimize)
            {
                // Merging to a single segment rewrites the whole index, so it is done only when
                // the optimize flag was set.
                writer.ForceMerge(1);
            }
            writer.Dispose();
            writer = null;
        }
    }
}
