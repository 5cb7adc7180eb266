/*
 * Plain display and data holders for the version scan. BrancheInfo is one version branch holding
 * its systems in a case-insensitive dictionary keyed by system name. SystemInfo is one system
 * folder. Both use the inherited Path and override ToString to show their name with the path.
 */
namespace SpeedSearch
{
    using System;
    using System.Collections.Generic;

    public class DataInfo
    {
        public string Path { get; set; }
        public string Text { get; set; }
        public DataInfo()
        { }

        public DataInfo(string text, string path = null)
        {
            this.Text = text;
            this.Path = path;
        }
    }

    public class BrancheInfo : DataInfo
    {
        public string VersionName { get; set; }
        public Dictionary<string, SystemInfo> Systems { get; set; }

        public BrancheInfo()
            : base()
        {
            // The dictionary is created here so FileHelper can add systems to it without a null
            // check.
            this.Systems = new Dictionary<string, SystemInfo>(StringComparer.InvariantCultureIgnoreCase);
        }

        public override string ToString()
        {
            return $"{VersionName} - {Path}";
        }

    }

    public class SystemInfo : DataInfo
    {
        public string SystemName { get; set; }

        public override string ToString()
        {
            return $"{SystemName} - {Path}";
        }
    }

}
