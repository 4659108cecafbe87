// Stand-in for Matrox.PowerDesk.Win32Wrapper's folder picker (a Win32 API wrapper; Windows is not
// here): the framework's FolderBrowserDialog.
using System;
using System.Windows.Forms;

namespace Matrox.PowerDesk.Win32Wrapper
{
	public class BrowseForFolder
	{
		[Flags]
		public enum BrowseFlags
		{
			BIF_RETURNONLYFSDIRS = 0x1,
			BIF_NEWDIALOGSTYLE = 0x40,
			BIF_NONEWFOLDERBUTTON = 0x200
		}

		private string mDirectoryPath = string.Empty;
		private BrowseFlags mFlags;

		/// <summary>The folder the dialog starts at; the chosen folder after OK.</summary>
		public string DirectoryPath
		{
			get
			{
				return mDirectoryPath;
			}
			set
			{
				mDirectoryPath = value;
			}
		}

		public BrowseFlags Flags
		{
			get
			{
				return mFlags;
			}
			set
			{
				mFlags = value;
			}
		}

		public DialogResult ShowDialog()
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.SelectedPath = mDirectoryPath;
				dialog.ShowNewFolderButton = (mFlags & BrowseFlags.BIF_NONEWFOLDERBUTTON) == 0;
				DialogResult result = dialog.ShowDialog();
				if (result == DialogResult.OK)
					mDirectoryPath = dialog.SelectedPath;
				return result;
			}
		}
	}
}
