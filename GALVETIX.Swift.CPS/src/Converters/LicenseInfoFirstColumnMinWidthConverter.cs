/*
 * Finds the widest first column among the Grids below the first ItemsControl in a multi-binding's
 * values, so that one column's minimum width can follow the widest rendered first column. Returns
 * 0 when no ItemsControl is present or no Grid has columns.
 */
using GALVETIX.Swift.CPS.Helpers;
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALVETIX.Swift.CPS.Converters
{
    public class LicenseInfoFirstColumnMinWidthConverter: IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double dRes = 0;

            ItemsControl oItemsControl = null;
            // Only the first ItemsControl found among the values is used; the other values are not
            // read.
            foreach (object oObj in values)
            {
                oItemsControl = oObj as ItemsControl;
                if (oItemsControl != null)
                {
                    break;
                }
            }

            if (oItemsControl != null)
            {
                // ActualWidth reflects completed layout and is 0 before a Grid is measured, so the
                // result depends on layout having run when the binding updates.
                foreach (object oObj in WpfHelper.FindObjectsDown(oItemsControl, typeof(Grid)))
                {
                    if (oObj is Grid oGrid)
                    {
                        if (oGrid.ColumnDefinitions != null && oGrid.ColumnDefinitions.Count > 0 && oGrid.ColumnDefinitions[0].ActualWidth > dRes)
                        {
                            dRes = oGrid.ColumnDefinitions[0].ActualWidth;
                        }
                    }
                }
            }

            return dRes;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // ConvertBack throws, so the binding must be one-way.
            throw new NotImplementedException(GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
    }
}
