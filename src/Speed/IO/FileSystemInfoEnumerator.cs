// Written here from its callers in SpeedSearch: a replacement for the maker's Speed framework,
// which is not available. Only the members that SpeedSearch calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Speed.IO
{
    /// <summary>
    /// The files under a folder. A folder that cannot be read goes to onError and the walk goes on.
    /// </summary>
    public class FileSystemInfoEnumerator : IEnumerable<FileSystemInfo>
    {
        string path;
        string pattern;
        SearchOption searchOption;
        Action<Exception> onError;

        public FileSystemInfoEnumerator(string path, string pattern, SearchOption searchOption, Action<Exception> onError)
        {
            this.path = path;
            this.pattern = pattern;
            this.searchOption = searchOption;
            this.onError = onError;
        }

        public IEnumerator<FileSystemInfo> GetEnumerator()
        {
            var dirs = new Stack<DirectoryInfo>();
            dirs.Push(new DirectoryInfo(path));
            while (dirs.Count > 0)
            {
                var dir = dirs.Pop();
                FileInfo[] files;
                try
                {
                    files = dir.GetFiles(pattern);
                    if (searchOption == SearchOption.AllDirectories)
                    {
                        foreach (var sub in dir.GetDirectories())
                        {
                            dirs.Push(sub);
                        }
                    }
                }
                catch (Exception ex)
                {
                    onError(ex);
                    continue;
                }
                foreach (var file in files)
                {
                    yield return file;
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
