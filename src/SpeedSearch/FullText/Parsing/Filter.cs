using System;
using System.Text;
using System.Runtime.InteropServices;

namespace SpeedSearch.FullText.Parsing
{
	#region Enums

	/// <summary>
	/// Used in the grfFlags parameter of the IFilter::Init method. 
	/// http://msdn.microsoft.com/en-us/library/dd904163%28v=VS.85%29.aspx
	/// </summary>
	[Flags]
	public enum IFILTER_INIT : uint
	{
		/// <summary> No flags are enabled. </summary>
		NONE = 0,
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

	/// <summary>
	/// Used within the STAT_CHUNK structure to note whether a chunk contains text or a value.
	/// http://msdn.microsoft.com/en-us/library/dd904179%28VS.85%29.aspx
	/// </summary>
	[Flags()]
	public enum CHUNKSTATE
	{
		/// <summary> Text that is part of the document. </summary>
		CHUNK_TEXT = 0x1,
		/// <summary> A property that is part of the document. </summary>
		CHUNK_VALUE = 0x2,
		/// <summary> Reserved. </summary>
		CHUNK_FILTER_OWNED_VALUE = 0x4
	}

	/// <summary>
	/// Used within the STAT_CHUNK structure to note the type of break that ended a chunk. 
	/// http://msdn.microsoft.com/en-us/library/dd904178%28VS.85%29.aspx
	/// </summary>
	public enum CHUNK_BREAKTYPE
	{
		/// <summary> The chunk has no break. </summary>
		CHUNK_NO_BREAK = 0,
		/// <summary> Chunk ended because a full word occurs in the source document. </summary>
		CHUNK_EOW = 1,
		/// <summary> Chunk ended because a sentence break, such as the end of a paragraph, occurs in the document. </summary>
		CHUNK_EOS = 2,
		/// <summary> Chunk ended because a paragraph break occurs in the document. </summary>
		CHUNK_EOP = 3,
		/// <summary> Chunk ended because a chapter break occurs in the document. </summary>
		CHUNK_EOC = 4
	}

	#endregion

	#region Structures

	/// <summary>
	/// Specifies the origin and extent of any regions within values. 
	/// http://msdn.microsoft.com/en-us/library/dd904172%28v=VS.85%29.aspx 
	/// </summary>
	public struct FILTERREGION
	{
		/// <summary> Chunk identifier that specifies the chunk in which the value origin occurs. </summary>
		public uint idChunk;
		/// <summary>  Character offset of the value within the chunk. </summary>
		public uint cwcStart;
		/// <summary> Character length of the value within the chunk. </summary>
		public uint cwcExtent;
	}

	/// <summary>
	/// Contains information about a returned chunk. 
	/// http://msdn.microsoft.com/en-us/library/dd904181%28VS.85%29.aspx
	/// </summary>
	public struct STAT_CHUNK
	{
		/// <summary> Chunk identifier. This member can be any nonzero value. A filter is not guaranteed to return chunks in any particular order. </summary>
		public uint idChunk;
		/// <summary> A CHUNK_BREAKTYPE enumeration that identifies the break that terminated the previous chunk. If this is the first chunk, idChunk should be zero and breakType should be CHUNK_NO_BREAK.</summary>
		[MarshalAs(UnmanagedType.U4)]
		public CHUNK_BREAKTYPE breakType;
		/// <summary> A combination of CHUNKSTATE flags that specify whether the chunk is a full or partial value, and whether the value is text or is a non-text property. </summary>
		[MarshalAs(UnmanagedType.U4)]
		public CHUNKSTATE flags;
		/// <summary> A locale identifier.</summary>
		public uint locale;
		/// <summary> A FULLPROPSPEC structure, which specifies the property of the chunk. </summary>
		[MarshalAs(UnmanagedType.Struct)]
		public FULLPROPSPEC attribute;
		/// <summary> A chunk identifier that the filter uses internally to identify the chunk that is the original source of the data contained in this chunk. The origin may be an earlier chunk or, if the value is less than the contents of idChunk, the origin may be the chunk indicated. If there is no such chunk earlier chunk, idChunkSource is zero.</summary>
		public uint idChunkSource;
		/// <summary> The zero-based character position of the text corresponding to this chunk in the source. This field will be zero for the first character in the chunk, for properties, anticipated dependent chunks, and for all chunks with CHUNK_FILTER_OWNED_VALUES. This field contains a meaningful value for all chunks with text.</summary>
		public uint cwcStartSource;
		/// <summary> The number of text characters in the source that correspond to the text in the chunk. This field will be zero only for properties and for filter-owned chunks because they do not contain a dependency back to the original value. This field will be nonzero for all chunks with text, even chunks that do not contain any text themselves. The length indicates the number of characters that were used to render the data in the chunk. Punctuation characters and hyphens, for example, might or might not be rendered in the chunk text as they might have been swallowed during processing. Thus, the length of the chunk may differ from the length of the source text that this chunk represents.  For more information about the origin and extent fields, see Calculating the Origin and Extent of a Chunk. </summary>
		public uint cwcLenSource;
			
	}



	/// <summary>
	/// propid and lpwstr overlap at offset 4 as a union. Read only the member that ulKind selects.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct PROPSPEC
	{
			/// <summary>PRSPEC_LPWSTR or PRSPEC_PROPID</summary>
			[FieldOffset(0)]
			public uint ulKind;
			/// <summary>Valid if ulKind == PRSPEC_PROPID</summary>
			[FieldOffset(4)]
			public uint propid;
			/// <summary>Valid if ulKind == PRSPEC_LPWSTR (ANSI case)</summary>
			[FieldOffset(4)]
			public IntPtr lpwstr;
	}

	/// <summary>
	/// Embeds PROPSPEC by value, so its size and layout follow that struct.
	/// </summary>
	public struct FULLPROPSPEC
	{
		/// <summary> the property set identifier of the property to map. </summary>
		public System.Guid guidPropSet;
		/// <summary> a pointer to a PROPSPEC structure defining the property to map. </summary>
		public PROPSPEC psProperty;
	}
	#endregion

	#region Native IFilter interface definition

	/// <summary>
	/// IFilter interface for use with the EPocalipse.IFilter class.
	/// Implements the IFilter interface as described in http://msdn.microsoft.com/en-us/library/dd890507%28VS.85%29.aspx
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("89BCB740-6119-101A-BCB7-00DD010655AF")]
	public interface IFilter
	{
        /// <returns>http://msdn.microsoft.com/en-us/library/dd904163%28v=VS.85%29.aspx</returns>
        [PreserveSig]
		int Init([In,MarshalAs(UnmanagedType.U4)] IFILTER_INIT grfFlags, [In] uint cAttributes, [In, MarshalAs(UnmanagedType.LPArray,SizeParamIndex=1)] FULLPROPSPEC[]  aAttributes, [In, Out] ref uint pdwFlags);

        /// <returns>http://msdn.microsoft.com/en-us/library/dd904176</returns>
        [PreserveSig]
		int GetChunk(out STAT_CHUNK pStat);

        /// <returns>http://msdn.microsoft.com/en-us/library/dd904169%28v=VS.85%29.aspx</returns>
        [PreserveSig]
		int GetText([In, Out] ref uint pcwcBuffer, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder buffer);

        /// <returns>http://msdn.microsoft.com/en-us/library/dd904167%28v=VS.85%29.aspx</returns>
		void GetValue([In, Out] ref UIntPtr ppPropValue);

        /// <returns>http://msdn.microsoft.com/en-us/library/dd904162%28v=VS.85%29.aspx</returns>
		void BindRegion([In, Out, MarshalAs(UnmanagedType.Struct)] FILTERREGION origPos, [In] ref Guid riid, [In, Out] ref UIntPtr ppunk);
	}
	#endregion
}
