// Written here from its callers in SpeedSearch: a replacement for the maker's Speed framework,
// which is not available. Only the members that SpeedSearch calls.
using System;
using System.IO;

namespace Speed
{
    /// <summary>
    /// Writes lines to Log.txt beside the program.
    /// </summary>
    public static class Log
    {
        static readonly string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log.txt");

        public static bool IsInfoEnabled { get; set; }

        public static void Clear()
        {
            File.Delete(file);
        }

        public static void Info(string text)
        {
            if (IsInfoEnabled)
            {
                Write("INFO  " + text);
            }
        }

        public static void Error(Exception ex, string text)
        {
            Write("ERROR " + text + " - " + ex);
        }

        static void Write(string text)
        {
            lock (file)
            {
                File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
            }
        }
    }
}
