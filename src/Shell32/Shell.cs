using System;
using System.Runtime.InteropServices;

namespace Shell32
{
	/// <summary>
	/// A local COM interface keyed by the Shell dispatch IID (IShellDispatch6); only NameSpace is
	/// called, and its DispId must match the shell's dispatch table for the call to bind.
	/// </summary>
	[ComImport, TypeIdentifier,
	Guid("286E6F1B-7113-4355-9562-96B7E9D64C04")]
	public interface Shell
	{
		/// <summary>
		/// vDir is marshalled as a VARIANT, so the folder path is passed as an object.
		/// </summary>
		[DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Folder NameSpace([In, MarshalAs(UnmanagedType.Struct)] object vDir);
	}

}
