/*
 * Adds delayed correction on top of NumericIntControl. After load, ValueInt is clamped to
 * MinValue..MaxValue. A 50 ms timer, started only when UpDownStep exceeds 1 or MinValueSoft
 * exceeds MinValue, rounds the value to UpDownStep and raises it to MinValueSoft once the delay
 * since the last text change has passed. Losing focus or unloading corrects at once, and
 * IsErrorSoft tracks whether the value still breaks those rules.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using GALVETIX.Common.Helpers;

namespace GALVETIX.Swift.WpfControls.NumericControl
{
    public class NumericIntegerControl : NumericIntControl
    {
        private DispatcherTimer m_timer;
        /// <summary>
        /// Time of the last text change, stamped by IntControlTBox_TextChanged; it stays MaxValue
        /// until the first change.
        /// </summary>
        private DateTime m_lastDataChanged = DateTime.MaxValue;

        public NumericIntegerControl()
        {
            Loaded += NumericIntegerControl_Loaded;
            Unloaded += NumericIntegerControl_Unloaded;
        }

        private void fixValueIfIncorrect()
        {
            if (ValueInt < MinValue) ValueInt = MinValue;
            if (ValueInt > MaxValue) ValueInt = MaxValue;
        }

        private void NumericIntegerControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Clamping is delayed 100 ms and posted to the dispatcher, so it runs later on the UI
            // thread rather than inside Loaded. Errors in the worker are swallowed.
            ThreadPool.QueueUserWorkItem(b =>
            {
                try
                {
                    Thread.Sleep(100);
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => fixValueIfIncorrect()));
                }
                catch
                {
                }
            });

            // Each handler is detached before it is attached because Loaded can fire more than
            // once, which would otherwise stack duplicate handlers.
            intControlTBox.TextChanged -= IntControlTBox_TextChanged;
            intControlTBox.TextChanged += IntControlTBox_TextChanged;

            if (UpDownStep > 1 || MinValueSoft > MinValue)
                startTimer();

            IsErrorSoft = false;

            intControlTBox.LostFocus -= IntControlTBox_LostFocus;
            intControlTBox.LostFocus += IntControlTBox_LostFocus;

            LostFocus -= NumericIntegerControl_LostFocus;
            LostFocus += NumericIntegerControl_LostFocus;
        }

        private void NumericIntegerControl_LostFocus(object sender, RoutedEventArgs e)
        {
            testAndCorrectValue(true);
        }

        private void IntControlTBox_LostFocus(object sender, RoutedEventArgs e)
        {
            testAndCorrectValue(true);
        }

        private void NumericIntegerControl_Unloaded(object sender, RoutedEventArgs e)
        {
            stopTimer();

            intControlTBox.TextChanged -= IntControlTBox_TextChanged;
            intControlTBox.LostFocus -= IntControlTBox_LostFocus;

            LostFocus -= NumericIntegerControl_LostFocus;

            // One last immediate correction, so a value left mid-edit is still corrected.
            testAndCorrectValue(true);
        }

        private void IntControlTBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            m_lastDataChanged = DateTime.Now;
        }

        private void startTimer()
        {
            // Stopping first leaves only one timer ticking when startTimer is called again.
            stopTimer();

            m_timer = new DispatcherTimer();
            m_timer.Interval = new TimeSpan(0, 0, 0, 0, 50);
            m_timer.Tick += timer_Tick;
            m_timer.Start();
        }

        private void stopTimer()
        {
            if (m_timer != null)
            {
                m_timer.Stop();
                m_timer.Tick -= timer_Tick;
                m_timer = null;
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            testAndCorrectValue();
        }

        private void testAndCorrectValue(bool immediately = false)
        {
            // Delay before correcting; for example, IntervalCorrectionValueSeconds 1.5 gives 1500
            // ms. Immediate calls use 0.
            double durationMs = IntervalCorrectionValueSeconds * 1e3;
            if (immediately) durationMs = 0;

            // The caret position is saved so it can be put back after ValueInt is rewritten.
            int oldSel = intControlTBox.SelectionStart;
            if (UpDownStep > 1 && DateHelper.TimeExpired(m_lastDataChanged, durationMs) && ValueInt % UpDownStep != 0)
            {
                ValueInt = Round(ValueInt, UpDownStep);
                if (ValueInt < MinValueSoft) ValueInt = MinValueSoft;
                intControlTBox.SelectionStart = oldSel;
            }
            else if (DateHelper.TimeExpired(m_lastDataChanged, durationMs) && ValueInt < MinValueSoft)
            {
                ValueInt = MinValueSoft;
                intControlTBox.SelectionStart = oldSel;
            }
            // The error state is recomputed on every call, whether or not a correction was made.
            // It also flags values above MaxValue, which this method never lowers.
            if (ValueInt != Round(ValueInt, UpDownStep) || ValueInt < MinValueSoft || ValueInt > MaxValue)
            {
                IsErrorSoft = true;
            }
            else IsErrorSoft = false;
        }
    }
}
