/*
 * Provides an editable combo box for IP addresses. Its drop-down lists the addresses from the
 * bound IPValues collection, plus the current entry and up to two recent typed values that are not
 * in that collection. Key presses record the caret and start a short timer; the timer tick or
 * KeyUp then filters the text and puts the caret back. The inner TextBox's TextChanged handler
 * checks the text, sets IPValue (null when the text is invalid) and IPText, and updates
 * ExclamationVisible. removeRedundantRec prunes items that belong to neither the bound list nor
 * the two recent values. Guard flags stop the property setters, the callbacks and the handlers
 * from re-entering one another.
 */
using GALVETIX.Common.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace GALVETIX.Swift.CPS.Controls
{
	public partial class IPControlDropDown : UserControl, INotifyPropertyChanged
	{
		public static readonly DependencyProperty IPTextProperty = DependencyProperty.Register("IPText", typeof(string), typeof(IPControlDropDown), new UIPropertyMetadata(ipTextChanged));
		public static readonly DependencyProperty IPValueProperty = DependencyProperty.Register("IPValue", typeof(IPAddress), typeof(IPControlDropDown), new UIPropertyMetadata(ipValueChanged));
		public static readonly DependencyProperty IPValuesProperty = DependencyProperty.Register("IPValues", typeof(ObservableCollection<IPAddress>), typeof(IPControlDropDown), new UIPropertyMetadata(ipValuesChanged));
		public static readonly DependencyProperty ExclamationVisibleProperty = DependencyProperty.Register("ExclamationVisible", typeof(bool), typeof(IPControlDropDown));
		/// <summary>
		/// Holds the string forms of the addresses in IPValues. setupItems rebuilds it, and it is
		/// the reference list for pruning and presence checks.
		/// </summary>
		private List<string> m_realItems = new List<string>();
		private DispatcherTimer m_timer;
		private TextBox m_textBoxAddress;
		/// <summary>
		/// Holds the caret position to restore after filtering. It is reset to -1 once applied.
		/// </summary>
		private int m_keyPressedSelectionStart;
		/// <summary>
		/// Holds the last caret position seen by KeyDown or SelectionChanged, before the text is
		/// filtered.
		/// </summary>
		private int m_keyPressedSelectionStartLast;
		/// <summary>
		/// m_ipAdditionalValue and m_ipAdditionalPrevValue are the two most recent selected values
		/// that are not in IPValues. They are kept as extra drop-down items.
		/// </summary>
		private string m_ipAdditionalValue = string.Empty;
		private string m_ipAdditionalPrevValue = string.Empty;
		private ObservableCollection<IPAddress> m_dataSourceIPList;
		private bool m_isDropDownOpen;
		private bool m_allowSetIPText = true;
		private bool m_allowSetIPValue = true;
		private bool m_allowProcessSelectionChanged = true;

		public IPControlDropDown()
		{
			DataContext = this;
			ExclamationVisible = false;
			InitializeComponent();
			// The inner TextBox is looked up again in the Loaded handler, which is where its event
			// handlers are attached.
			m_textBoxAddress = (GALVETIX.Swift.CPS.Helpers.WpfHelper.FindObjectDown(comboIpAddress, typeof(TextBox)) as TextBox);
			comboIpAddress.DropDownOpened += ComboIpAddress_DropDownOpened;
			comboIpAddress.DropDownClosed += ComboIpAddress_DropDownClosed;
			comboIpAddress.KeyDown += ComboIpAddress_KeyDown;
			comboIpAddress.KeyUp += ComboIpAddress_KeyUp;
			base.Loaded += IPControlDropDown_Loaded;
		}

		public string IPText
		{
			get
			{
				return (string)GetValue(IPTextProperty);
			}
			set
			{
				if (!m_allowSetIPText)
				{
					return;
				}
				try
				{
					m_allowSetIPText = false;
					SetValue(IPTextProperty, value);
					// Adds the text as an item if it is missing, then selects it. Unlike
					// setIpTextPropertyOnly, this path raises no PropertyChanged.
					setComboboxValueWithAdd(value);
				}
				finally
				{
					m_allowSetIPText = true;
				}
			}
		}

		private void setIpTextPropertyOnly(string ipText)
		{
			// SetValue runs ipTextChanged, which calls the IPText setter. The combo box is not
			// rewritten only when the caller has cleared m_allowSetIPText first, as
			// textBoxAddress_TextChanged does.
			SetValue(IPTextProperty, ipText);
			onPropertyChanged("IPText");
		}

		public IPAddress IPValue
		{
			get
			{
				return (IPAddress)GetValue(IPValueProperty);
			}
			set
			{
				if (!m_allowSetIPValue)
				{
					return;
				}
				try
				{
					m_allowSetIPValue = false;
					SetValue(IPValueProperty, value);
					setComboboxIPValue();
				}
				finally
				{
					m_allowSetIPValue = true;
				}
			}
		}

		/// <summary>
		/// Clears m_allowSetIPValue so that the ipValueChanged callback, which calls the IPValue
		/// setter, returns early. This keeps the combo box text the user is editing from being
		/// rewritten.
		/// </summary>
		private void setIPValueInternal(IPAddress ipAddr)
		{
			if (!m_allowSetIPValue)
			{
				return;
			}
			try
			{
				m_allowSetIPValue = false;
				SetValue(IPValueProperty, ipAddr);
				onPropertyChanged("IPValue");
			}
			finally
			{
				m_allowSetIPValue = true;
			}
		}

		public ObservableCollection<IPAddress> IPValues
		{
			get
			{
				return (ObservableCollection<IPAddress>)GetValue(IPValuesProperty);
			}
			set
			{
				SetValue(IPValuesProperty, value);
				onPropertyChanged("IPValues");
				setNewIpCollection();
			}
		}

		public bool ExclamationVisible
		{
			get
			{
				return (bool)GetValue(ExclamationVisibleProperty);
			}
			set
			{
				SetValue(ExclamationVisibleProperty, value);
				onPropertyChanged("ExclamationVisible");
			}
		}

		/// <summary>
		/// A 5 ms one-shot timer, restarted on each KeyDown, delays filtering until the key's
		/// character has reached the text.
		/// </summary>
		private void startTimer()
		{
			stopTimer();
			m_timer = new DispatcherTimer();
			m_timer.Interval = new TimeSpan(0, 0, 0, 0, 5);
			m_timer.Tick += timer_Tick;
			m_timer.Start();
		}

		private void stopTimer()
		{
			if (m_timer != null)
			{
				m_timer.Stop();
				m_timer.Tick -= timer_Tick;
				m_timer = null;
			}
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			stopTimer();
			comboIpAddress.Text = filterIpStr(comboIpAddress.Text);
			if (m_keyPressedSelectionStart >= 0)
			{
				m_textBoxAddress.SelectionStart = m_keyPressedSelectionStart;
				m_keyPressedSelectionStart = -1;
			}
		}

		private void ComboIpAddress_DropDownOpened(object sender, EventArgs e)
		{
			m_isDropDownOpen = true;
			string ipStr = comboIpAddress.Text;
			// Prunes stale extra items, then adds the current text back so it stays listed while
			// the drop-down is open. The text is read before pruning.
			removeRedundantRec();
			setComboboxValueWithAdd(ipStr);
		}

		private void ComboIpAddress_DropDownClosed(object sender, EventArgs e)
		{
			m_isDropDownOpen = false;
		}

		private void IPControlDropDown_Loaded(object sender, RoutedEventArgs e)
		{
			m_textBoxAddress = (GALVETIX.Swift.CPS.Helpers.WpfHelper.FindObjectDown(comboIpAddress, typeof(TextBox)) as TextBox);
			m_textBoxAddress.SelectionChanged += textBoxAddress_SelectionChanged;
			m_textBoxAddress.TextChanged += textBoxAddress_TextChanged;
		}

		private void textBoxAddress_TextChanged(object sender, TextChangedEventArgs e)
		{
			bool flag = testIPString(comboIpAddress.Text);
			ExclamationVisible = !flag;
			if (flag)
			{
				setIPValueInternal(readIP(comboIpAddress.Text));
			}
			else
			{
				// Unlike IPControlDD, invalid or partial text clears IPValue to null.
				setIPValueInternal(null);
			}
			// The flag's previous value is restored rather than set to true. This keeps it false
			// when this change comes from inside the IPText setter.
			bool allowSetIPText = m_allowSetIPText;
			try
			{
				m_allowSetIPText = false;
				setIpTextPropertyOnly(comboIpAddress.Text);
			}
			finally
			{
				m_allowSetIPText = allowSetIPText;
			}
		}

		private void textBoxAddress_SelectionChanged(object sender, RoutedEventArgs e)
		{
			m_keyPressedSelectionStartLast = m_textBoxAddress.SelectionStart;
		}

		private void ComboIpAddress_KeyUp(object sender, KeyEventArgs e)
		{
			string text = comboIpAddress.Text;
			if (filterIpStr(comboIpAddress.Text) != text)
			{
				if (e.Key == Key.Space || e.Key == Key.Back || e.Key == Key.Delete)
				{
					// Space is inserted and then filtered out, so the caret moves back one. For
					// example, with the caret at 2 in "10.1", Space gives "10 .1" with the caret
					// at 3. Filtering removes the space, and the caret is set to 2.
					m_keyPressedSelectionStart = m_keyPressedSelectionStartLast - 1;
				}
				comboIpAddress.Text = filterIpStr(comboIpAddress.Text);
				if (m_keyPressedSelectionStart >= 0)
				{
					m_textBoxAddress.SelectionStart = m_keyPressedSelectionStart;
					m_keyPressedSelectionStart = -1;
				}
			}
		}

		private void ComboIpAddress_KeyDown(object sender, KeyEventArgs e)
		{
			m_keyPressedSelectionStart = m_textBoxAddress.SelectionStart;
			m_keyPressedSelectionStartLast = m_textBoxAddress.SelectionStart;
			// These keys insert a digit or a separator character, so the caret is expected to move
			// one place right.
			if (e.Key == Key.OemPeriod || e.Key == Key.Decimal || e.Key == Key.Oem2 || e.Key == Key.OemComma || e.Key == Key.Oem2 || e.Key == Key.D0 || e.Key == Key.D1 || e.Key == Key.D2 || e.Key == Key.D3 || e.Key == Key.D4 || e.Key == Key.D5 || e.Key == Key.D6 || e.Key == Key.D7 || e.Key == Key.D8 || e.Key == Key.D9 || e.Key == Key.NumPad0 || e.Key == Key.NumPad1 || e.Key == Key.NumPad2 || e.Key == Key.NumPad3 || e.Key == Key.NumPad4 || e.Key == Key.NumPad5 || e.Key == Key.NumPad6 || e.Key == Key.NumPad7 || e.Key == Key.NumPad8 || e.Key == Key.NumPad9)
			{
				m_keyPressedSelectionStart++;
			}
			startTimer();
		}

		private void comboIpAddress_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (!m_allowProcessSelectionChanged || !m_allowSetIPValue || m_isDropDownOpen)
			{
				return;
			}
			try
			{
				m_allowProcessSelectionChanged = false;
				string text = comboIpAddress.Text;
				// Typed text that is not in the bound list becomes the newest extra value, and the
				// previous newest one shifts down. Re-selecting the older of the two swaps them.
				// For example, value "A" and prev "B", then selecting "B", gives value "B" and
				// prev "A".
				if (!testPresencePureStrong(text) && !string.IsNullOrWhiteSpace(text))
				{
					if (text != m_ipAdditionalPrevValue && text != m_ipAdditionalValue)
					{
						m_ipAdditionalPrevValue = m_ipAdditionalValue;
						m_ipAdditionalValue = text;
					}
					else if (text == m_ipAdditionalPrevValue)
					{
						m_ipAdditionalPrevValue = m_ipAdditionalValue;
						m_ipAdditionalValue = text;
					}
				}
				if (!testPresenceCurrent(m_ipAdditionalValue) && !string.IsNullOrWhiteSpace(m_ipAdditionalValue))
				{
					setComboboxValueWithAdd(m_ipAdditionalValue);
				}
			}
			finally
			{
				m_allowProcessSelectionChanged = true;
			}
		}

		private void collection_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			setupItems();
		}

		private void setComboboxValueWithAdd(string newValue)
		{
			// Pruning first keeps extra items limited to the two recent values, plus the one
			// inserted below.
			removeRedundantRec();
			if (!testPresenceCurrent(newValue) && !string.IsNullOrWhiteSpace(newValue))
			{
				// The check is case-insensitive. A new value is inserted at index 0, so it appears
				// at the top of the list.
				comboIpAddress.Items.Insert(0, newValue);
			}
			GALVETIX.Swift.CPS.CommonUI.ExtensionMethods.Extensions.SetComboBoxValue(comboIpAddress, newValue);
		}

		private void setComboboxIPValue()
		{
			string text = string.Empty;
			if (IPValue != null)
			{
				text = IPValue.ToString();
				setComboboxValueWithAdd(text);
			}
			else
			{
				// A null IPValue only clears the text. No item is added or selected.
				comboIpAddress.Text = text;
			}
		}

		private void setNewIpCollection()
		{
			if (m_dataSourceIPList != null)
			{
				// Unsubscribing keeps later edits to a replaced collection from rebuilding this
				// control's items.
				m_dataSourceIPList.CollectionChanged -= collection_CollectionChanged;
			}
			m_dataSourceIPList = IPValues;
			if (m_dataSourceIPList != null)
			{
				m_dataSourceIPList.CollectionChanged += collection_CollectionChanged;
			}
			setupItems();
		}

		private void setupItems()
		{
			// The current text is saved because Items.Clear can drop it. It is re-added and
			// reselected at the end.
			string ipStr = comboIpAddress.Text;
			comboIpAddress.Items.Clear();
			m_realItems.Clear();
			// A null IPValues gives an empty list, leaving only the re-added current text.
			foreach (IPAddress iPValue in IPValues ?? new ObservableCollection<IPAddress>())
			{
				string text = iPValue.ToString();
				if (!string.IsNullOrWhiteSpace(text))
				{
					m_realItems.Add(text);
				}
			}
			foreach (string realItem in m_realItems)
			{
				comboIpAddress.Items.Add(realItem);
			}
			setComboboxValueWithAdd(ipStr);
		}

		private static void ipTextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			IPControlDropDown iPControlDropDown = obj as IPControlDropDown;
			if (iPControlDropDown != null && e.NewValue != null)
			{
				iPControlDropDown.IPText = e.NewValue.ToString();
			}
		}

		private static void ipValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			IPControlDropDown iPControlDropDown = obj as IPControlDropDown;
			// A null new value is ignored here, so a binding cannot clear IPValue through this
			// path.
			if (iPControlDropDown != null && e.NewValue != null && e.NewValue is IPAddress)
			{
				iPControlDropDown.IPValue = (IPAddress)e.NewValue;
			}
		}

		private static void ipValuesChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			IPControlDropDown iPControlDropDown = obj as IPControlDropDown;
			if (iPControlDropDown != null && e.NewValue != null && e.NewValue is ObservableCollection<IPAddress>)
			{
				iPControlDropDown.IPValues = (ObservableCollection<IPAddress>)e.NewValue;
				iPControlDropDown.setNewIpCollection();
			}
		}

		private static bool testIPString(string ipString)
		{
			if (!IPAddress.TryParse(ipString, out IPAddress _))
			{
				return false;
			}
			if (StringHelper.Split(ipString, ".").Length != 4)
			{
				return false;
			}
			return true;
		}

		private static IPAddress readIP(string ipText)
		{
			// Accepts shortened forms as well. The caller in textBoxAddress_TextChanged runs
			// testIPString first.
			if (IPAddress.TryParse(ipText, out IPAddress result))
			{
				return result;
			}
			return null;
		}

		private static string filterIpStr(string ipStr)
		{
			// Commas become dots before filtering, which matches the comma key that KeyDown counts
			// as a separator. The remaining steps match IPControlDD.filterIpStr.
			string text = ipStr.Replace(",", ".");
			text = StringHelper.FilterSymbols(text, "0123456789.");
			text = text.Replace("...", "..");
			text = text.Replace(".000.", ".0.");
			text = text.Replace(".00.", ".0.");
			text = text.Replace("000", "00");
			text = text.Replace("0000", "00");
			if (text.StartsWith("00."))
			{
				text = StringHelper.CutHeadIfEqual(text, "00.");
				text = "0." + text;
			}
			if (text.EndsWith(".00"))
			{
				text = StringHelper.CutTailIfEqual(text, ".00");
				text += ".0";
			}
			text = text.Replace("1111", "111");
			text = text.Replace("2222", "222");
			text = text.Replace("333", "33");
			text = text.Replace("444", "44");
			text = text.Replace("555", "55");
			text = text.Replace("666", "66");
			text = text.Replace("777", "77");
			text = text.Replace("888", "88");
			text = text.Replace("999", "99");
			return StringHelper.GetSubstring(text, 0, 15);
		}

		/// <summary>
		/// Checks the value against the bound addresses only, ignoring case.
		/// </summary>
		private bool testPresencePureStrong(string value)
		{
			foreach (string realItem in m_realItems)
			{
				if (string.Compare(value, realItem, true) == 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Checks the value against every current item, including the extra typed entries, ignoring
		/// case.
		/// </summary>
		private bool testPresenceCurrent(string value)
		{
			foreach (object item in comboIpAddress.Items)
			{
				if (string.Compare(value, item.ToString(), true) == 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Removes every item that is neither a bound address nor one of the two recent extra
		/// values. The matches are collected first because Items cannot change during the foreach.
		/// </summary>
		private void removeRedundantRec()
		{
			List<string> list = new List<string>();
			foreach (object item in comboIpAddress.Items)
			{
				if (!m_realItems.Contains(item.ToString()) && string.Compare(item.ToString(), m_ipAdditionalValue) != 0 && string.Compare(item.ToString(), m_ipAdditionalPrevValue) != 0)
				{
					list.Add(item.ToString());
				}
			}
			foreach (string item2 in list)
			{
				comboIpAddress.Items.Remove(item2);
			}
		}

		private void removeRedundantRecStrong()
		{
			List<string> list = new List<string>();
			foreach (object item in comboIpAddress.Items)
			{
				if (!m_realItems.Contains(item.ToString()))
				{
					list.Add(item.ToString());
				}
			}
			foreach (string item2 in list)
			{
				comboIpAddress.Items.Remove(item2);
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void onPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
