/*
 * Sets two sliders from the markup to base unit μs and current unit s, then lets two buttons push
 * the same large range and value into them, one slider through ValueInt and one through
 * ValueFloat.
 */
using GALVETIX.Common.Enums;
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.DebugFolder
{
    /// <summary>
    /// Interaction logic for SliderTest.xaml
    /// </summary>
    public partial class SliderTest : Window
    {
        public SliderTest()
        {
            this.InitializeComponent();
            numSlide.BaseUnit = EnumTime.μs;
            numSlide.CurrentUnit = GALVETIX.Common.Enums.EnumTime.s;

            floatSlide.BaseUnit = EnumTime.μs;
            floatSlide.CurrentUnit = GALVETIX.Common.Enums.EnumTime.s;
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            // The values exceed int range, and the value 10000000000 lies midway between the new
            // minimum and maximum.
            numSlide.MinValue = 5000000000;
            numSlide.MaxValue = 20000000000;
            numSlide.ValueInt = 10000000000;
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // This repeats the first handler's numbers, this time through the float value.
            floatSlide.MinValue = 5000000000;
            floatSlide.MaxValue = 20000000000;
            floatSlide.ValueFloat = 10000000000;
        }
    }
}
