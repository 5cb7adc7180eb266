namespace EPocalipse.IFilter
{
	/// <summary>
	/// Used within the STAT_CHUNK structure to note whether a chunk contains text or a value.
	/// http://msdn.microsoft.com/en-us/library/dd904179%28VS.85%29.aspx
	/// </summary>
	public enum CHUNKSTATE
	{
		/// <summary> Text that is part of the document. </summary>
		CHUNK_TEXT = 0x1,
		/// <summary> A property that is part of the document. </summary>
		CHUNK_VALUE = 0x2,
		/// <summary> Reserved. </summary>
		CHUNK_FILTER_OWNED_VALUE = 0x4
	}
}
