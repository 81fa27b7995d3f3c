/*
 * Code-behind that reports a figure name through Tag, which holds the typed name while it is valid
 * and null otherwise. On load the text box is focused and filled with a name suggested by the
 * MainViewModel, and each edit is rechecked against that view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using TestRegion.ViewModels;

namespace TestRegion.Views
{
  public partial class NameFigure
  {             
    public NameFigure()
    {
      InitializeComponent();
      Tag = TextBoxName.Text;
      Loaded += NameFigure_Loaded;
    }

    private void NameFigure_Loaded(object sender, RoutedEventArgs e)
    {
      if (!TextBoxName.IsFocused)
      {
        TextBoxName.Focus();
        Keyboard.Focus(TextBoxName);
      }

      // Assigning the text raises TextChanged, so the suggested name is validated and Tag updated
      // at once.
      if (DataContext is MainViewModel model)      
        TextBoxName.Text = model.CreateCorrectNameRoute("New figure");      
    }

    private void TextBoxBase_OnTextChanged(object sender, TextChangedEventArgs e)
    {
      if (sender is TextBox tb)
      {
        if (DataContext is MainViewModel model)
        {
          // Only the trimmed text is checked, so surrounding spaces never fail validation.
          if (string.IsNullOrEmpty(tb.Text) || !model.CheckNameRoute(tb.Text.Trim()))
          {            
            tb.BorderThickness = new Thickness(2,2,2,2);
            tb.Height = 22;
            tb.BorderBrush = Brushes.Red;
            Tag = null;
          }
          else          
          {
            // The red brush stays set, but it is invisible at zero thickness.
            tb.BorderThickness = new Thickness(0,0,0,0);
            tb.Height = 21;
            // Tag keeps the untrimmed text, not the trimmed value that was checked.
            Tag = TextBoxName.Text;
          }
        }
      }
    }
  }
}
