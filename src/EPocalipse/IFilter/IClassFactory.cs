/*
 * COM class-factory interface, imported under its standard GUID, for creating objects through
 * CreateInstance and keeping the server loaded through LockServer.
 */
using System;
using System.Runtime.InteropServices;

namespace EPocalipse.IFilter
{
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("00000001-0000-0000-C000-000000000046"), ComVisible(false)]
	internal interface IClassFactory
	{
		void CreateInstance([MarshalAs(UnmanagedType.Interface)] object pUnkOuter, ref Guid refiid, [MarshalAs(UnmanagedType.Interface)] out object ppunk);
		void LockServer(bool fLock);
	}
}
