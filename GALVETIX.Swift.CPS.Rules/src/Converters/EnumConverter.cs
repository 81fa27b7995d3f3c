/*
 * WPF value converters that turn rule enum values into localized caption strings for display and,
 * in most cases, turn the caption text back into the enum. Each converter reads its captions from
 * a private EnumConverterModel, or from two TextBlocks, whose properties are filled by calling
 * SetBinding on small resource objects. Convert picks the property that matches the enum member,
 * and ConvertBack compares incoming text against the same properties. Most converters redo these
 * bindings on every call, while AddReportConverter and EnumLogicBeaconConditConverter bind once in
 * their constructors. ConvertBack drops a "Label:" prefix before matching, and text that matches
 * nothing throws in most converters.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using GALVETIX.Swift.CPS.Rules.Models;
using GALVETIX.Swift.CPS.Rules.Properties.Bindings;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.Decorator.Enums;

namespace GALVETIX.Swift.CPS.Rules.Converters {
    /// <summary>
    /// One-way: ConvertBack always returns null, so a two-way binding never writes back through it.
    /// </summary>
    public class SendTextRadioGroupConverter : IValueConverter {
        /// <summary>
        /// Holds the two caption properties that Convert reads; it lives as long as the converter
        /// and is bound again at the start of every non-empty call.
        /// </summary>
        EnumConverterModel enum1 = new EnumConverterModel();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // A null value, or one whose ToString is empty, skips the lookup and returns null; an
            // enum member other than Radios or RadioGroup also falls through to the final null.
            if ((value != null) && (!String.IsNullOrEmpty(value.ToString()))) {
                // Binding the localized resources into enum1 copies the current-language strings
                // into its properties before they are read.
                RadioID radioId = new RadioID();
                GroupID groupId = new GroupID();
                radioId.SetBinding(enum1, EnumConverterModel.FirstEnumItemProperty);
                groupId.SetBinding(enum1, EnumConverterModel.SecondEnumItemProperty);
                // The unboxing cast throws InvalidCastException if value is not an
                // EnumSendTextCondition.
                if ((EnumSendTextCondition)value == EnumSendTextCondition.Radios)
                    return enum1.FirstEnumItem;
                if ((EnumSendTextCondition)value == EnumSendTextCondition.RadioGroup)
                    return enum1.SecondEnumItem;
            }
            // Null tells the binding there is no caption for this value.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                    CultureInfo culture) {
            return null;
        }

    }
    /// <summary>
    /// Maps the four EnumNumberString members, in order, to the first through fourth caption
    /// properties and back; for example String3 shows ThirdEnumItem, and that same text converts
    /// back to String3.
    /// </summary>
    public class EnumStringTextConverter : IValueConverter {
        EnumConverterModel enum1 = new EnumConverterModel();
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if ((value != null) && (!String.IsNullOrEmpty(value.ToString()))) {
                String1 string1 = new String1();
                String2 string2 = new String2();
                String3 string3 = new String3();
                String4 string4 = new String4();
                string1.SetBinding(enum1, EnumConverterModel.FirstEnumItemProperty);
                string2.SetBinding(enum1, EnumConverterModel.SecondEnumItemProperty);
                string3.SetBinding(enum1, EnumConverterModel.ThirdEnumItemProperty);
                string4.SetBinding(enum1, EnumConverterModel.FourthEnumItemProperty);
                // Each comparison unboxes value again, and the checks run in member order; a
                // member outside String1 to String4 matches none of them and returns null.
                if ((EnumNumberString)value == EnumNumberString.String1)
                    return enum1.FirstEnumItem;
                if ((EnumNumberString)value == EnumNumberString.String2)
                    return enum1.SecondEnumItem;
                if ((EnumNumberString)value == EnumNumberString.String3)
                    return enum1.ThirdEnumItem;
                if ((EnumNumberString)value == EnumNumberString.String4)
                    return enum1.FourthEnumItem;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                    CultureInfo culture) {

            if (value == null)
                return null;

            // With more than one colon only the second segment is kept: "A: B: C" splits into
            // three parts, and part [1] trimmed gives "B".
            string name = value.ToString();
            // The text after the first colon is kept, so display items like "Label: Text" match
            // the bare localized string.
            if (name.Contains(":"))
                name = name.Split(':')[1].Trim();

            // The captions are bound again here, so the comparisons below use the same current
            // strings that Convert produced.
            String1 string1 = new String1();
            String2 string2 = new String2();
            String3 string3 = new String3();
            String4 string4 = new String4();
            string1.SetBinding(enum1, EnumConverterModel.FirstEnumItemProperty);
            string2.SetBinding(enum1, EnumConverterModel.SecondEnumItemProperty);
            string3.SetBinding(enum1, EnumConverterModel.ThirdEnumItemProperty);
            string4.SetBinding(enum1, EnumConverterModel.FourthEnumItemProperty);

            // String == is an ordinal, case-sensitive comparison, so "text b" does not match "Text
            // B"; if two captions were equal, the earlier check would win.
            if (name == enum1.FirstEnumItem)
                return EnumNumberString.String1;
            if (name == enum1.SecondEnumItem)
                return EnumNumberString.String2;
            if (name == enum1.ThirdEnumItem)
                return EnumNumberString.String3;
            if (name == enum1.FourthEnumItem)
                return EnumNumberString.String4;

            // Text that matches no localized item throws instead of returning a default.
            throw new Exception(string.Format("Cannot convert, unknown value {0}", value));
        }
    }
    /// <summary>
    /// Converts the same two EnumSendTextCondition members as SendTextRadioGroupConverter, but
    /// takes its captions from the Radios and RadioGroup resources and supports ConvertBack.
    /// </summary>
    public class EnumSendTextConverter : IValueConverter {
        EnumConverterModel enum1 = new EnumConverterModel();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if ((value != null) && (!String.IsNullOrEmpty(value.ToString()))) {
                // The locals are recreated on every call, so nothing from an earlier call carries
                // over into enum1's bindings.
                Radios _radios = new Radios();
                RadioGroup _radioGroup = new RadioGroup();
                _radios.SetBinding(enum1, EnumConverterModel.FirstEnumItemProperty);
                _radioGroup.SetBinding(enum1, EnumConverterModel.SecondEnumItemProperty);
                if ((EnumSendTextCondition)value == EnumSendTextCondition.Radios)
                    return enum1.FirstEnumItem;
                if ((EnumSendTextCondition)value == EnumSendTextCondition.RadioGroup)
                    return enum1.SecondEnumItem;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                        CultureInfo culture) {

            if (value == null)
                return null;

            // The prefix strip here works in the same way as in EnumStringTextConverter, so "Send:
            // X" is matched as "X".
            string name = value.ToString();
            if (name.Contains(":"))
                name = name.Split(':')[1].Trim();

            Radios _radios = new Radios();
            RadioGroup _radioGroup = new RadioGroup();
            _radios.SetBinding(enum1, EnumConverterModel.FirstEnumItemProperty);
            _radioGroup.SetBinding(enum1, EnumConverterModel.SecondEnumItemProperty);

            if (name == enum1.FirstEnumItem)
                return EnumSendTextCondition.Radios;
            if (name == enum1.SecondEnumItem)
                return EnumSendTextCondition.RadioGroup;

            // The message shows the original value, including any prefix, rather than the stripped
            // name that was compared.
            throw new Exception(string.Format("Cannot convert, unknown value {0}", value));
        }
    }
    /// <summary>
    /// Converts EnumRegionCondition.Input to the RegionEnter caption and Output to the RegionLeav
    /// caption, and the reverse in ConvertBack.
    /// </summary>
    public class EnumRegionEventConverter : IValueConverter {
        EnumConverterModel enum1 = new EnumConverterModel();
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if ((value != null) && (!String.IsNullOrEmpty(value.ToString()))) {
                RegionEnter regionEnter = new RegionEnter();
                RegionLeav regionLeav = new RegionLeav();
                regionEnter.SetBinding(enum1, EnumConverterModel.FirstEnumItemProperty);
                regionLeav.SetBinding(enum1, EnumConverterModel.SecondEnumItemProperty);
                if ((EnumRegionCondition)value == EnumRegionCondition.Input)
                    return enum1.FirstEnumItem;
                if ((EnumRegionCondition)value == EnumRegionCondition.Output)
                    return enum1.SecondEnumItem;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                    CultureInfo culture) {

            if (value == null)
                return null;

            // Null returns null before ToString is called, so only non-null text reaches the
            // matching below.
            string name = value.ToString();
            if (name.Contains(":"))
                name = name.Split(':')[1].Trim();

            RegionEnter regionEnter = new RegionEnter();
            RegionLeav regionLeav = new RegionLeav();
            regionEnter.SetBinding(enum1, EnumConverterModel.FirstEnumItemProperty);
            regionLeav.SetBinding(enum1, EnumConverterModel.SecondEnumItemProperty);

            if (name == enum1.FirstEnumItem)
                return EnumRegionCondition.Input;
            if (name == enum1.SecondEnumItem)
                return EnumRegionCondition.Output;

            // Text that survives the prefix strip but equals neither caption ends up here.
            throw new Exception(string.Format("Cannot convert, unknown value {0}", value));
        }
    }
    /// <summary>
    /// The localized strings are bound once at construction, so text for a language changed later
    /// is not picked up here.
    /// </summary>
    public class AddReportConverter : IValueConverter {
        EnumConverterModel enum1 = new EnumConverterModel();
        /// <summary>
        /// The constructor replaces all five of these initial instances before binding, so only the
        /// second set of objects is bound to enum1.
        /// </summary>
        ActionAddToReport1 add = new ActionAddToReport1();
        ActionAddToReport2 add2 = new ActionAddToReport2();
        ActionAddToReport3 add3 = new ActionAddToReport3();
        ActionAddToReport4 add4 = new ActionAddToReport4();
        ActionAddToReport5 add5 = new ActionAddToReport5();
        /// <summary>
        /// Binds the five report-action resources to the model's five caption properties in order,
        /// so caption N belongs to the Nth action listed in Convert.
        /// </summary>
        public AddReportConverter() {
            add = new ActionAddToReport1();
            add2 = new ActionAddToReport2();
            add3 = new ActionAddToReport3();
            add4 = new ActionAddToReport4();
            add5 = new ActionAddToReport5();
            add.SetBinding(enum1, EnumConverterModel.FirstEnumItemProperty);
            add2.SetBinding(enum1, EnumConverterModel.SecondEnumItemProperty);
            add3.SetBinding(enum1, EnumConverterModel.ThirdEnumItemProperty);
            add4.SetBinding(enum1, EnumConverterModel.FourthEnumItemProperty);
            add5.SetBinding(enum1, EnumConverterModel.FifthEnumItemProperty);

        }
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if ((value != null) && (!String.IsNullOrEmpty(value.ToString()))) {
                // This starting value is always overwritten by TryParse's out parameter, whether
                // parsing succeeds or not, so it does not act as a fallback.
                TControl _control = TControl.AddToReport;
                // The value is parsed through its string form, so a TControl value or its name
                // string both work; anything else gives null.
                if (Enum.TryParse(value.ToString(), out _control)) {
                    // A numeric string such as "2" also parses and maps by underlying value; a
                    // number that matches none of the five members below returns null.
                    if (_control == TControl.SaveToMemory)
                        return enum1.FirstEnumItem;
                    if (_control == TControl.AddToReport)
                        return enum1.SecondEnumItem;
                    if (_control == TControl.AddToReportAndTransmit)
                        return enum1.ThirdEnumItem;
                    if (_control == TControl.AddToReportAndPriorityTransmit)
                        return enum1.FourthEnumItem;
                    if (_control == TControl.AddToReportAndImmediatelyTransmit)
                        return enum1.FifthEnumItem;
                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                    CultureInfo culture) {

            if (value == null)
                return null;

            string name = value.ToString();
            if (name.Contains(":"))
                name = name.Split(':')[1].Trim();
            // No bindings are refreshed here; the comparisons use the captions bound in the
            // constructor.
            if (name == enum1.FirstEnumItem)
                return TControl.SaveToMemory;
            if (name == enum1.SecondEnumItem)
                return TControl.AddToReport;
            if (name == enum1.ThirdEnumItem)
                return TControl.AddToReportAndTransmit;
            if (name == enum1.FourthEnumItem)
                return TControl.AddToReportAndPriorityTransmit;
            if (name == enum1.FifthEnumItem)
                return TControl.AddToReportAndImmediatelyTransmit;
            // The five report controls round-trip, in order, as captions 1 to 5; unknown text throws.
            throw new Exception(string.Format("Cannot convert, unknown value {0}", value));
        }
    }
    /// <summary>
    /// Same mapping as EnumRegionEventConverter but with the input and output captions for the two
    /// region conditions.
    /// </summary>
    public class EnumConverter : IValueConverter {
        /// <summary>
        /// The model is shared across calls; both Convert and ConvertBack bind it again before
        /// reading it.
        /// </summary>
        EnumConverterModel enum1 = new EnumConverterModel();
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if ((value != null) && (!String.IsNullOrEmpty(value.ToString()))) {
                // The locals reuse their type names, so the SetBinding calls below refer to these
                // new instances and not to the types.
                input input = new input();
                output output = new output();
                input.SetBinding(enum1, EnumConverterModel.FirstEnumItemProperty);
                output.SetBinding(enum1, EnumConverterModel.SecondEnumItemProperty);
                if ((EnumRegionCondition)value == EnumRegionCondition.Input)
                    return enum1.FirstEnumItem;
                if ((EnumRegionCondition)value == EnumRegionCondition.Output)
                    return enum1.SecondEnumItem;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                    CultureInfo culture) {

            if (value == null)
                return null;

            string name = value.ToString();
            if (name.Contains(":"))
                name = name.Split(':')[1].Trim();

            input input = new input();
            output output = new output();
            input.SetBinding(enum1, EnumConverterModel.FirstEnumItemProperty);
            output.SetBinding(enum1, EnumConverterModel.SecondEnumItemProperty);
            if (name == enum1.FirstEnumItem)
                return EnumRegionCondition.Input;
            if (name == enum1.SecondEnumItem)
                return EnumRegionCondition.Output;

            throw new Exception(string.Format("Cannot convert, unknown value {0}", value));
        }
    }
    /// <summary>
    /// Converts EnumLogicBeaconCondition Greater and Less to two captions, and the reverse in
    /// ConvertBack.
    /// </summary>
    public class EnumLogicBeaconConditConverter : IValueConverter {
        EnumConverterModel enum1 = new EnumConverterModel();
        /// <summary>
        /// The captions are bound once in the constructor, unlike the per-call binding in the other
        /// converters.
        /// </summary>
        public EnumLogicBeaconConditConverter() {
            Greater greater = new Greater();
            Less less = new Less();
            greater.SetBinding(enum1, EnumConverterModel.FirstEnumItemProperty);
            less.SetBinding(enum1, EnumConverterModel.SecondEnumItemProperty);
        }
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Short-circuit evaluation means ToString is only called on a non-null value; null and
            // empty values both take the else branch.
            if ((value != null) && (value.ToString() != string.Empty)) {
                if ((EnumLogicBeaconCondition)value == EnumLogicBeaconCondition.Greater)
                    return enum1.FirstEnumItem;
                if ((EnumLogicBeaconCondition)value == EnumLogicBeaconCondition.Less)
                    return enum1.SecondEnumItem;
            } else {
                // A missing or empty value shows the Greater caption as a default instead of null,
                // so an unset condition displays as Greater.
                return enum1.FirstEnumItem;
            }
            // Reached only when the value is non-empty but is neither Greater nor Less.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                    CultureInfo culture) {

            // Null text converts back to null instead of to a default condition.
            if (value == null)
                return null;

            string name = value.ToString();
            if (name.Contains(":"))
                name = name.Split(':')[1].Trim();

            // Because the captions were bound in the constructor, the text is compared with the
            // strings that were current when this converter was created.
            if (name == enum1.FirstEnumItem)
                return EnumLogicBeaconCondition.Greater;
            if (name == enum1.SecondEnumItem)
                return EnumLogicBeaconCondition.Less;

            // Unmatched text returns null rather than throwing, unlike the other converters.
            return null;
        }
    }
    /// <summary>
    /// The captions are read through TextBlock.Text bindings instead of EnumConverterModel.
    /// </summary>
    public class EnumLogicConditConverter : IValueConverter {
        /// <summary>
        /// leb receives the Less caption and leb2 the Greater caption through bindings on their
        /// Text property; both are rebound on every call.
        /// </summary>
        TextBlock leb = new TextBlock();
        TextBlock leb2 = new TextBlock();
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if ((value != null) && (!String.IsNullOrEmpty(value.ToString()))) {
                Less less = new Less();
                Greater greater = new Greater();
                less.SetBinding(leb, TextBlock.TextProperty);
                // The order of these two bindings decides which TextBlock holds which caption, and
                // both Convert and ConvertBack rely on that pairing.
                greater.SetBinding(leb2, TextBlock.TextProperty);
                // The cast expects EnumLogicCondition, not EnumLogicBeaconCondition.
                if ((EnumLogicCondition)value == EnumLogicCondition.less)
                    return leb.Text;
                // Any EnumLogicCondition member other than less or greater falls through to null.
                if ((EnumLogicCondition)value == EnumLogicCondition.greater)
                    return leb2.Text;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                    CultureInfo culture) {

            if (value == null)
                return null;

            string name = value.ToString();
            if (name.Contains(":"))
                name = name.Split(':')[1].Trim();

            Less less = new Less();
            Greater greater = new Greater();
            less.SetBinding(leb, TextBlock.TextProperty);
            greater.SetBinding(leb2, TextBlock.TextProperty);

            // A match on leb's text, which holds the Less caption, gives EnumLogicCondition.less.
            if (name == leb.Text)
                return EnumLogicCondition.less;
            if (name == leb2.Text)
                return EnumLogicCondition.greater;
            // Unlike EnumLogicBeaconConditConverter, unmatched text here throws instead of
            // returning null.
            throw new Exception(string.Format("Cannot convert, unknown value {0}", value));
        }
    }
    /// <summary>
    /// Hides the buttons for any value whose text contains "Condition" and shows them otherwise;
    /// null or empty returns null, which the binding treats as no value.
    /// </summary>
    public class VisibleButtonsConverter : IValueConverter {
        
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if ((value != null) && (!String.IsNullOrEmpty(value.ToString()))) {
                // The check is ordinal and case-sensitive on the value's text: a value such as
                // "RegionCondition" gives Hidden, while "condition" or "Radios" gives Visible.
                return value.ToString().Contains("Condition") ? System.Windows.Visibility.Hidden : System.Windows.Visibility.Visible;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                    CultureInfo culture) {
            
            // No reverse mapping exists, so a write-back through this converter always produces
            // null.
            return null;
        }
    }
}
