/*
 * Holds the state of one reindex run as plain settable properties: whether it is running, the
 * exception it ended with, the messages for the current index and file, per-index counters for
 * files and deletions, and totals for the whole run split into added, changed, unchanged and
 * deleted.
 */
namespace SpeedSearch
{
    using System;

    /// <summary>
    /// The state and the counters of a reindex run.
    /// </summary>
    public class IndexProgress
    {
        public bool IsRunning { get; set; }
        public Exception Exception { get; set; }
        public string MesageIndex { get; set; }
        public string LastMessageIndex { get; set; }
        public string MesageCurrent { get; set; }
        public int IndexCount { get; set; }
        public int IndexCurrent { get; set; }
        public int FileCount { get; set; }
        public int FileCurrent { get; set; }
        public int DeleteCount { get; set; }
        public int DeleteCurrent { get; set; }
        public int TotalFileCount { get; set; }
        public int TotalFileAdd { get; set; }
        public int TotalFileChanged { get; set; }
        public int TotalFileUnchanged { get; set; }
        public int TotalDeleteCount { get; set; }
    }
}
