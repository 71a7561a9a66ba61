/*
 * Declares the COM shell folder calls MP3File.Load uses: resolving a file name to an item, then
 * reading detail columns as text.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Shell32
{
	[ComImport, TypeIdentifier,
	Guid("BBCBDE60-C3FF-11CE-8350-444553540000")]
	[DefaultMember("Title")]
	public interface Folder
	{
		[DispId(1610743813)]
		[return: MarshalAs(UnmanagedType.Interface)]
		FolderItem ParseName([In, MarshalAs(UnmanagedType.BStr)] string bName);

		/// <summary>
		/// Load picks iColumn by Windows major version; an empty result leaves TrackNumber
		/// unchanged.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1610743817)]
		string GetDetailsOf([In, MarshalAs(UnmanagedType.Struct)] object vItem, [In] int iColumn);
	}

}
