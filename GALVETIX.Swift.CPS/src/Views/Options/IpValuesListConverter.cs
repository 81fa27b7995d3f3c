/*
 * Turns one or more bound collections of connection records into a list of distinct OTAP IP
 * addresses, newest first. Convert merges every ConnectionDataRecord from the bound values into
 * one list and passes it to SortConnectionHistory, which orders it by LastUse. It then keeps
 * records whose connection type is OTAP and whose remote connection type matches the current user
 * setting. Addresses are compared by their text form, so a repeated address keeps only its most
 * recent occurrence.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Net;
using System.Windows.Data;
using GALVETIX.Common.Helpers;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.UIModels.ConnectionManager;

namespace GALVETIX.Swift.CPS.Views.Options
{
    public class IpValuesListConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // When nothing is bound, this is returned empty, so the target gets an empty
            // collection rather than null.
            var result = new ObservableCollection<IPAddress>();

            var strList = new List<String>();

            var sourceList = new List<ConnectionDataRecord>();

            if (values == null || values.Length < 1)
            {
                return result;
            }

            // Values of any other type are ignored, so several record collections bound together
            // are merged into one list.
            foreach (var val in values)
            {
                if (val is ObservableCollection<ConnectionDataRecord>)
                {
                    foreach (var conData in (val as ObservableCollection<ConnectionDataRecord>))
                    {
                        sourceList.Add(conData);
                    }
                }
                else if (val is IEnumerable<ConnectionDataRecord>)
                {
                    foreach (var conData in (val as IEnumerable<ConnectionDataRecord>))
                    {
                        sourceList.Add(conData);
                    }
                }
            }

            var sortedSourceList = SortConnectionHistory(sourceList);

            foreach (var cd in sortedSourceList)
            {
                if (cd.ConnectionType == ConnectionEnum.OTAP && cd.RemoteConnectionType == UserSettings.Current.RemoteConnectionType)
                {
                    var ipString = cd.IPAddress?.ToString();
                    if (!string.IsNullOrWhiteSpace(ipString) && !strList.Contains(ipString) && ipString != "0.0.0.0")
                    {
                        result.Add(cd.IPAddress);
                        strList.Add(ipString);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Selection sort by LastUse, newest first: each pass scans the remaining records, moves
        /// the one with the latest LastUse to the output, and removes it. The comparison is strict,
        /// so ties keep their input order, and records at DateTime.MinValue end up last in their
        /// original order.
        /// </summary>
        public static List<ConnectionDataRecord> SortConnectionHistory(IEnumerable<ConnectionDataRecord> historyLst)
        {
            List<ConnectionDataRecord> unsortedHistoryLst = new List<ConnectionDataRecord>();

            foreach (var d in historyLst)
            {
                unsortedHistoryLst.Add(d);
            }

            List<ConnectionDataRecord> sortedHistoryLst = new List<ConnectionDataRecord>();

            while (unsortedHistoryLst.Count > 0)
            {
                var lastuse = DateTime.MinValue;
                var keeperData = unsortedHistoryLst[0];

                foreach (var data in unsortedHistoryLst)
                {
                    if (data.LastUse > lastuse)
                    {
                        lastuse = data.LastUse;
                        keeperData = data;
                    }
                }
                sortedHistoryLst.Add(keeperData);
                unsortedHistoryLst.Remove(keeperData);
            }
            return sortedHistoryLst;

        }


        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException(GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
    }
}
