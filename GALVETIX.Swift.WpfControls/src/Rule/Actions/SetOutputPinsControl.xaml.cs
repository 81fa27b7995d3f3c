/*
 * Edits a set-output-pins rule action in a modal dialog and builds its text summary.
 * ShowFunctionEditor puts the pin operation and the function's first pin into two combo boxes,
 * opens the dialog, and on OK replaces the function's pin list with the single chosen pin. The OK
 * and Cancel handlers set DialogResult, which ShowFunctionEditor reads after the dialog returns.
 * GetDescriptionText renders the operation, the first pin and a closing text as three flagged
 * parts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.FuncWControlAndValue;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.Properties;

namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Interaction logic for SetOutputPinsControl.xaml
    /// </summary>
    public partial class SetOutputPinsControl : UserControl, IFunctionEditor
    {
        /// <summary>
        /// Pin control descriptions
        /// </summary>
        public static readonly Dictionary<TOutputPinsControl, string> PinControlDecriptions = new Dictionary<TOutputPinsControl, string>()
                                                                                             {
                                                                                                 { TOutputPinsControl.SetOutputPins, Properties.Resources.PinOutputSet },
                                                                                                 { TOutputPinsControl.ClearOutputPins, Properties.Resources.PinOutputClear },
                                                                                                 { TOutputPinsControl.ToggleOutputPins, Properties.Resources.PinOutputToggle },
                                                                                             };

        /// <summary>
        /// PIN descriptions
        /// </summary>
        public static Dictionary<SwiftOutputPins, string> PoutsDescriptions = new Dictionary<SwiftOutputPins, string>()
                                                                              {
                                                                                  { SwiftOutputPins.Pout10, Properties.Resources.Pout1 },
                                                                                  { SwiftOutputPins.Pout11, Properties.Resources.Pout2 },
                                                                                  { SwiftOutputPins.Pout12, Properties.Resources.Pout3 },
                                                                                  { SwiftOutputPins.Pout13, Properties.Resources.Pout4 },
                                                                                  { SwiftOutputPins.Pout14, Properties.Resources.Pout5 },
                                                                                  { SwiftOutputPins.Pout15, Properties.Resources.Pout6 },
                                                                                  { SwiftOutputPins.Pout16, Properties.Resources.Pout7 },

                                                                              };

        /// <summary>
        /// Starts false, so the edit counts as accepted only after ButtonOk_Click has run on this
        /// instance.
        /// </summary>
        private bool m_dialogResult;

        public SetOutputPinsControl()
        {
            InitializeComponent();
        }

        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            this.CloseWindow();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.CloseWindow();
        }

        public bool DialogResult
        {
            get { return m_dialogResult; }
            set { m_dialogResult = value; }
        }

        /// <summary>
        /// Returns false and leaves the function unchanged when the dialog is not accepted. The
        /// function must be a SwiftElFuncSetOutputPins, or the cast throws.
        /// </summary>
        public bool ShowFunctionEditor(SwiftElFunction function, object parentControl, SwiftElConfiguration elConfig)
        {
            SwiftElFuncSetOutputPins func = (SwiftElFuncSetOutputPins)function;

            ControlBox.SelectedValue = func.Control;
            // Only the first pin is shown, even when Pins holds several. An empty list gives the
            // enum's default value; if no combo item matches it, the selection stays empty and
            // Pout10 is chosen below.
            CbEvent.SelectedValue = func.Pins.FirstOrDefault();

            if (CbEvent.SelectedValue == null)
            {
                CbEvent.SelectedValue = SwiftOutputPins.Pout10;
            }

            this.ShowDialog(parentControl as DependencyObject, func.GetFunctionLocalization(elConfig));

            // Anything other than the OK button leaves DialogResult false, so neither the
            // operation nor the pin list is touched.
            if (DialogResult == false)
            {
                return false;
            }

            func.Control = (TOutputPinsControl)ControlBox.SelectedValue;
            // Clearing before adding leaves exactly one pin, so a function that held three pins
            // keeps only the one chosen in the dialog.
            func.Pins.Clear();
            func.Pins.Add((SwiftOutputPins)CbEvent.SelectedValue);

            return true;
        }

        /// <summary>
        /// Returns three parts in order: the localized operation flagged false, the first pin's
        /// localized name flagged true, and the fixed closing text flagged false. With an empty
        /// Pins list, the pin part uses the enum's default value.
        /// </summary>
        public List<KeyValuePair<bool, string>> GetDescriptionText(SwiftElFunction function, SwiftElConfiguration elConfig, SwiftElEventModule rule)
        {
            SwiftElFuncSetOutputPins func = (SwiftElFuncSetOutputPins)function;

            List<KeyValuePair<bool, string>> reportText = new List<KeyValuePair<bool, string>>();

            KeyValuePair<bool, string> ctrlpart = new KeyValuePair<bool, string>(false, func.Control.Localize());
            KeyValuePair<bool, string> stxt = new KeyValuePair<bool, string>(true, func.Pins.FirstOrDefault().Localize());  
            KeyValuePair<bool, string> postxt = new KeyValuePair<bool, string>(false, Properties.Resources.txtOfTelemetry);  

            reportText.Add(ctrlpart);
            reportText.Add(stxt);
            reportText.Add(postxt);

            return reportText;
        }

    }
}
