using System;

namespace EPocalipse.IFilter
{
	/// <summary>
	/// Used in the grfFlags parameter of the IFilter::Init method. 
	/// http://msdn.microsoft.com/en-us/library/dd904165%28v=VS.85%29.aspx
	/// </summary>
	[Flags]
	internal enum IFILTER_INIT
	{
		/// <summary> No flags are enabled. </summary>
		NONE = 0x0,
		/// <summary> Specifies that paragraphs are to be given unique chunk identifiers. </summary>
		CANON_PARAGRAPHS = 0x00000001,
		/// <summary> Specifies that hard line breaks are to be returned as new paragraphs. </summary>
		HARD_LINE_BREAKS = 0x00000002,
		/// <summary> Specifies that multiple sequential hyphens (0x002D) are to be returned as an em dash (0x2014). </summary>
		CANON_HYPHENS = 0x00000004,
		/// <summary> Specifies that multiple sequential spaces (0x0020) are to be returned as a single space (0x0020). </summary>
		CANON_SPACES = 0x00000008,
		/// <summary> Specifies that properties are to be returned that affect the interpretation of available properties. </summary>
		APPLY_INDEX_ATTRIBUTES = 0x00000010,
		/// <summary> Specifies that crawl properties are to be returned. </summary>
		APPLY_CRAWL_ATTRIBUTES = 0x00000100,
		/// <summary> Specifies that all properties are to be returned. </summary>
		APPLY_OTHER_ATTRIBUTES = 0x00000020,
		/// <summary> Specifies that one has only read access to the original document and is indexing it only. This flag typically would be used by a full-text indexer.</summary>
		INDEXING_ONLY = 0x00000040,
		/// <summary> Specifies that items are to be marked as either having been hit in searching, indicating "hit rendering," and then returned as links. </summary>
		SEARCH_LINKS = 0x00000080,
		/// <summary> Specifies that filter-owned value properties will be proxied in-process (if IFILTER_BIND_USE_IN_PROCESS is supported by the filter) or cloned to the indexing client host's memory (if it is not supported) and held for the client to use until the next call to BindRegion is made. </summary>
		FILTER_OWNED_VALUE_OK = 0x00000200
	}
}
