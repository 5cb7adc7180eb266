namespace SpeedSearch
{
    using System.Text.RegularExpressions;

    public static class Util
    {
        /// <summary>
        /// The version held in a folder name, for example "5.2" in "Core.5.2"; defaultValue when
        /// the name holds none.
        /// </summary>
        public static string GetVersionName(string name, string defaultValue)
        {
            var match = Regex.Match(name, @"\d+(\.\d+)+");
            return match.Success ? match.Value : defaultValue;
        }
    }
}
