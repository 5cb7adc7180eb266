namespace EPocalipse.IFilter
{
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
}
