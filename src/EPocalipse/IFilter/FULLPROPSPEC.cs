using System;
using System.Runtime.InteropServices;

namespace EPocalipse.IFilter
{
	/// <summary>
	/// Sequential by default, so the field order must match the native layout.
	/// </summary>
	public struct FULLPROPSPEC
	{
		/// <summary> the property set identifier of the property to map. </summary>
		public System.Guid guidPropSet;
		/// <summary> a pointer to a PROPSPEC structure defining the property to map. </summary>
		public PROPSPEC psProperty;
	}
}
