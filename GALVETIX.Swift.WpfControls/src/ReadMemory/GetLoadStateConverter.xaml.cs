/*
 * Turns the first value of a multi-binding into one EnumLoadState for display. A
 * SessionRecordWrapper gives its own LoadState. A SuperSessionWrapper gives a combined state from
 * its SessionsList, ranked so that activity and failure outweigh completion. Any other value, or
 * fewer than two bound values, gives NotLoaded. Conversion runs in one direction only.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;


namespace GALVETIX.Swift.WpfControls.ReadMemory
{
    public class GetLoadStateConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A null array or fewer than two values counts as nothing loaded. Below this point,
            // only values[0] is read.
            if ((values == null) || (values.Length < 2))
            {
                return EnumLoadState.NotLoaded;
            }

            SessionRecordWrapper srw = values[0] as SessionRecordWrapper;
            if (srw != null)
            {
                return srw.LoadState;
            }

            SuperSessionWrapper ssw = values[0] as SuperSessionWrapper;
            if (ssw != null)
            {
                // An empty group is NotLoaded. A single session passes its state through
                // unchanged, which skips the tally.
                if (ssw.SessionsList.Count == 0)
                {
                    return EnumLoadState.NotLoaded;
                }
                else if (ssw.SessionsList.Count == 1)
                {
                    return ssw.SessionsList[0].LoadState;
                }

                int cntNotLoaded = 0;
                int cntLoaded = 0;
                int cntLoading = 0;
                int cntCancelling = 0;
                int cntError = 0;
                for (int i=0; i<ssw.SessionsList.Count; ++i)
                {
                    // Each session adds to the counter for its state. A state outside these five
                    // adds to none of them.
                    SessionRecordWrapper s = ssw.SessionsList[i];
                    if (s.LoadState == EnumLoadState.NotLoaded)
                    {
                        ++cntNotLoaded;
                    }
                    if (s.LoadState == EnumLoadState.Loaded)
                    {
                        ++cntLoaded;
                    }
                    if (s.LoadState == EnumLoadState.Loading)
                    {
                        ++cntLoading;
                    }
                    if (s.LoadState == EnumLoadState.Cancelling)
                    {
                        ++cntCancelling;
                    }
                    if (s.LoadState == EnumLoadState.Error)
                    {
                        ++cntError;
                    }
                }

                // The checks run in priority order: Cancelling, then Loading, then Error, then all
                // Loaded. For example, states Loaded, Error and Loading give Loading. States
                // Loaded and NotLoaded give NotLoaded, because Loaded needs every session to be
                // Loaded.
                if (cntCancelling > 0)
                {
                    return EnumLoadState.Cancelling;
                }
                if (cntLoading > 0)
                {
                    return EnumLoadState.Loading;
                }
                if (cntError > 0)
                {
                    return EnumLoadState.Error;
                }
                if (cntLoaded == ssw.SessionsList.Count)
                {
                    return EnumLoadState.Loaded;
                }

                return EnumLoadState.NotLoaded;
            }            

            return EnumLoadState.NotLoaded;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // This throws on any call, so bindings that use this converter must stay one-way.
            throw new Exception("GetLoadStateConverter: ConvertBack is not implemented");
        }
    }
}
