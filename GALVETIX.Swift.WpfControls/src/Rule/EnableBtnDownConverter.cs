/*
 * Converters for rule-editor bindings. Two multi-value converters enable the move-down and move-up
 * buttons from a collection and an index, accepting the two values in either order. Two width
 * converters compute an event body's maximum and minimum width and return zero in narrow mode.
 * Every ConvertBack throws, so these converters work only in one-way bindings.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using GALVETIX.Common.Helpers;
namespace GALVETIX.Swift.WpfControls.Rule
{
    public class EnableBtnDownConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Fewer than two bound values disables the button.
            if (values == null || values.Length < 2)
            {
                return false;
            }
            ICollection collection = null;
            int index = -1;
            bool isEstimated = false;
            //Первый элемент это коллекция, а второй индекс
            collection = values[0] as ICollection;
            if (collection != null)
            {
                // ConvertToInt falls back to -1 for a value it cannot convert, which the check
                // below rejects.
                index = ConvertHelper.ConvertToInt(values[1], index);
                isEstimated = true;
            }
            else
            {
                //Первый элемент это индекс, а второй коллекция
                collection = values[1] as ICollection;
                if (collection != null)
                {
                    index = ConvertHelper.ConvertToInt(values[0], index);
                    isEstimated = true;
                }
            }

            //если нет не 1, ни второго условия не подходят, то возвращается false
            if (!isEstimated || index < 0 || collection == null || collection.Count <= 1)
            {
                return false;
            }

            // Down is enabled only when the item is not the last; for example, with Count 3,
            // indexes 0 and 1 give true and index 2 gives false.
            if (index >= (collection.Count - 1))
            {
                return false;
            }

            return true;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException(this.GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
    }

    public class EnableBtnUpConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null || values.Length < 2)
            {
                return false;
            }
            ICollection collection = null;
            int index = -1;
            bool isEstimated = false;
            collection = values[0] as ICollection;
            if (collection != null)
            {
                index = ConvertHelper.ConvertToInt(values[1], index);
                isEstimated = true;
            }
            else
            {
                collection = values[1] as ICollection;
                if (collection != null)
                {
                    index = ConvertHelper.ConvertToInt(values[0], index);
                    isEstimated = true;
                }
            }

            // An empty or single-item collection disables the button, as does a negative or
            // unconvertible index.
            if (!isEstimated || index < 0 || collection == null || collection.Count <= 1)
            {
                return false;
            }

            // For example, with Count 3, index 0 gives false and indexes 1 and 2 give true.
            return index > 0;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException(this.GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
    }
    
    #region роли
    public class EventBodyMaxWidthMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // In the designer a boxed int 10000 is returned rather than a double.
            if (Common.Base.IsInDesignMode)
            {
                return 10000;
            }

            bool isNarrowWidth = false;
            double width = 500;
            // Values are read in any order: a bool sets narrow mode, and every other value is read
            // as the width with a default of 500, so the last non-bool value wins.
            foreach (object value in values)
            {
                if (value is bool)
                {
                    isNarrowWidth = (bool)value;
                }
                else
                {
                    width = ConvertHelper.ConvertToDouble(value, 500);
                }
            }

            if (isNarrowWidth)
            {
                return 0d;
            }

            // Reserves 150 for other content: width 500 gives 350, while width 100 gives -50,
            // which is below 10, so half the width (50) is used instead.
            double texWidth = width - 150;
            if (texWidth < 10)
            {
                texWidth = width / 2;
            }
            return texWidth;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new Exception("EventBodyMaxWidthMultiConverter: ConvertBack is not implemented");
        }
    }

    public class EventBodyMinWidthConverter : IValueConverter
    {
        //Должен возвращать ширину границы редактирования условий об узком и широком представлениях
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The converter parameter supplies the minimum width from XAML, defaulting to 150 when
            // it cannot be converted.
            bool isNarrowWidth = ConvertHelper.ConvertToBool(value);
            double minWidth = ConvertHelper.ConvertToDouble(parameter, 150);
            if (isNarrowWidth)
            {
                return 0d;
            }
            
            return minWidth;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException(this.GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
    }

    #endregion роли
}
