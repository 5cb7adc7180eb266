/*
 * Plugin contract: the extensions a filter claims, plus Extract, whose string Parser returns.
 */
using System.Collections.Generic;

namespace MelreTix.Filter
{
    public interface ISearchFilter
    {
        List<string> Extensions { get; }
        string Extract(string path);
    }
}
