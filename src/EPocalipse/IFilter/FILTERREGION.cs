namespace EPocalipse.IFilter
{
	/// <summary>
	/// Specifies the origin and extent of any regions within values. 
	/// http://msdn.microsoft.com/en-us/library/dd904172%28v=VS.85%29.aspx 
	/// </summary>
	internal struct FILTERREGION
	{
		/// <summary> Chunk identifier that specifies the chunk in which the value origin occurs. </summary>
		public int idChunk;
		/// <summary>  Character offset of the value within the chunk. </summary>
		public int cwcStart;
		/// <summary> Character length of the value within the chunk. </summary>
		public int cwcExtent;
	}
}
