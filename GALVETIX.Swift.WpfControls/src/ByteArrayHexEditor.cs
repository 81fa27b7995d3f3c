/*
 * Keeps a byte array and its hex text in step for a templated TextBox. Typed hex digits and
 * Backspace are intercepted, and the text is rebuilt into two-digit groups joined by Delimiter.
 * Each Text change is parsed again into Value, and a non-null Value is formatted back into Text.
 * Dependency-property callbacks fire only on a real change, so this round trip settles after one
 * pass and normalizes the text: for example, "A" gives Value {0x0A} and then Text "0A". All
 * editing depends on the TextBox found in OnApplyTemplate and on its caret index.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALVETIX.Swift.WpfControls
{
	/// <summary>
	/// Represent a control that allow user input a byte array using hex values.
	/// <para>
	/// Each byte value delimit by <see cref="Delimiter"/>
	/// </para>
	/// </summary>
	[TemplatePart(Name = PART_ValueTextBox, Type = typeof(TextBox))]
	public class ByteArrayHexEditor : Control
	{
		private const string PART_ValueTextBox = "PART_ValueTextBox";

		#region Private Fields
		/// <summary>
		/// Set only by OnApplyTemplate; input handling, SelectedByte with several bytes, and both
		/// text-editing helpers dereference it, so the template must supply this part before the
		/// user types.
		/// </summary>
		private TextBox _textBoxWithValue;
		/// <summary>
		/// Caret position captured before an edit rewrites Text, so the caret can be restored or
		/// moved afterwards.
		/// </summary>
		private int _tmpCaretIndex;
		/// <summary>
		/// Holds only uppercase digits, so callers uppercase a character before testing it against
		/// this list.
		/// </summary>
		private readonly char[] _allowedCharacters = { 'A', 'B', 'C', 'D', 'E', 'F', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
		#endregion

		#region Dependency Properties

		/// <summary>
		/// Gets the selected byte from text.
		/// </summary>
		/// <value>
		/// The selected byte.
		/// </value>
		public byte SelectedByte
		{
			get
			{
				var bytes = Text.Split(new char[] { Delimiter });
				if (bytes.Length == 1) // is a 1 byte array
				{
					return byte.Parse(bytes[0], NumberStyles.HexNumber);
				}
				// now we have two or more bytes in text
				var caretIndex = _textBoxWithValue.CaretIndex;

				// Maps the caret to a group in "XX-XX-XX" text. For caret 4 in "0A-1B-2C": extra =
				// round(4/3) = 1 and index = ceil(3/2) - 1 = 1, giving "1B". Caret 3, just after a
				// delimiter, gives index 0, which is the byte before it.
				var aditionalCharsInText = caretIndex < 3 ? 0 : (int)Math.Round( (double)caretIndex / 3);

				var index = (int)Math.Ceiling((double)(caretIndex - aditionalCharsInText) / 2) - 1;

				return byte.Parse(bytes[index], NumberStyles.HexNumber);
			}
		}

		/// <summary>
		/// Gets or sets the delimiter that separate each byte.
		/// </summary>
		/// <value>
		/// The delimiter.
		/// </value>
		public char Delimiter
		{
			get
			{
				return (char)GetValue(DelimiterProperty);
			}
			set
			{
				SetValue(DelimiterProperty, value);
			}
		}
		/// <summary>
		/// Identifies the <see cref="Delimiter"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DelimiterProperty =
			DependencyProperty.Register("Delimiter", typeof(char), typeof(ByteArrayHexEditor), new PropertyMetadata('-'));

		/// <summary>
		/// Every Text change, whether typed or set from FormTextFromValue, is parsed again into
		/// Value.
		/// </summary>
		private static void OnTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var editor = d as ByteArrayHexEditor;
			if (editor == null)
			{
				return;
			}
			editor.FormValueFromText();
		}

		/// <summary>
		/// Gets or sets the Text representing <see cref="Value"/>.
		/// </summary>
		/// <value>
		/// The text.
		/// </value>
		public string Text
		{
			get
			{
				return (string)GetValue(TextProperty);
			}
			set
			{
				SetValue(TextProperty, value);
			}
		}
		/// <summary>
		/// Identifies the <see cref="Text"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TextProperty =
			DependencyProperty.Register("Text", typeof(string), typeof(ByteArrayHexEditor), new PropertyMetadata(string.Empty, OnTextPropertyChanged));

		private static void OnValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var editor = d as ByteArrayHexEditor;
			if (editor == null)
			{
				return;
			}
			// A null Value leaves Text as it is, so text that parses to a single zero byte is not
			// rewritten.
			if (e.NewValue != null)
			{
				editor.FormTextFromValue();
			}
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>
		/// The value.
		/// </value>
		public byte[] Value
		{
			get
			{
				return (byte[])GetValue(ValueProperty);
			}
			set
			{
				SetValue(ValueProperty, value);
			}
		}
		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty =
			DependencyProperty.Register("Value", typeof(byte[]), typeof(ByteArrayHexEditor), new PropertyMetadata(null, OnValuePropertyChanged));
		#endregion

		static ByteArrayHexEditor()
		{
			// Makes the control take its template from the default style keyed on this type.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ByteArrayHexEditor), new FrameworkPropertyMetadata(typeof(ByteArrayHexEditor)));
		}

		protected override void OnPreviewTextInput(TextCompositionEventArgs e)
		{
			_tmpCaretIndex = _textBoxWithValue.CaretIndex;

			// Pasted or multi-character input maps to '\0', which is not in the allowed list and
			// is dropped.
			char characterTyped = e.Text.Length == 1 ? char.ToUpper(e.Text[0]) : '\0';
			if (_allowedCharacters.Contains(characterTyped))
			{
				var tmpPreviousLength = Text.Length;
				Text = AddCharactedToText(characterTyped.ToString(CultureInfo.InvariantCulture));
				var tmpLenghAfter = Text.Length;
				// Moves the caret by the growth of the text. For example, Text "0A" with the caret
				// at 2, after typing B, becomes "0A-0B" and the caret moves from 2 to 5. If the
				// text shrank, the caret goes to the end; if the length is unchanged, it moves one
				// place.
				if (tmpLenghAfter < tmpPreviousLength)
				{
					_textBoxWithValue.CaretIndex = Text.Length;
				}
				else if (tmpLenghAfter == tmpPreviousLength)
				{
					_textBoxWithValue.CaretIndex = _tmpCaretIndex + 1;
				}
				else
				{
					_textBoxWithValue.CaretIndex = _tmpCaretIndex + (tmpLenghAfter - tmpPreviousLength);
				}
			}
			// Always marked handled, so the TextBox never inserts input itself and non-hex
			// characters are discarded.
			e.Handled = true;
		}

		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			// Only Backspace is rewritten here; every other key, Delete included, goes on to the
			// base handling.
			if (e.Key == Key.Back)
			{
				if (_textBoxWithValue.CaretIndex == 0)
				{
					return;
				}
				_tmpCaretIndex = _textBoxWithValue.CaretIndex;
				Text = DeleteCharacterFromText();
				// Puts the caret back at its old index, because assigning Text resets the TextBox
				// caret.
				_textBoxWithValue.CaretIndex = _tmpCaretIndex;
				e.Handled = true;
			}
			base.OnPreviewKeyDown(e);
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			_textBoxWithValue = Template.FindName(PART_ValueTextBox, this) as TextBox;
		}

		private string AddCharactedToText(string newCharacter)
		{
			string formatedText;
			var caretIndex = _textBoxWithValue.CaretIndex;

			// A selection is replaced by the new character, starting at the caret index.
			var hasSelectedText = _textBoxWithValue.SelectedText.Length > 0;
			if (hasSelectedText)
			{
				formatedText = Text.Remove(caretIndex, _textBoxWithValue.SelectedText.Length);

				formatedText = formatedText.Insert(caretIndex, newCharacter);
			}
			else
			{
				formatedText = Text.Insert(caretIndex, newCharacter);
			}
			// Strips every delimiter, escaped so that characters such as '-' are matched
			// literally, then regroups the digits from the start. Inserting into the middle
			// therefore shifts every later nibble into a new pair.
			formatedText = new Regex("\\" + Delimiter).Replace(formatedText, "");
			string[] splitedString = SplitStringForArray(formatedText);
			for (int i = 0; i < splitedString.Length; i++)
			{
				if (splitedString[i].Length == 0)
				{
					splitedString[i] = "00";
				}
				else if (splitedString[i].Length == 1)
				{
					splitedString[i] = splitedString[i].Insert(0, "0");
				}
			}

			// A single group is returned unjoined and without its padding, so typing A into empty
			// text yields "A". The Text round trip then turns it into "0A".
			if (splitedString.Length > 1)
			{
				formatedText = string.Join(Delimiter.ToString(CultureInfo.InvariantCulture), splitedString);
			}

			return formatedText;
		}

		private string DeleteCharacterFromText()
		{
			StringBuilder formatedText = new StringBuilder(Text);
			_tmpCaretIndex = _textBoxWithValue.CaretIndex;

			// Backspace never deletes a nonzero digit. It turns the digit into '0', does nothing
			// after a delimiter, and removes a whole group only when that group is already 00.
			var previousChar = Text[_tmpCaretIndex - 1];
			if (previousChar == '0')
			{
				if (SelectedByte == 0)
				{
					if (_tmpCaretIndex < 3)
					{
						// For the first byte, two characters and a following delimiter are
						// removed. Elsewhere the byte and the delimiter before it are removed.
						formatedText = formatedText.Remove(0, Math.Min(2, formatedText.Length)); // Remove two chars
						if (formatedText.Length > 0 && formatedText[0] == Delimiter)
						{
							formatedText = formatedText.Remove(0, 1);
						}
					}
					else
					{
						// Removes the zero group together with the delimiter before it. In
						// "0A-00-1B" at caret 5, 5 % 3 = 2, so it removes 3 characters from index
						// 2, leaving "0A-1B"; caret 4 takes the 4 % 3 = 1 branch and removes the
						// same span.
						formatedText = formatedText.Remove(_tmpCaretIndex - (_tmpCaretIndex % 3 == 1 ? 2 : 3), 3);
					}
				}
			}
			else if (previousChar == Delimiter)
			{
				return formatedText.ToString();
			}
			else
			{
				formatedText[_tmpCaretIndex - 1] = '0';
			}
			return formatedText.ToString();
		}

		private void FormValueFromText()
		{
			// The delimiter and any non-hex character are removed before pairing, so a trailing
			// lone digit becomes a single-digit byte, for example "A" gives 0x0A.
			var bytes = SplitStringForArray(RemoveNotAllowedCharactersFromText());
			var result = new byte[bytes.Length];
			for (int i = 0; i < bytes.Length; i++)
			{
				if (bytes[i] != string.Empty)
				{
					result[i] = byte.Parse(bytes[i], NumberStyles.HexNumber);
				}
			}
			// A lone zero byte is stored as null. Empty text yields an empty array, not null.
			if (result.Length == 1 && result[0] == 0)
			{
				Value = null;
			}
			else
			{
				Value = result;
			}
		}

		private void FormTextFromValue()
		{
			// Formats each byte as two uppercase hex digits followed by Delimiter, then trims the
			// final delimiter, for example {0x0A, 0x1B} becomes "0A-1B".
			Text = Value.Aggregate(string.Empty, (current, oneByte) => current + oneByte.ToString("X2") + Delimiter).TrimEnd(Delimiter);
		}

		private string RemoveNotAllowedCharactersFromText()
		{
			var resultString = Text;
			// Tests the uppercased characters, so lowercase hex digits pass; each offending
			// character is then removed from the original text in both its upper and lower case.
			var notAllowedCharactersFound = Text.ToUpper().Where((character) => !_allowedCharacters.Contains(character));
			foreach (char notAllowedChar in notAllowedCharactersFound)
			{
				resultString = resultString.Replace(notAllowedChar.ToString(CultureInfo.InvariantCulture), "");
				resultString = resultString.Replace(notAllowedChar.ToString(CultureInfo.InvariantCulture).ToLower(), "");
			}
			return resultString;
		}

		private static string[] SplitStringForArray(string stringToSplit)
		{
			// Takes pieces at even offsets. Substring of length 2 throws at a final odd character,
			// and the catch takes one character instead, so "ABC" gives ["AB", "C"] and empty text
			// gives an empty array.
			return Enumerable.Range(0, stringToSplit.Length)
				 .Where(x => x % 2 == 0)
				 .Select(x =>
				 {
					 try
					 {
						 return stringToSplit.Substring(x, 2);
					 }
					 catch (ArgumentOutOfRangeException)
					 {
						 return stringToSplit.Substring(x, 1);
					 }
				 })
				 .ToArray();
		}
	}
}
