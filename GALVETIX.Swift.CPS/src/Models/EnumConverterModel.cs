/*
 * Holds five string dependency properties named First through Fifth, so the values can be assigned
 * or bound in XAML. Deriving from Visual makes it a DependencyObject that can take bindings.
 */
using System.Windows;
using System.Windows.Media;

namespace GALVETIX.Swift.CPS.Models
{
    public class EnumConverterModel : Visual
    {
        /// <summary>
        /// Each registration defaults to string.Empty, so an unset item reads as an empty string
        /// rather than null. Fourth is declared after Fifth, which does not matter because each
        /// property is registered on its own.
        /// </summary>
        public static readonly DependencyProperty FirstEnumItemProperty = DependencyProperty.Register(nameof(FirstEnumItem), typeof(string), typeof(EnumConverterModel), new FrameworkPropertyMetadata(string.Empty));
        public static readonly DependencyProperty SecondEnumItemProperty = DependencyProperty.Register(nameof(SecondEnumItem), typeof(string), typeof(EnumConverterModel), new FrameworkPropertyMetadata(string.Empty));
        public static readonly DependencyProperty ThirdEnumItemProperty = DependencyProperty.Register(nameof(ThirdEnumItem), typeof(string), typeof(EnumConverterModel), new FrameworkPropertyMetadata(string.Empty));
        public static readonly DependencyProperty FifthEnumItemProperty = DependencyProperty.Register(nameof(FifthEnumItem), typeof(string), typeof(EnumConverterModel), new FrameworkPropertyMetadata(string.Empty));
        public static readonly DependencyProperty FourthEnumItemProperty = DependencyProperty.Register(nameof(FourthEnumItem), typeof(string), typeof(EnumConverterModel), new FrameworkPropertyMetadata(string.Empty));

        /// <summary>
        /// The CLR wrappers only call GetValue and SetValue. XAML and bindings set the dependency
        /// property directly, so logic added to a setter would be bypassed.
        /// </summary>
        public string FirstEnumItem
        {
            get => (string) GetValue(FirstEnumItemProperty);
            set => SetValue(FirstEnumItemProperty, value);
        }

        public string SecondEnumItem
        {
            get => (string) GetValue(SecondEnumItemProperty);
            set => SetValue(SecondEnumItemProperty, value);
        }

        public string ThirdEnumItem
        {
            get => (string) GetValue(ThirdEnumItemProperty);
            set => SetValue(ThirdEnumItemProperty, value);
        }

        public string FifthEnumItem
        {
            get => (string)GetValue(FifthEnumItemProperty);
            set => SetValue(FifthEnumItemProperty, value);
        }

        public string FourthEnumItem
        {
            get => (string) GetValue(FourthEnumItemProperty);
            set => SetValue(FourthEnumItemProperty, value);
        }
    }
}
