using System;
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.WpfControls.NumericControl
{
    /// <summary>
    /// A range of whole numbers, from ValueFirst to ValueSecond, each within MinValue and MaxValue.
    /// Raising the first value above the second moves the second up with it, and lowering the
    /// second below the first moves the first down.
    /// </summary>
    public partial class NumericRangeControl : UserControl
    {
        private bool m_updating;

        public NumericRangeControl()
        {
            InitializeComponent();
            MinValue = 0;
            MaxValue = int.MaxValue;
        }

        public long MinValue
        {
            get { return firstBox.MinValue; }
            set
            {
                firstBox.MinValue = value;
                secondBox.MinValue = value;
            }
        }

        public long MaxValue
        {
            get { return firstBox.MaxValue; }
            set
            {
                firstBox.MaxValue = value;
                secondBox.MaxValue = value;
                ValueFirst = Math.Min(firstBox.ValueInt, value);
                ValueSecond = Math.Min(secondBox.ValueInt, value);
            }
        }

        public long? ValueFirst
        {
            get { return firstBox.ValueInt; }
            set { firstBox.ValueInt = value ?? MinValue; }
        }

        public long? ValueSecond
        {
            get { return secondBox.ValueInt; }
            set { secondBox.ValueInt = value ?? MinValue; }
        }

        private void firstBox_ValueChanged(object sender, EventArgs e)
        {
            if (!m_updating && firstBox.ValueInt > secondBox.ValueInt)
            {
                m_updating = true;
                secondBox.ValueInt = firstBox.ValueInt;
                m_updating = false;
            }
        }

        private void secondBox_ValueChanged(object sender, EventArgs e)
        {
            if (!m_updating && secondBox.ValueInt < firstBox.ValueInt)
            {
                m_updating = true;
                firstBox.ValueInt = secondBox.ValueInt;
                m_updating = false;
            }
        }
    }
}
