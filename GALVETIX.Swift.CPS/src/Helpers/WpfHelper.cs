using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.CPS.Controls;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace GALVETIX.Swift.CPS.Helpers
{
	/// <summary>
	/// This class contains the WPF helpers.
	/// </summary>
	public static class WpfHelper
	{
		#region Private fields

		/// <summary>
		/// Defines whether the task of the last modal window activating is in progress
		/// </summary>
		private static bool m_isActivatedInProcess;

		#endregion

		/// <summary>
		/// Returns the parent window of the current window or null if error.
		/// </summary>
		/// <param name="currentDepObject">Current window.</param>
		/// <returns>Parent window.</returns>
		public static Window GetParentWindow(DependencyObject currentDepObject)
		{
			return getParentWindow(currentDepObject) as Window;
		}

		/// <summary>
		/// Gets the parent window, starting from the parameter.
		/// </summary>
		/// <param name="parent">The current dependency object.</param>
		/// <returns>Returns the parent object or null.</returns>
		private static DependencyObject getParentWindow(DependencyObject parent)
		{
			// Any exception during the walk is swallowed, so callers only ever get a Window or
			// null.
			try
			{
				if (parent == null)
				{
					return null;
				}

				var window = parent as Window;
				if (window != null)
				{
					return window;
				}

				// Climbs the visual tree only; an element with no visual parent ends the walk with
				// null.
				return getParentWindow(VisualTreeHelper.GetParent(parent));
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Shows child window in modal mode for specified parent window.
		/// </summary>
		/// <param name="dlg">Child window.</param>
		/// <param name="currentObject">Parent window.</param>
		public static bool? ShowDialogCenterParent(Window dlg, DependencyObject currentObject)
		{
			var parentWindow = GetParentWindow(currentObject);

			// With no owner window found, the dialog gets no Owner and is centred on the screen.
			if (currentObject == null ||
				parentWindow == null)
			{
				dlg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			}
			else
			{
				// Owner must be set before showing, because CenterOwner positions against it; it
				// also keeps the dialog above the owner.
				dlg.Owner = parentWindow;
				dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
			}

			// Blocks until the dialog closes and returns its DialogResult.
			return dlg.ShowDialog();
		}

		/// <summary>
		/// Shows child window in normal mode for specified parent window.
		/// </summary>
		/// <param name="dlg">Child window.</param>
		/// <param name="currentObject">Parent window.</param>
		public static void ShowCenterParent(Window dlg, DependencyObject currentObject)
		{
			// Queued on the application dispatcher, so this method returns before the window opens
			// and the window appears after the current handler finishes.
			Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
			{
				openWindowCenterParent(dlg, currentObject);
			}));
		}

		/// <summary>
		/// Shows child window in normal mode for specified parent window.
		/// </summary>
		/// <param name="dlg">Child window.</param>
		/// <param name="currentObject">Parent window.</param>
		private static void openWindowCenterParent(Window dlg, DependencyObject currentObject)
		{
			var parentWindow = GetParentWindow(currentObject);

			if (currentObject == null ||
				parentWindow == null)
			{
				dlg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			}
			else
			{
				dlg.Owner = parentWindow;
				dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
			}

			dlg.Show();
		}

		#region Last modal window activation method

		/// <summary>
		/// Activates the last modal window.
		/// </summary>
		public static void ActivateLastModalWindow()
		{
		    // Plain static flag, so this guard only stops re-entrant calls on the same thread
		    // while an activation is running.
		    if (m_isActivatedInProcess)
		        return;

		    try
		    {
		        m_isActivatedInProcess = true;

		        var modals = new List<Window>();

		        //Build a window list
		        foreach (Window win in Application.Current.Windows)
		        {
		            // Only windows that are open, hidden from the taskbar, have a recorded start
		            // date and are flagged modal are candidates.
		            if (win.IsClosed() || win.ShowInTaskbar || win.GetStartDate() == DateTime.MinValue ||
		                !win.GetIsModalWindow())
		                continue;

		            modals.Add(win);
		        }

		        //Sort modal win in opened order
		        var modalsSorted = new List<Window>();
		        // Selection sort by start date: each pass moves the earliest-opened window out, so
		        // the last entry is the newest. Windows opened at 10:00, 10:05 and 10:02 end up as
		        // 10:00, 10:02, 10:05.
		        while (modals.Count > 0)
		        {
		            if (modals.Count == 1)
		            {
		                modalsSorted.Add(modals[0]);
		                modals.Clear();
		            }
		            else if (modals.Count > 1)
		            {
		                var minDate = DateTime.MaxValue;
		                Window minWin = null;
		                var index = -1;

		                for (var i = 0; i < modals.Count; i++)
		                {
		                    var win = modals[i];
		                    // Strict comparison keeps the first of several windows with the same
		                    // start date.
		                    if (win.GetStartDate() >= minDate)
		                        continue;

		                    minDate = win.GetStartDate();
		                    index = i;
		                    minWin = win;
		                }

		                if (minWin != null)
		                {
		                    modalsSorted.Add(minWin);
		                    modals.RemoveAt(index);
		                }
		            }
		            else
		            {
		                break;
		            }
		        }

		        modals.Clear();
		        modals.AddRange(modalsSorted);

                modalsSorted.Clear();
                modalsSorted = null;

		        //Active the last modal win
		        var winCount = modals.Count;
		        // An empty list means no modal window is open, and nothing is activated.
		        if (winCount > 0)
		            modals[winCount - 1].Activate();
		    }
		    finally
		    {
		        // Reset in finally so an exception from Activate does not block every later call.
		        m_isActivatedInProcess = false;
		    }
		}

		#endregion

		#region FindObjectsDown methods

		/// <summary>
		/// Returns the array of the child type.
		/// </summary>
		/// <param name="startObject"></param>
		/// <param name="type">Type.</param>
		public static List<object> FindObjectsDown(DependencyObject startObject, Type type)
		{
			// Never returns null; a null start gives an empty list. Matching uses the exact
			// runtime type, so derived types are not collected, and results come in depth-first
			// tree order.
			var result = new List<object>();
			if (startObject == null)
				return result;

			if (startObject.GetType() == type)
				result.Add(startObject);

			int childCount = VisualTreeHelper.GetChildrenCount(startObject);
			if (childCount < 1)
				return result;

			for (int i = 0; i < childCount; i++)
			{
				var child = VisualTreeHelper.GetChild(startObject, i);
				if (child == null)
					continue;

				findObjectsDown(child, type, result);
			}

			return result;

		}

		/// <summary>
		/// Returns the array of the child type, starting from the parameter.
		/// </summary>
		/// <param name="currentObject">The current dependency object.</param>
		/// <param name="type">Type.</param>
		/// <param name="result">The result list.</param>
		private static void findObjectsDown(DependencyObject currentObject, Type type, List<object> result)
		{
			if (currentObject == null ||
				result == null)
			{
				return;
			}

			if (currentObject.GetType() == type)
			{
				result.Add(currentObject);
			}

			int childCount = VisualTreeHelper.GetChildrenCount(currentObject);
			if (childCount < 1)
			{
				return;
			}

			for (int i = 0; i < childCount; i++)
			{
				var child = VisualTreeHelper.GetChild(currentObject, i);
				if (child == null)
				{
					continue;
				}

				findObjectsDown(child, type, result);
			}
		}

		#endregion

		#region FindObject methods

		/// <summary>
		/// Returns the object of the child type.
		/// </summary>
		/// <param name="currentObject">Start object.</param>
		/// <param name="type">Type.</param>
		public static DependencyObject FindObjectFull(DependencyObject currentObject, Type type)
		{
			if (currentObject == null)
			{
				return null;
			}

			// Searches the subtree first, then repeats from the visual parent, so the nearest
			// match below the closest ancestor wins. Subtrees already searched are searched again
			// at each level up.
			if (currentObject.GetType() == type)
			{
				return currentObject;
			}

			var result = FindObjectDown(currentObject, type);
			if (result != null)
			{
				return result;
			}

			// Recursion ends when the root's parent comes back null.
			return FindObjectFull(VisualTreeHelper.GetParent(currentObject), type);
		}

		/// <summary>
		/// Returns the object of the child name type.
		/// </summary>
		/// <param name="currentObject">Start object.</param>
		/// <param name="controlName">Control name.</param>
		public static DependencyObject FindObjectFull(DependencyObject currentObject, string controlName)
		{
			if (currentObject == null)
			{
				return null;
			}

			var control = currentObject as FrameworkElement;
			// Name comparison is ordinal and case-sensitive.
			if (control != null && control.Name == controlName)
			{
				return currentObject;
			}

			var result = FindObjectDown(currentObject, controlName);
			if (result != null)
			{
				return result;
			}

			return FindObjectFull(VisualTreeHelper.GetParent(currentObject), controlName);
		}

		/// <summary>
		/// Returns the object of the child type. The search is performed down only.
		/// </summary>
		/// <param name="currentObject">Start object.</param>
		/// <param name="type">Type.</param>
		public static DependencyObject FindObjectDown(DependencyObject currentObject, Type type)
		{
			if (currentObject == null)
			{
				return null;
			}

			if (currentObject.GetType() == type)
			{
				return currentObject;
			}

			var childCount = VisualTreeHelper.GetChildrenCount(currentObject);
			if (childCount < 1)
			{
				return null;
			}

			// All direct children are checked before any of them is searched deeper, so a match
			// one level down beats a deeper one inside an earlier child.
			for (int i = 0; i < childCount; i++)
			{
				var child = VisualTreeHelper.GetChild(currentObject, i);
				if (child != null &&
					child.GetType() == type)
				{
					return child;
				}
			}

			for (int i = 0; i < childCount; i++)
			{
				var child = VisualTreeHelper.GetChild(currentObject, i);

				if (child != null)
				{
					var result = FindObjectDown(child, type);
					if (result != null)
					{
						return result;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the object of the child name type.
		/// </summary>
		/// <param name="currentObject">Start object.</param>
		/// <param name="controlName">Control name.</param>
		public static DependencyObject FindObjectDown(DependencyObject currentObject, string controlName)
		{
			if (currentObject == null)
			{
				return null;
			}

			var control = currentObject as FrameworkElement;
			if (control != null && control.Name == controlName)
			{
				return currentObject;
			}

			var childCount = VisualTreeHelper.GetChildrenCount(currentObject);
			if (childCount < 1)
			{
				return null;
			}

			for (int i = 0; i < childCount; i++)
			{
				var child = VisualTreeHelper.GetChild(currentObject, i);
				if (child != null)
				{
					var currentControl = child as FrameworkElement;
					if (currentControl != null && currentControl.Name == controlName)
					{
						return child;
					}
				}
			}

			for (int i = 0; i < childCount; i++)
			{
				var child = VisualTreeHelper.GetChild(currentObject, i);

				if (child != null)
				{
					var result = FindObjectDown(child, controlName);
					if (result != null)
					{
						return result;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the object of the child name type. The search is performed up only.
		/// </summary>
		/// <param name="currentObject">Start object.</param>
		/// <param name="type">Type.</param>
		public static DependencyObject FindObjectUp(DependencyObject currentObject, Type type)
		{
			if (currentObject == null)
			{
				return null;
			}

			if (currentObject.GetType() == type)
			{
				return currentObject;
			}

			DependencyObject parent = null;
			// VisualTreeHelper.GetParent throws for objects that are neither Visual nor Visual3D;
			// the empty catch turns that into a null parent, which ends the search.
			try
			{
				parent = VisualTreeHelper.GetParent(currentObject);
			}
			catch
			{
			}

			return FindObjectUp(parent, type);
		}

		/// <summary>
		/// Returns the object of the child name type. The search is performed up only.
		/// </summary>
		/// <param name="currentObject">Start object.</param>
		/// <param name="controlName">Control name.</param>
		public static DependencyObject FindObjectUp(DependencyObject currentObject, string controlName)
		{
			if (currentObject == null)
			{
				return null;
			}

			var control = currentObject as FrameworkElement;
			if (control != null && control.Name == controlName)
			{
				return currentObject;
			}

			DependencyObject parent = null;
			try
			{
				parent = VisualTreeHelper.GetParent(currentObject);
			}
			catch
			{
			}

			return FindObjectUp(parent, controlName);
		}

		#endregion

		/// <summary>
		/// Selects the combo box item whose text equals the value.
		/// </summary>
		/// <param name="comboBox">The combo box.</param>
		/// <param name="value">The value to select.</param>
		public static void SetComboBoxValue(ComboBox comboBox, string value)
		{
			if (comboBox.Items.Count < 0 || value == null)
			{
				return;
			}

			// A single item is selected whatever the value is, as long as the value is not null.
			if (comboBox.Items.Count == 1)
			{
				comboBox.SelectedIndex = 0;
				return;
			}

			var found = false;
			// An exact, case-sensitive match wins first; the case-insensitive pass runs only if
			// none is found, so "Low" beats "LOW" when both exist. If nothing matches, the
			// selection is left unchanged.
			foreach (var item in comboBox.Items)
			{
				if (item != null && string.Compare(item.ToString(), value) == 0)
				{
					found = true;
					comboBox.SelectedValue = item;
					break;
				}
			}

			if (!found)
			{
				foreach (var item in comboBox.Items)
				{
					if (item != null && string.Compare(item.ToString(), value, true) == 0)
					{
						comboBox.SelectedValue = item;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Преобразует GDI изображение в закрытое WPF изображение.
		/// </summary>
		/// <returns>Преобразованное изображение.</returns>
		public static BitmapSource GetBitmapSourceFromGdiImage(Bitmap bitmap)
		{
			if (bitmap == null)
			{
				return null;
			}

			BitmapSource result = null;

			var rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
			// Locking as Format32bppArgb yields 4 bytes per pixel in B, G, R, A memory order,
			// which matches Bgra32 below.
			var bitmapData = bitmap.LockBits(rect, ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			try
			{
				// For 32 bpp, every row is exactly width * 4 bytes, so stride times height equals
				// this size; a 100 x 50 image needs 20000 bytes.
				var bufSize = rect.Width * rect.Height * 4;
				// BitmapSource.Create copies the pixels, so the result stays valid after
				// UnlockBits.
				result = BitmapSource.Create(bitmap.Width,
											 bitmap.Height,
											 bitmap.HorizontalResolution,
											 bitmap.VerticalResolution,
											 PixelFormats.Bgra32,
											 null,
											 bitmapData.Scan0,
											 bufSize,
											 bitmapData.Stride);
			}
			finally
			{
				// Unlocked in finally so the bitmap is not left locked if Create throws.
				bitmap.UnlockBits(bitmapData);
			}

			return result;
		}

		/// <summary>
		/// Converts a GDI image into a closed WPF image.
		/// </summary>
		/// <param name="icon">The icon to convert.</param>
		/// <returns>The converted image.</returns>
		public static BitmapSource GetBitmapSourceFromGdiImage(Icon icon)
		{
			if (icon == null)
			{
				return null;
			}

			// An empty rectangle takes the whole icon at its own size.
			return Imaging.CreateBitmapSourceFromHIcon(icon.Handle, System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
		}

		/// <summary>
		/// Returns the control template from resources.
		/// </summary>
		/// <param name="key">Key of control template.</param>
		public static ControlTemplate GetControlTemplateFromRD(string key)
		{
			// Only merged dictionaries are searched; resources defined directly in
			// Application.Resources are not seen here.
			if (string.IsNullOrEmpty(key) || 
                Application.Current == null ||
                Application.Current.Resources == null ||
                Application.Current.Resources.MergedDictionaries == null)
            {
                return null;
            }

			// Simple: Direct key compare
			foreach (var dict in Application.Current.Resources.MergedDictionaries)
			{
				// Keys are compared by their ToString form, so non-string keys can match too. The
				// first ControlTemplate in dictionary order wins, and a matching key holding
				// another resource type is skipped.
				foreach (var entry in dict.Keys)
				{
					if (string.Compare(entry.ToString(),  key) == 0)
					{
						ControlTemplate controlTemplate = dict[entry] as ControlTemplate;
						if (controlTemplate != null)
							return controlTemplate;
					}
				}
			}

			// More complex: Ignore case in key compare
			foreach (var dict in Application.Current.Resources.MergedDictionaries)
			{
				foreach (var entry in dict.Keys)
				{
					if (string.Compare(entry.ToString(), key, true) == 0)
					{
						ControlTemplate controlTemplate = dict[entry] as ControlTemplate;
						if (controlTemplate != null)
							return controlTemplate;
					}
				}
			}

			return null;
		}
	}
}
