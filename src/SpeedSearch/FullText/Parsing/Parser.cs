/*
 * Turns a file path into text by choosing one of four routes by extension: skip it, read it as
 * plain text, pass it to a plugin filter, or fall back to the Windows IFilter reader. Plugins are
 * found once, in the constructor, by scanning DLLs in a Filters folder beside the running
 * assembly. Each extension a plugin claims is mapped to that one shared plugin instance. After
 * construction, Parse only reads this map and the two extension dictionaries.
 */
using System;
using System.Collections.Generic;
using MelreTix.Filter;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace SpeedSearch.FullText.Parsing
{
    public class Parser
    {
        /// <summary>
        /// Maps a lowercased extension to its plugin instance, so one instance may serve several
        /// extensions.
        /// </summary>
        Dictionary<string, ISearchFilter> filters;
        Dictionary<string, string> indexExtensions;
        Dictionary<string, string> notIndexExtensions;

        /// <summary>
        /// Windows search API that loads the IFilter registered for a file and returns an HRESULT,
        /// where zero means success.
        /// </summary>
        [DllImport("query.dll", EntryPoint = "LoadIFilter", CharSet = CharSet.Unicode)]
        static extern int LoadIFilter(string pwcsPath, ref IUnknown pUnkOuter, ref IFilter ppIUnk);

        /// <summary>
        /// The dictionaries are stored by reference, so later changes made by the caller affect
        /// Parse. Their keys are matched against lowercase extensions that include the dot.
        /// </summary>
        public Parser(Dictionary<string, string> indexExtensions, Dictionary<string, string> notIndexExtensions)
        {
            this.indexExtensions = indexExtensions;
            this.notIndexExtensions = notIndexExtensions;
            LoadFilters();
        }

        /// <summary>
        /// Returns null instead of throwing when LoadIFilter reports any nonzero HRESULT. No outer
        /// object is passed.
        /// </summary>
        private IFilter getFilter(string filename)
        {
            IFilter filter = null;
            IUnknown iUnknown = null;
            int result = LoadIFilter(filename, ref iUnknown, ref filter);
            if (result != 0) return null;
            return filter;
        }


        private void LoadFilters()
        {
            string path = Directory.GetParent(Assembly.GetExecutingAssembly().Location) + "\\Filters";
            DirectoryInfo dir = new DirectoryInfo(path);
            // Created before the existence check, so Parse can query the map even when there is no
            // Filters folder.
            filters=new Dictionary<string,ISearchFilter>();
            if (!dir.Exists) return;
            FileInfo[] files = dir.GetFiles("*.dll");
            foreach (FileInfo file in files)
            {
                // A DLL that fails to load or instantiate is logged and skipped. Extensions
                // already registered from earlier types in that DLL stay in the map.
                try
                {
                    LoadFilter(file.FullName);
                }
                catch (Exception ex)
                {
                    Speed.Log.Error(ex, "Parser.LoadFilters: " + file.FullName);
                }

            }

        }

        private void LoadFilter(string path)
        {
            Assembly assembly = Assembly.LoadFrom(path);
            Type[] types = assembly.GetTypes();
            foreach (Type t in types)
            {
                // The interface is matched by simple name only, so an ISearchFilter from any
                // namespace or assembly passes this test.
                // An abstract class cannot be created, so it is passed over.
                if (t.IsClass & !t.IsAbstract & t.GetInterface("ISearchFilter") != null)
                {
                    object obj = assembly.CreateInstance(t.FullName);
                    ISearchFilter filter = obj as ISearchFilter;
                    // A type whose interface only shares the name yields null here, and the scan
                    // goes on with this assembly's remaining types.
                    if (filter==null) continue;
                    foreach(string ext in filter.Extensions)
                    {
                        string extension=ext.ToLower();
                        // The first claim wins: a later plugin naming the same extension is
                        // ignored, and plugins load in the order GetFiles returns.
                        if(!filters.ContainsKey(extension))
                        {
                            filters.Add(extension,filter);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parse file using ifilter
        /// </summary>
        public string Parse(string filename,out Exception exception)
        {
            exception=null;
            try
            {
               
                // Lookups use the lowercase extension with its dot, so "Report.PDF" gives ".pdf".
                string extension = Path.GetExtension(filename).ToLower();
                // Excluded extensions take priority over every other route and yield null with no
                // exception.
                if (notIndexExtensions.ContainsKey(extension)) return null;
                if (indexExtensions.ContainsKey(extension))
                {
                    // Listed extensions are read whole as text, with no filter involved.
                    return File.ReadAllText(filename);
                }
                if (filters.ContainsKey(extension))
                {
                    // Only plugin failures are reported through the out parameter. Errors from the
                    // plain read or from the IFilter reader below reach the caller.
                    try
                    {
                        return filters[extension].Extract(filename);
                    }
                    catch (Exception ex)
                    {
                        exception = ex;
                        return null;
                    }
                    
                }

                // Used only when no plugin claimed the extension. The reader is disposed once its
                // text has been read.
                using (EPocalipse.IFilter.FilterReader reader = new EPocalipse.IFilter.FilterReader(filename))
                {
                    return reader.ReadToEnd();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        #region COM

        /// <summary>
        /// Minimal IUnknown declaration that gives a type to the outer-object argument of
        /// LoadIFilter.
        /// </summary>
        [ComImport]
        [Guid("00000000-0000-0000-C000-000000000046")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IUnknown
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            IntPtr QueryInterface(ref Guid riid, out IntPtr pVoid);

            [MethodImpl(MethodImplOptions.PreserveSig)]
            IntPtr AddRef();

            [MethodImpl(MethodImplOptions.PreserveSig)]
            IntPtr Release();
        }


        #endregion

    }
}
