/*
 * Wraps the shell's icon-picker dialog as a WinForms CommonDialog: callers set Filename and
 * IconIndex, call ShowDialog, and read both properties back after a confirmed choice.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace BrateTro.WinLaunch.Dialogs
{
	public class IconPickerDialog : CommonDialog
	{
		[DllImport("shell32.dll", CharSet = CharSet.Auto, SetLastError = true, EntryPoint = "#62")]
		static extern bool SHPickIconDialog(IntPtr hWnd, StringBuilder pszFilename, int cchFilenameMax, ref int pnIconIndex);

		private string _Filename;
		[DefaultValue(null)]
		public string Filename
		{
			get
			{
				return _Filename;
			}
			set
			{
				_Filename = value;
			}
		}

		private int _IconIndex;
		[DefaultValue(0)]
		public int IconIndex
		{
			get
			{
				return _IconIndex;
			}
			set
			{
				_IconIndex = value;
			}
		}

		private const int MaxPath = 260;

		protected override bool RunDialog(IntPtr hwndOwner)
		{
			// The capacity matches the buffer length passed to the native call, which writes the
			// chosen path back into this same builder.
			StringBuilder filename = new StringBuilder(_Filename, MaxPath);
			// The index goes in too, so the dialog opens on the icon IconIndex names.
			int iconIndex = _IconIndex;
			bool result = SHPickIconDialog(hwndOwner, filename, MaxPath, ref iconIndex);
			if (result)
			{
				// Expanded so that a returned path containing environment-variable references such
				// as %SystemRoot% is stored as a plain path.
				_Filename = Environment.ExpandEnvironmentVariables(filename.ToString());
				_IconIndex = iconIndex;
			}
			// On cancel, both properties keep their previous values, and CommonDialog reports
			// false as DialogResult.Cancel.
			return result;
		}

		public override void Reset()
		{
			_Filename = null;
			_IconIndex = 0;
		}
	}
}
