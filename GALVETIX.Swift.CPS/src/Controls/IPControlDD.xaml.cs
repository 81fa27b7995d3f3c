/*
 * Provides an IP address text box whose typed text is cleaned, checked and mirrored into two
 * bindable properties: the raw text (IPText) and the parsed address (IPValue). User edits go
 * through tbIpAddress_TextChanged and filterIpStr into IPText, and into IPValue only when readIP
 * accepts the text. Values set from outside, by code or binding, reach the text box through the
 * change callbacks. Three boolean flags stop the setters, the callbacks and the text box handler
 * from re-entering one another while one of them is writing. ExclamationVisible is recomputed
 * after every text change and flags text that is not a four-part address.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.Controls
{
	public partial class IPControlDD : UserControl, INotifyPropertyChanged
	{
		public static readonly DependencyProperty IPTextProperty = DependencyProperty.Register("IPText", typeof(string), typeof(IPControlDD), new UIPropertyMetadata(ipTextChanged));
		public static readonly DependencyProperty IPValueProperty = DependencyProperty.Register("IPValue", typeof(IPAddress), typeof(IPControlDD), new UIPropertyMetadata(ipValueChanged));
		public static readonly DependencyProperty ExclamationVisibleProperty = DependencyProperty.Register("ExclamationVisible", typeof(bool), typeof(IPControlDD));
		private bool m_allowSetIPText = true;
		private bool m_allowSetIPValue = true;
		private bool m_allowAddressTextChanged = true;

		public IPControlDD()
		{
			// Set before InitializeComponent so that markup bindings without an explicit source
			// resolve against this control's own properties.
			DataContext = this;
			InitializeComponent();
			ExclamationVisible = false;
		}

		private static void ipTextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			IPControlDD iPControlDD = obj as IPControlDD;
			if (iPControlDD != null && e.NewValue != null)
			{
				// When the setter itself caused this change, m_allowSetIPText is false and the
				// setter call returns at once. setTextboxText still runs, so every IPText write
				// ends up in the text box.
				iPControlDD.IPText = e.NewValue.ToString();
				iPControlDD.setTextboxText(e.NewValue.ToString());
			}
		}

		private static void ipValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			IPControlDD iPControlDD = obj as IPControlDD;
			// A null new value is ignored here, so a binding that clears IPValue leaves the text
			// box unchanged.
			if (iPControlDD != null && e.NewValue != null && e.NewValue is IPAddress)
			{
				iPControlDD.IPValue = (IPAddress)e.NewValue;
				iPControlDD.setTextboxText(e.NewValue.ToString());
			}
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
					// SetValue raises ipTextChanged synchronously, and that callback copies the
					// value into the text box.
					SetValue(IPTextProperty, value);
					// Partial text such as "192.168.1" gives null here, so IPValue keeps its last
					// valid address while the user is still typing.
					IPAddress value2 = readIP(value);
					if (value2 != null)
					{
						IPValue = value2;
					}
					onPropertyChanged("IPText");
				}
				finally
				{
					m_allowSetIPText = true;
				}
			}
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
					if (value != null)
					{
						// The IPText setter would parse this text and set IPValue again, but
						// m_allowSetIPValue is false, so that nested write is dropped.
						IPText = value.ToString();
					}
					else
					{
						IPText = string.Empty;
					}
					onPropertyChanged("IPValue");
				}
				finally
				{
					m_allowSetIPValue = true;
				}
			}
		}

		/// <summary>
		/// SetValue still runs ipValueChanged and the setter chain. When this is called from the
		/// TextChanged handler, the text box write at the end of that chain is skipped because
		/// m_allowAddressTextChanged is false.
		/// </summary>
		private void setIPValue(IPAddress ipAddress)
		{
			SetValue(IPValueProperty, ipAddress);
			onPropertyChanged("IPValue");
		}

		private void setIPText(string ipText)
		{
			SetValue(IPTextProperty, ipText);
			onPropertyChanged("IPText");
		}

		private void setTextboxText(string text)
		{
			if (!m_allowAddressTextChanged)
			{
				return;
			}
			try
			{
				m_allowAddressTextChanged = false;
				// Assigning Text raises TextChanged synchronously. The handler sees the flag
				// cleared and only recomputes ExclamationVisible.
				tbIpAddress.Text = text;
			}
			finally
			{
				m_allowAddressTextChanged = true;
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

		public event PropertyChangedEventHandler PropertyChanged;

		protected void onPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void tbIpAddress_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (m_allowAddressTextChanged)
			{
				try
				{
					m_allowAddressTextChanged = false;
					int selectionStart = tbIpAddress.SelectionStart;
					string text = filterIpStr(tbIpAddress.Text);
					if (tbIpAddress.Text != text)
					{
						tbIpAddress.Text = text;
						// Replacing Text moves the caret, so the position saved before filtering
						// is put back.
						tbIpAddress.SelectionStart = selectionStart;
					}
					// The filtered text is published even while it is incomplete. IPValue changes
					// only once the text forms a valid address.
					setIPText(text);
					IPAddress iPAddress = readIP(text);
					if (iPAddress != null)
					{
						setIPValue(iPAddress);
					}
				}
				finally
				{
					m_allowAddressTextChanged = true;
				}
			}
			// Runs outside the guard, so it also runs when the text was written by code.
			ExclamationVisible = !testIPString(tbIpAddress.Text);
		}

		private static string filterIpStr(string ipStr)
		{
			string text = Common.Helpers.StringHelper.FilterSymbols(ipStr, "0123456789.");
			text = text.Replace("...", "..");
			text = text.Replace(".000.", ".0.");
			text = text.Replace(".00.", ".0.");
			text = text.Replace("000", "00");
			text = text.Replace("0000", "00");
			if (text.StartsWith("00."))
			{
				text = Common.Helpers.StringHelper.CutHeadIfEqual(text, "00.");
				text = "0." + text;
			}
			if (text.EndsWith(".00"))
			{
				text = Common.Helpers.StringHelper.CutTailIfEqual(text, ".00");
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
			return Common.Helpers.StringHelper.GetSubstring(text, 0, 15);
		}

		private static bool testIPString(string ipString)
		{
			if (!IPAddress.TryParse(ipString, out IPAddress _))
			{
				return false;
			}
			// IPAddress.TryParse also accepts shortened forms such as "10.1". This check requires
			// exactly four dot-separated parts.
			if (Common.Helpers.StringHelper.Split(ipString, ".").Length != 4)
			{
				return false;
			}
			return true;
		}

		private static IPAddress readIP(string ipText)
		{
			// Returns an address only for text that passes both the parse and the four-part check,
			// and null for anything else.
			if (testIPString(ipText) && IPAddress.TryParse(ipText, out IPAddress result))
			{
				return result;
			}
			return null;
		}
	}
}
