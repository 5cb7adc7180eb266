using System;

namespace EPocalipse.IFilter
{
	/// <summary>
	/// Reserved for future use. 
	/// http://msdn.microsoft.com/en-us/library/dd904163%28v=VS.85%29.aspx
	/// </summary>
	[Flags]
	internal enum IFILTER_FLAGS
	{
		/// <summary> Provide access to properties in the document or application that the IFilter is filtering. </summary>
		IFILTER_FLAGS_OLE_PROPERTIES = 0x00000001
	}
}
