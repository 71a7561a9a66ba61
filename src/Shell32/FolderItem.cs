using System;
using System.Runtime.InteropServices;

namespace Shell32
{
	/// <summary>
	/// A local COM interface keyed by the Shell FolderItem IID. No member is called; the item is
	/// only handed from Folder.ParseName back to Folder.GetDetailsOf.
	/// </summary>
	[ComImport, TypeIdentifier,
	Guid("FAC32C80-CBE4-11CE-8350-444553540000")]
	public interface FolderItem
	{
	}

}
