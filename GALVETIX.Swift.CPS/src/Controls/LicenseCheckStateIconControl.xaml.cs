/*
 * User control that holds a license validation state in a bindable dependency property, set to
 * NoValidation once its XAML is loaded.
 */
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.ViewModels;

namespace GALVETIX.Swift.CPS.Controls
{
    public partial class LicenseCheckStateIconControl : UserControl
    {
        #region Constructors

        public LicenseCheckStateIconControl()
        {
            InitializeComponent();
            // The property is registered without metadata, so this assignment is what makes
            // NoValidation the starting state.
            LicState = LicenseKeyValiationMode.NoValidation;
        }

        #endregion

        public static readonly DependencyProperty LicStateProperty =
            DependencyProperty.Register("LicState", typeof(LicenseKeyValiationMode), typeof(LicenseCheckStateIconControl));

        public LicenseKeyValiationMode LicState
        {
            get { return (LicenseKeyValiationMode)GetValue(LicStateProperty); }
            set { SetValue(LicStateProperty, value); }
        }

    }
}
