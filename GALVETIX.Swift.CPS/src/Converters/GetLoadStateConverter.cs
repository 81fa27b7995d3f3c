/*
 * Reduces the first value of a multi-binding to one EnumLoadState. A SessionRecordWrapper or
 * LoadingRecord yields its own state. A SuperSessionWrapper combines the states of its sessions by
 * priority. Fewer than two values, or a first value of any other type, give NotLoaded. Only the
 * count of the second value is checked; its content is never read.
 */
using System;
using System.Windows.Data;
using GALVETIX.Swift.CPS.UIModels.MultiUploader;
using GALVETIX.Swift.WpfControls.ReadMemory;

namespace GALVETIX.Swift.CPS.Converters
{
    public class GetLoadStateConverter: IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // At least two values are required even though only values[0] is inspected.
            if (values == null || values.Length < 2)
            {
                return EnumLoadState.NotLoaded;
            }

            if (values[0] is SessionRecordWrapper sessionRecord)
            {
                return sessionRecord.LoadState;
            }

            if (values[0] is LoadingRecord loadState)
            {
                return loadState.Result;
            }

            if (values[0] is SuperSessionWrapper superSession)
            {
                // An empty session list gives NotLoaded. A single session passes its state through
                // unchanged and skips the tally.
                if (superSession.SessionsList.Count == 0)
                {
                    return EnumLoadState.NotLoaded;
                }

                if (superSession.SessionsList.Count == 1)
                {
                    return superSession.SessionsList[0].LoadState;
                }

                // Each counter tallies sessions in one state. A session whose state matches none
                // of these five adds to no counter.
                int iNotLoadedCounter = 0;
                int iSuccessfullyLoadedCounter = 0;
                int iCanceledCounter = 0;
                int iErrorCounter = 0;
                int iReadyToResumeCounter = 0;

                foreach (SessionRecordWrapper sessionItem in superSession.SessionsList)
                {
                    if (sessionItem.LoadState == EnumLoadState.NotLoaded)
                    {
                        iNotLoadedCounter++;
                    }

                    if (sessionItem.LoadState == EnumLoadState.SuccessfullyLoaded)
                    {
                        iSuccessfullyLoadedCounter++;
                    }

                    if (sessionItem.LoadState == EnumLoadState.Canceled)
                    {
                        iCanceledCounter++;
                    }

                    if (sessionItem.LoadState == EnumLoadState.Error)
                    {
                        iErrorCounter++;
                    }

                    if (sessionItem.LoadState == EnumLoadState.ReadyToResume)
                    {
                        iReadyToResumeCounter++;
                    }
                }

                // Priority order: any Error wins, then any Canceled, then any ReadyToResume.
                // SuccessfullyLoaded is returned only when every session succeeded. For example,
                // states {SuccessfullyLoaded, Canceled, Error} give Error, while
                // {SuccessfullyLoaded, NotLoaded} fall through to NotLoaded.
                if (iErrorCounter > 0)
                {
                    return EnumLoadState.Error;
                }

                if (iCanceledCounter > 0)
                {
                    return EnumLoadState.Canceled;
                }

                if (iReadyToResumeCounter > 0)
                {
                    return EnumLoadState.ReadyToResume;
                }

                if (iSuccessfullyLoadedCounter == superSession.SessionsList.Count)
                {
                    return EnumLoadState.SuccessfullyLoaded;
                }

                return EnumLoadState.NotLoaded;
            }

            return EnumLoadState.NotLoaded;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unlike the other converters, this one throws a plain Exception rather than
            // NotImplementedException.
            throw new Exception("GetLoadStateConverter: ConvertBack is not implemented");
        }
    }
}
