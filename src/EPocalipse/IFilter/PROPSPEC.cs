using System;
using System.Runtime.InteropServices;

namespace EPocalipse.IFilter
{
	/// <summary>
	/// propid and lpwstr overlap at offset 4 as a union. Read only the member that ulKind selects.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct PROPSPEC
	{
			/// <summary>PRSPEC_LPWSTR or PRSPEC_PROPID</summary>
			[FieldOffset(0)]
			public int ulKind;
			/// <summary>Valid if ulKind == PRSPEC_PROPID</summary>
			[FieldOffset(4)]
			public int propid;
			/// <summary>Valid if ulKind == PRSPEC_LPWSTR (ANSI case)</summary>
			[FieldOffset(4)]
			public IntPtr lpwstr;
	}
}
