/*
 * Lists each character of the source text box with its UTF-16 code unit value, one per line, in
 * the result box.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.DebugFolder
{
	/// <summary>
	/// Interaction logic for DebugGetCharCode.xaml
	/// </summary>
	public partial class DebugGetCharCode : UserControl
	{
		public DebugGetCharCode()
		{
			InitializeComponent();
		}

		private void btnGetCharCodes_Click(object sender, RoutedEventArgs e)
		{
			tBoxResult.Text = string.Empty;
			string source = tBoxSource.Text;
			for (int i = 0; i < source.Length; i++)
			{
				char ch = source[i];
				// Implicit char-to-int conversion; for example 'A' gives 65.
				int code = ch;

				tBoxResult.Text += ch.ToString() + " " + code.ToString() + System.Environment.NewLine;
			}
		}
	}
}
