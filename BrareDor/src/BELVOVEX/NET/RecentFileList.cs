#region Using directives

using System;
using System.IO;

using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

#endregion

namespace BELVOVEX.NET
{
	/// <summary>
	/// This class enables the application to save a list of recently opened files.  Common
	/// functions have all been implemented.  Use this function as follows:
	/// 
	/// In application startup, create a new instance of this class using the default 
	/// constructor.  At this point, you can configure the behavior of the class, e.g. 
	/// seting the registry key to store the file list to, etc.  The default values 
	/// are available in the constructor for reference.
	/// Once, configured, call LoadList to load the list of recently opened files.
	///
	/// At any point of time, whenever you wish the list to be updated, call UpdateMenu.
	/// Pass in your root menu item that contains the list of recently opened file menu 
	/// items.  The specific files menu items will be created right below this node.  All
	/// previous file menu items will be removed.
	/// 
	/// In application closing, call SaveList.
	///
	/// whenever a new file is opened, make sure a call to AddFile is made.
	/// </summary>
	public class RecentFileList
	{
		#region Protected Instance Fields

		protected string strRootKey;
		protected string strSubKey;
		protected string strFileEntry;
		protected string strNoItems;
		protected StringCollection fileNames;
		protected int maxItems;

		#endregion

		#region Constructors

		protected string GetRegKeyString()
		{
			// This avoids a doubled separator. For example, a root of Software\App gives
			// Software\App\Recent File List, and Software\App\ gives the same result.
			if (strRootKey.EndsWith("\\") || strRootKey.EndsWith("/"))
				return strRootKey + strSubKey;
			else
				return strRootKey + @"\" + strSubKey;
		}

		/// <summary>
		/// Default Constructor.  
		/// </summary>
		public RecentFileList()
		{
			strRootKey = "";         // The parent registry key of which a sub key to save the list to (required)
			strSubKey = @"Recent File List";     // The registry key to save the information to (required)
			strFileEntry = "File";   // Registry value name of each file entry (optional, will use File if not specified)
			strNoItems = "No Recent Files";  // The string to display when the no recent file items exist (optional)
			fileNames = new StringCollection();
			maxItems = 8;           // the default number of recent file items to display. (optional)          
		}

		#endregion

		#region Public Instance Properties

		/// <summary>
		/// REQUIRED.  Sets the registry key
		/// </summary>
		public string RootRegKey
		{
			get { return strRootKey; }
			set { strRootKey = value; }
		}

		/// <summary>
		/// REQUIRED.  Sets/Returns the registry key, the same as RootRegKey.
		/// </summary>
		public string RegPath
		{
			get { return strRootKey; }
			set { strRootKey = value; }
		}

		/// <summary>
		/// Optional.  Sets/Returns the registry sub key
		/// </summary>
		public string SubRegKey
		{
			get { return strSubKey; }
			set { strSubKey = value; }
		}

		/// <summary>
		/// Optional.  Sets/Returns the name of the value under which file entries are saved.  
		/// This value will be enumerated with appended array indexes e.g. File 0, File 1.
		/// </summary>
		public string FileEntry
		{
			get { return strFileEntry; }
			set { strFileEntry = value; }
		}

		/// <summary>
		/// Optional. Sets/Returns the menu text when the list is empty.
		/// </summary>
		public string NoItems
		{
			get { return strNoItems; }
			set { strNoItems = value; }
		}

		/// <summary>
		/// Optional.  Sets/Returns the Maximum number of items to display.  If all items 
		/// are removed, the menu will display the text specified in NoItems.  
		/// If the list is updated beyond this limit, the least recently used file is automatically removed.
		/// If this number is decreased, the least recently used files beyond the new limit
		/// are removed immediately.  No maximum limit is enforced.
		/// </summary>
		public int MaxItems
		{
			get { return maxItems; }
			set
			{ 
				maxItems = value; 
				// Shrinking applies at once. With 8 entries and a new value of 5, indexes 7, 6 and
				// 5 are removed.
				if (fileNames.Count > maxItems)
				{
					do
					{
						fileNames.RemoveAt(fileNames.Count-1);
					}while(fileNames.Count > maxItems);
				}
			}
		}

		#endregion

		#region Public Instance Methods

		/// <summary>
		/// Add a new file to the list.  
		/// Automatically removes the new item if it already exists,
		/// and adds at the top of the list.  If MaxItems count is reached,
		/// the bottom most file is automatically removed.
		/// </summary>
		/// <param name="fileName">A path to the file</param>
		public void AddFile(string fileName)
		{
			// Removing before inserting keeps the file listed once and at index 0. Inserting first
			// would let this call remove the new entry as well.
			RemoveFile(fileName);
			fileNames.Insert(0,fileName);
			// Trimming from the end drops the least recent entries. With maxItems 8 and a ninth
			// file added, the entry at index 8 goes.
			if (fileNames.Count > maxItems)
			{
				do
				{
					fileNames.RemoveAt(fileNames.Count-1);
				}while(fileNames.Count > maxItems);
			}
		}

		/// <summary>
		/// Remove the specified file from the list if exists.
		/// </summary>
		/// <param name="fileName"></param>
		public void RemoveFile(string fileName)
		{
			int i;
			i = fileNames.IndexOf(fileName);
			if (i>=0)
			{
				do
				{
					fileNames.RemoveAt(i);
					// IndexOf finds only the first match, so the search repeats until no copy is
					// left. Matching is exact, so paths that differ only in case stay as separate
					// entries.
					i = fileNames.IndexOf(fileName);
				} while (i>=0);
			}
		}

		/// <summary>
		/// Returns the file name at the specified index.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public string GetFile(int index)
		{
			// An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
			return fileNames[index];
		}

		/// <summary>
		/// Loads the list from the current user's registry key; without a saved list it stays empty.
		/// </summary>
		public void LoadList()
		{
			fileNames.Clear();
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(GetRegKeyString()))
			{
				if (key == null)
					return;
				for (int i = 0; i < maxItems; i++)
				{
					string fileName = key.GetValue(strFileEntry + " " + i) as string;
					if (fileName == null)
						break;
					fileNames.Add(fileName);
				}
			}
		}

		/// <summary>
		/// Saves the list as "File 0".."File n" values under the current user's registry key.
		/// </summary>
		public void SaveList()
		{
			// The key is written afresh, so entries of a longer earlier list do not come back.
			Registry.CurrentUser.DeleteSubKeyTree(GetRegKeyString(), false);
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(GetRegKeyString()))
			{
				for (int i = 0; i < fileNames.Count; i++)
					key.SetValue(strFileEntry + " " + i, fileNames[i]);
			}
		}

		/// <summary>
		/// Enables the recent files item only while the list holds files.
		/// </summary>
		public void InitMenu(ToolStripMenuItem rootMenuItem)
		{
			rootMenuItem.Enabled = fileNames.Count > 0;
		}

		/// <summary>
		/// Updates the ToolStrip menu item specified with the recently opened files, as the MenuItem
		/// overload does.
		/// </summary>
		public void UpdateMenu(ToolStripMenuItem rootMenuItem, EventHandler e)
		{
			rootMenuItem.DropDownItems.Clear();
			if (fileNames.Count == 0)
			{
				rootMenuItem.DropDownItems.Add(strNoItems).Enabled = false;
				rootMenuItem.Enabled = false;
			}
			else
			{
				rootMenuItem.Enabled = true;
				for (int i = 0; i < fileNames.Count; i++)
					rootMenuItem.DropDownItems.Add(fileNames[i], null, e);
			}
		}

		/// <summary>
		/// Updates the Menu specified with the recently opened files.
		/// </summary>
		/// <param name="rootMenuItem">The root of the menu items.  Existing
		/// child menu items of this root element are REMOVED, and file items
		/// are created with the click events attached.</param>
		/// <param name="e">The event handler that is called 
		/// whenever any of the recent file menu items are clicked.</param>
		public void UpdateMenu(MenuItem rootMenuItem, EventHandler e)
		{
			// Old child items are cleared first so that repeated calls do not pile up entries.
			rootMenuItem.MenuItems.Clear();			
			if (fileNames.Count == 0) 
			{
				// Both the placeholder and the root are disabled, so nothing can be clicked while
				// the list is empty.
				rootMenuItem.MenuItems.Add(strNoItems).Enabled=false;
				rootMenuItem.Enabled=false;
			}
			else
			{
				// The root is enabled again because an earlier call with an empty list may have
				// disabled it.
				rootMenuItem.Enabled=true;
				for (int i=0; i < fileNames.Count; i++)
				{
					// Every item shares one handler and shows the full path. Items keep list
					// order, so a child's position matches the index accepted by GetFile.
					rootMenuItem.MenuItems.Add(fileNames[i]).Click +=e;
				}
			}
		}

		#endregion
	}
}
