using System.Runtime.InteropServices;

namespace EPocalipse.IFilter
{
	/// <summary>
	/// Contains information about a returned chunk. 
	/// http://msdn.microsoft.com/en-us/library/dd904181%28VS.85%29.aspx
	/// </summary>
	public struct STAT_CHUNK
	{
		/// <summary> Chunk identifier. This member can be any nonzero value. A filter is not guaranteed to return chunks in any particular order. </summary>
		public int idChunk;
		/// <summary> A CHUNK_BREAKTYPE enumeration that identifies the break that terminated the previous chunk. If this is the first chunk, idChunk should be zero and breakType should be CHUNK_NO_BREAK.</summary>
		[MarshalAs(UnmanagedType.U4)]
		public CHUNK_BREAKTYPE breakType;
		/// <summary> A combination of CHUNKSTATE flags that specify whether the chunk is a full or partial value, and whether the value is text or is a non-text property. </summary>
		[MarshalAs(UnmanagedType.U4)]
		public CHUNKSTATE flags;
		/// <summary> A locale identifier.</summary>
		public int locale;
		/// <summary> A FULLPROPSPEC structure, which specifies the property of the chunk. </summary>
		public FULLPROPSPEC attribute;
		/// <summary> A chunk identifier that the filter uses internally to identify the chunk that is the original source of the data contained in this chunk. The origin may be an earlier chunk or, if the value is less than the contents of idChunk, the origin may be the chunk indicated. If there is no such chunk earlier chunk, idChunkSource is zero.</summary>
		public int idChunkSource;
		/// <summary> The zero-based character position of the text corresponding to this chunk in the source. This field will be zero for the first character in the chunk, for properties, anticipated dependent chunks, and for all chunks with CHUNK_FILTER_OWNED_VALUES. This field contains a meaningful value for all chunks with text.</summary>
		public int cwcStartSource;
		/// <summary> The number of text characters in the source that correspond to the text in the chunk. This field will be zero only for properties and for filter-owned chunks because they do not contain a dependency back to the original value. This field will be nonzero for all chunks with text, even chunks that do not contain any text themselves. The length indicates the number of characters that were used to render the data in the chunk. Punctuation characters and hyphens, for example, might or might not be rendered in the chunk text as they might have been swallowed during processing. Thus, the length of the chunk may differ from the length of the source text that this chunk represents.  For more information about the origin and extent fields, see Calculating the Origin and Extent of a Chunk. </summary>
		public int cwcLenSource;
			
	}
}
