using System;
using System.Runtime.InteropServices;
using System.Text;

namespace QBConversionTool
{
	internal static class NativeMethods
	{
		//finds a special folder, such as the common documents folder
		[DllImport("shell32.dll")]
		internal static extern int SHGetFolderPathA(IntPtr hwndOwner, int nFolder, IntPtr hToken, uint dwFlags, StringBuilder pszPath);
	}
}
