/*
 * Shows an exception's message in a modal error box with an OK button; the private constructor
 * means the class is used only through its static method.
 */
using System;
using System.Windows.Forms;

namespace SaveFileViewer2
{
	public sealed class ErrorMessageBox
	{
		public static void Show( IWin32Window owner, Exception exc )
		{
			MessageBox.Show( owner,
				exc.Message,
				"Error",
				MessageBoxButtons.OK,
				MessageBoxIcon.Error );
		}

		private ErrorMessageBox()
		{
		}
	}
}
