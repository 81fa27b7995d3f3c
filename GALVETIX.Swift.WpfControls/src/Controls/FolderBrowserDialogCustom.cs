/*
 * Wraps a WPFFolderBrowserDialog that can be created with an optional title and shown owned by the
 * window containing a given element. The chosen folder is read back through SelectedPath, which
 * maps to the dialog's FileName.
 */
using GALVETIX.Swift.WpfControls.Helpers;
using System;
using System.Windows;

using WPFFolderBrowser;

namespace GALVETIX.Swift.WpfControls.Controls
{
	public class FolderBrowserDialogCustom : IDisposable
	{
		WPFFolderBrowserDialog dlg;

		public FolderBrowserDialogCustom(string title = null)
		{
			if(title == null)
				dlg = new WPFFolderBrowserDialog();
			else
				dlg = new WPFFolderBrowserDialog(title);
		}

		public bool? ShowDialog(DependencyObject parentControl = null)
		{
			// When no parent window is found, the dialog is shown without an owner.
			Window parentWindow = WpfHelper.GetParentWindow(parentControl);

			if(parentWindow == null)
				return dlg.ShowDialog();
			else
				return dlg.ShowDialog(parentWindow);
		}

		public string SelectedPath
		{
			get
			{
				return dlg != null ? dlg.FileName : string.Empty;
			}
			set
			{
				if(dlg != null)
					dlg.FileName = value;
			}
		}

		public string Title
		{
			get
			{
				return dlg != null ? dlg.Title : string.Empty;
			}
			set
			{
				if(dlg != null)
					dlg.Title = value;
			}
		}

		/// <summary>
		/// Exceptions from disposing the inner dialog are swallowed.
		/// </summary>
		public void Dispose()
		{
			try
			{
				dlg.Dispose();
			}
			catch { }
		}
	}
}
