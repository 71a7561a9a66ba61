using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Win32;
using System.Globalization;
using System.IO;

namespace WPLControlLib
{
    /// <summary>
    /// Used for the StringConvert property, specifies how strings are stored.
    /// </summary>
    public enum STRINGCONVERT
    {
        NoChange,
        ToLower,
        ToUpper
    }

    /// <summary>
    /// Implements a collection that always holds the most recently used files.
    /// </summary>
    public sealed class RecentFileList : Collection<string>
    {
        /// <summary>
        /// Constructor for the RecentFileList, sets the entry limit to 15
        /// </summary>
        public RecentFileList()
            : base()
        {
            // Fifteen entries is the limit for this constructor and for the one that also takes
            // only a registry path.
            ListLimit = 15;
            StringConvert = STRINGCONVERT.NoChange;
        }

        /// <summary>
        /// Constructor for the RecentFileList, with a specified number for the entry limit.
        /// </summary>
        /// <param name="limit">Max number of entries in this list</param>
        public RecentFileList(int limit)
        {
            // A negative limit is clamped to zero, so every Add then trims the list back to empty
            // at once.
            ListLimit = (limit >= 0 ? limit : 0);
        }

        /// <summary>
        /// Constructor for the RecentFileList, sets the default registry path and reads the recent file list in
        /// from the registry.
        /// </summary>
        /// <param name="regkey">Default registry path</param>
        public RecentFileList(string regkey)
            : this()
        {
            Load(regkey);
        }

        /// <summary>
        /// Constructor for the RecentFileList, sets the default registry path and reads the recent file list in
        /// from the registry. Also sets the max number of entries.
        /// </summary>
        /// <param name="regkey">Default registry path</param>
        /// <param name="limit">Max number of entries in this list</param>
        public RecentFileList(string regkey, int limit)
        {
            // This constructor does not chain to the parameterless one, so StringConvert keeps its
            // enum default (NoChange) and the clamped limit holds.
            ListLimit = (limit >= 0 ? limit : 0);
            Load(regkey);
        }

        /// <summary>
        /// Default registry path
        /// </summary>
        public string RegistryPath { get; private set; }

        /// <summary>
        /// Max number of entries in this list
        /// </summary>
        public int ListLimit { get; private set; }

        /// <summary>
        /// Used in the static mode to reference an object instance.
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// Determines if adding a file name to the list is case sensitive or not, default value (false) means not case sensitive.
        /// </summary>
        public bool CaseSensitive { get; set; }

        /// <summary>
        /// Determines how new entries are added to the list
        /// </summary>
        public STRINGCONVERT StringConvert { get; set; }

        /// <summary>
        /// Loads the recent file list in from the registry, using the last loaded registry path. If there is no last loaded registry
        /// path this function returns -1.
        /// </summary>
        /// <returns></returns>
        public int Load()
        {
            // Returns -1 only when no path has been loaded or stored yet; otherwise it returns the
            // entry count, which may be zero.
            if (string.IsNullOrEmpty(this.RegistryPath)) return -1;
            else return Load(RegistryPath);
        }

        /// <summary>
        /// Loads the recent file list in from the registry.
        /// </summary>
        /// <param name="regKey">Default registry path</param>
        /// <returns>Number of entries in this list</returns>
        public int Load(string regKey)
        {
            return Load(regKey, true);
        }

        /// <summary>
        /// Loads the recent file list in from the registry.
        /// </summary>
        /// <param name="regKey">Default registry path</param>
        /// <param name="makeRegistryKeyDefault">Is true if we want to set the new registry path as default</param>
        /// <returns>Number of entries in this list</returns>
        public int Load(string regKey, bool makeRegistryKeyDefault)
        {
            //first remove all old entries
            this.Clear();
            //should we update the RegistryPath?
            if (makeRegistryKeyDefault) this.RegistryPath = regKey;

            //try to open the subkey with the recent file list and store all name value pairs in the RecentFileList
            try
            {
                // Opened read-only under HKEY_CURRENT_USER; a missing subkey gives null and leaves
                // the list empty rather than failing.
                RegistryKey key = Registry.CurrentUser.OpenSubKey(regKey + "\\RecentFileNames", false);

                if (key != null)
                {
                    string name;
                    // GetValueNames gives no set order, so the names are sorted to read the
                    // entries in the order Store wrote them ("filename00" first).
                    foreach (string valueName in key.GetValueNames().OrderBy(n => n.Length).ThenBy(n => n, System.StringComparer.Ordinal))
                    {
                        // A value that is not a string makes this cast throw, and the catch below
                        // then ends the load with whatever entries were read so far.
                        name = (string)key.GetValue(valueName, "", RegistryValueOptions.None);

                        // The same conversion as in Add is applied here, so entries loaded from
                        // the registry compare the same way as entries added later.
                        switch (this.StringConvert)
                        {
                            case STRINGCONVERT.ToLower:
                                {
                                    name = name.ToLower();
                                    break;
                                }
                            case STRINGCONVERT.ToUpper:
                                {
                                    name = name.ToUpper();
                                    break;
                                }
                        }

                        base.Add(name);
                        // The loop stops once the limit is reached; with a limit of zero the first
                        // entry gets past this check and is removed by the trim below.
                        if (this.Count == this.ListLimit) break;
                    }

                    while (this.Count > this.ListLimit) RemoveAt(this.ListLimit);
                    key.Close();
                }
            }
            catch
            {
                //reading from the registry didn't work, just continue, shouldn't be a real problem
            }

			//return the number of entries found
            return this.Count;
        }

		/// <summary>
		/// Stores the recent file name list to the specified registry key.
		/// </summary>
		/// <param name="regKey">Path to the registry key</param>
		public void Store(string regKey)
		{
			//remember the last registry key
			this.RegistryPath = regKey;

			// Any registry failure is swallowed, so a failed store leaves the old values, a
			// partial set, or nothing, with no signal to the caller.
			try
			{
                //first remove any old registry key and all values
                Registry.CurrentUser.DeleteSubKey(regKey + "\\RecentFileNames", false);

				// retrieve the registry key where all recent filenames are stored
				RegistryKey key = Registry.CurrentUser.CreateSubKey(this.RegistryPath + "\\RecentFileNames", RegistryKeyPermissionCheck.ReadWriteSubTree);

                //just to be sure, remove all old values
                foreach (string valueName in key.GetValueNames()) key.DeleteValue(valueName);

                //store all entries in the registry
                int index = 0;

				// Values are written in list order, so index 00 is the most recent entry and the
				// order survives a later Load.
				foreach (string s in this.Items)
				{
                    NumberFormatInfo format = new NumberFormatInfo();
					// D2 pads to two digits, e.g. index 3 gives "filename03" and index 12 gives
					// "filename12"; an index of 100 or more produces three digits.
					key.SetValue("filename" + index.ToString("D2", format), s);
					++index;
				}
				key.Close();
			}
			catch
			{
				// Saving to registry failed, not an important problem, just continue on.
			}
		}
        
        /// <summary>
		/// Stores the recent file name list to the last used registry key
		/// </summary>
		public void Store()
		{
			// With no path set yet this writes beneath HKEY_CURRENT_USER using only the
			// "\RecentFileNames" suffix.
			Store(this.RegistryPath);
		}

        /// <summary>
        /// Adds a name to the top of the list
        /// </summary>
        /// <param name="name">Filename to add to the list</param>
        public void Add(string name)
        {
            // convert the name as the stored entries are converted
            switch (this.StringConvert)
            {
                case STRINGCONVERT.ToLower:
                    {
                        name = name.ToLower();
                        break;
                    }
                case STRINGCONVERT.ToUpper:
                    {
                        name = name.ToUpper();
                        break;
                    }
            }

            // then remove the name, if it is already part of the list
            Remove(name);

            // Index 0 is the most recent entry; the loop below trims the oldest entries from the
            // end.
            this.Insert(0, name);

            while (this.Count > this.ListLimit) RemoveAt(this.ListLimit);
        }

        /// <summary>
        /// Removes a name from the list
        /// </summary>
        /// <param name="name"></param>
        public void Remove(string name)
        {
            foreach (string s in this)
            {
                // The third argument is ignoreCase, so the default CaseSensitive of false matches
                // names regardless of case, using the current culture.
                if (String.Compare(s, name, !this.CaseSensitive) == 0)
                {
                    base.Remove(s);
                    // Only the first match is removed, and the loop exits right after, because
                    // changing the collection would break further enumeration.
                    break;
                }
            }
        }

        /// <summary>
        /// Returns an array of strings 
        /// </summary>
        /// <returns>a simple string of array holding the filenames in this</returns>
        public string[] Get()
        {
            string[] list = new string[Count];

            int i = 0;
            // Items are copied in order into a new array, so later changes to the list do not
            // affect the array returned.
            foreach (string s in this.Items) list[i++] = s;
            return list;
        }

    }
}
