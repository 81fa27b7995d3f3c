/*
 * Exposes five string dependency properties on a Visual so that WPF data binding can target them.
 * Each property defaults to an empty string. Each CLR wrapper only forwards to GetValue and
 * SetValue on its registered property.
 */
using System.Windows;
using System.Windows.Media;

namespace GALVETIX.Swift.CPS.Rules.Models
{
    /// <summary>
    /// This class need to bind visual Enumirator
    /// </summary>
    /// <seealso cref="System.Windows.Media.Visual" />
    public class EnumConverterModel :Visual
    {
        /// <summary>
        /// XAML and bindings reach the property through the static field named after it plus
        /// "Property", so the registered name, the wrapper and the field name must stay in step.
        /// FrameworkPropertyMetadata supplies string.Empty until a value is set.
        /// </summary>
        public static readonly DependencyProperty FirstEnumItemProperty =
         DependencyProperty.Register("FirstEnumItem", typeof(string), typeof(EnumConverterModel), new FrameworkPropertyMetadata(string.Empty));


        public string FirstEnumItem
        {
            get { return (string)GetValue(FirstEnumItemProperty); }
            set{ SetValue(FirstEnumItemProperty, value); }
        }

        public static readonly DependencyProperty SecondEnumItemProperty =
       DependencyProperty.Register("SecondEnumItem", typeof(string), typeof(EnumConverterModel), new FrameworkPropertyMetadata(string.Empty));


        public string SecondEnumItem
        {
            get { return (string)GetValue(SecondEnumItemProperty); }
            set { SetValue(SecondEnumItemProperty, value); }
        }

        public static readonly DependencyProperty ThirdEnumItemProperty =
       DependencyProperty.Register("ThirdEnumItem", typeof(string), typeof(EnumConverterModel), new FrameworkPropertyMetadata(string.Empty));

        
        public string ThirdEnumItem
        {
            get { return (string)GetValue(ThirdEnumItemProperty); }
            set{ SetValue(ThirdEnumItemProperty, value); }
        }


        /// <summary>
        /// Fifth is registered before Fourth. The order has no effect, because each property is
        /// found through its own field.
        /// </summary>
        public static readonly DependencyProperty FifthEnumItemProperty =
        DependencyProperty.Register("FifthEnumItem", typeof(string), typeof(EnumConverterModel), new FrameworkPropertyMetadata(string.Empty));

        public string FifthEnumItem
        {
            get { return (string)GetValue(FifthEnumItemProperty); }
            set { SetValue(FifthEnumItemProperty, value); }
        }

        public static readonly DependencyProperty FourthEnumItemProperty =
        DependencyProperty.Register("FourthEnumItem", typeof(string), typeof(EnumConverterModel), new FrameworkPropertyMetadata(string.Empty));
       
        public string FourthEnumItem
        {
            get { return (string)GetValue(FourthEnumItemProperty); }
            set { SetValue(FourthEnumItemProperty, value); }
        }


    }
}
