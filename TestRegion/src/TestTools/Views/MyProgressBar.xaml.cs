/*
 * Shows progress while device history for a date range is fetched on a background worker, then
 * exposes the fetched records and signals completion. Start runs the fetch off the UI thread and
 * turns the device's progress callbacks into percentages. The completion handler stores the result
 * in report, hides the control and raises Complete. Complete is also raised on error, on
 * cancellation and on a null result, and report is not assigned on those paths.
 */
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.Proto;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace TestTools.Views
{
    /// <summary>
    /// Interaction logic for MyProgressBar.xaml
    /// </summary>
    public partial class MyProgressBar : UserControl
    {
        SwiftDevice device;
        DateTime from, to;

        public event EventHandler Complete;
        public List<MixedData> report;

        /// <summary>
        /// Sets the caption and the bar from the new value's string form, so that string must parse
        /// as a double. Nothing happens when the text is unchanged.
        /// </summary>
        private static void OnValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var oldValue = e.OldValue.ToString();
            var newValue = e.NewValue.ToString();

            if (oldValue != newValue)
            {
                var numberBox = obj as MyProgressBar;
                numberBox.TextValue.Text = "Overall Progress: " + newValue + "%";
                numberBox.ProgrValue.Value = Double.Parse(newValue);
            }
        }

        public MyProgressBar(SwiftDevice _device, DateTime _from, DateTime _to)
        {
            InitializeComponent();
            device = _device;
            from = _from;
            to = _to;
        }

        protected virtual void OnThresholdReached(EventArgs e)
        {
            Complete?.Invoke(this, e);
        }

        public void Start()
        {
            if (device != null)
            {
                // Device progress is scaled against the first value seen, so the bar starts at 0
                // even when the device's counter does not.
                long firstValue = -1;
                var worker = new BackgroundWorker();
                worker.DoWork += (object sender, DoWorkEventArgs args) =>
                {
                    var progeress = new SwiftProgress(delegate { });
                    progeress.ProgressChanged += (object sender3, SwiftProgressEventArgs e3) =>
                    {
                        try
                        {
                            if (firstValue < 0)
                                firstValue = e3.Progress;
                            // For example, a first value of 200, a max of 1200 and a current value
                            // of 700 give (700-200)*100/(1200-200) = 50. Any exception from this
                            // calculation or from the report is swallowed, so that update is
                            // dropped.
                            worker?.ReportProgress((int)((e3.Progress - firstValue)*100/(e3.ProgressMax - firstValue)));
                        }
                        catch (Exception)
                        {
                        }
                    };
                    // The status string is passed as user state, but the ProgressChanged handler
                    // reads only the percentage.
                    worker.ReportProgress(0, string.Format("Load history")); 

                    args.Result = device.SupportHistory.GetDeviceHistory(from, to, progeress);
                };

                // Only a non-null result is stored into report. It is assigned before Complete
                // fires, so handlers can read it. An error is shown in a message box before
                // Complete is raised.
                worker.RunWorkerCompleted += (sender, args) =>
                {
                    if (args.Error != null)
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            return MessageBox.Show(args.Error.Message);
                        });
                        worker.Dispose();
                        OnThresholdReached(new EventArgs());
                        return;
                    }
                    if (args.Cancelled) 
                    {
                        worker.Dispose();
                        OnThresholdReached(new EventArgs());
                        return;
                    }

                    // Every path out of this handler disposes the worker and raises Complete.
                    if (args.Result != null)
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {

                            report = (List<MixedData>)args.Result;

                            ProgrValue.Value = 100;
                            TextValue.Text = "Overall Progress: 100 %";

                            worker.Dispose();
                            Visibility = Visibility.Collapsed;
                            OnThresholdReached(new EventArgs());
                        });
                    }
                    else
                    {
                        worker.Dispose();
                        OnThresholdReached(new EventArgs());
                    }

                };

                // BackgroundWorker raises this event on the context captured by RunWorkerAsync, so
                // when Start is called from the UI thread the controls can be set directly.
                worker.ProgressChanged += (object sender, ProgressChangedEventArgs args) =>
                    {
                        ProgrValue.Value = args.ProgressPercentage;
                        TextValue.Text = "Overall Progress: " +ProgrValue.Value+" %";
                        
                    };

                worker.WorkerReportsProgress = true;

                worker.RunWorkerAsync();
                worker.WorkerSupportsCancellation = true;

            }
        }
    }
}
