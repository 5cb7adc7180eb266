using System;
using System.Runtime.InteropServices;

namespace EPocalipse.IFilter
{
	/// <summary>
	/// IFilter interface for use with the EPocalipse.IFilter class.
	/// Implements the IFilter interface as described in http://msdn.microsoft.com/en-us/library/dd890507%28VS.85%29.aspx
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("89BCB740-6119-101A-BCB7-00DD010655AF")]
	internal interface IFilter
	{
		/// <summary> http://msdn.microsoft.com/en-us/library/dd904163%28v=VS.85%29.aspx </summary>
		[ PreserveSig ]
		IFilterReturnCode Init([In] IFILTER_INIT grfFlags, [In] int cAttributes, [In] IntPtr aAttributes, [Out] out IFILTER_FLAGS pdwFlags);
		/// <summary> http://msdn.microsoft.com/en-us/library/dd904176 </summary>
		[ PreserveSig ]
		IFilterReturnCode GetChunk(out STAT_CHUNK pStat);
		/// <summary> http://msdn.microsoft.com/en-us/library/dd904169%28v=VS.85%29.aspx </summary>
		[ PreserveSig ]
		IFilterReturnCode GetText([In, Out] ref uint pcwcBuffer, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]char[] awcBuffer);
		/// <summary> http://msdn.microsoft.com/en-us/library/dd904167%28v=VS.85%29.aspx </summary>
		[ PreserveSig ]
		int GetValue([In, Out] ref IntPtr PropVal);
		/// <summary> http://msdn.microsoft.com/en-us/library/dd904162%28v=VS.85%29.aspx </summary>
		[ PreserveSig ]
		int BindRegion([In] ref FILTERREGION origPos, [In] ref Guid riid, [In, Out] ref object ppunk);
	}
}
