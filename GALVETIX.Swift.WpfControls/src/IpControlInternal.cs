/*
 * Edits an IPv4 address as dotted text in a WPF user control, keeping the IpText string, the
 * IpValue address and the MySelStart/MySelLength caret properties in step with a text box. Text
 * box events arrive as commands. Most edits and key actions are queued as one-shot handlers on
 * timerSubstitution or timerUDSubstitutuion, which SelChangedMethod raises on the next selection
 * change. A queued edit runs through proc0, which cleans the text with processor (LtrCheck, then
 * AutoDot or FourCut, then TreatMethod), puts the caret back and sets IpValue only for four-part
 * addresses. Paired boolean flags stop the property callbacks from re-entering each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALVETIX.Swift.WpfControls
{
    /// <summary>
    /// Implements INotifyPropertyChanged alongside dependency properties. The CLR setters below
    /// raise PropertyChanged after SetValue, so a write that bypasses them, such as a binding
    /// update, changes the value without raising PropertyChanged.
    /// </summary>
    public class IpControlInternal : UserControl,INotifyPropertyChanged
    {
        /// <summary>
        /// One-shot switch read by the constructor. When true, the next instance created starts
        /// with KeyCombination.CntrlUpDown instead of ValueChangeKeyCombinationDefault, and the
        /// flag is cleared, so later instances use the default again.
        /// </summary>
        public static bool m_isDD = false;

        /// <summary>
        /// Number of characters processor removed from raw input the last time recording was armed
        /// through m_allowNullChange. proc0 moves the caret back by this amount when the caret
        /// moved during a text update.
        /// </summary>
        private int m_nullCheck = 0;
        /// <summary>
        /// Re-entrancy guard shared by OnIPChanged and proc0, false while either runs. Writing
        /// IpText from an address therefore does not recompute IpValue, and proc0 writing IpValue
        /// does not rewrite IpText.
        /// </summary>
        private bool m_allowChange = true;
        /// <summary>
        /// Length of the part that lKeyEventMethod or rKeyEventMethod selects. Those methods clamp
        /// it so it is never negative.
        /// </summary>
        private int m_lL;
        private int m_tempMSS;
        private int m_focusReturnedSS;

        /// <summary>
        /// Read only by the constructor, so a change to ValueChangeKeyCombinationDefault affects
        /// controls created afterwards and not existing ones.
        /// </summary>
        private static KeyCombination m_valueChangeKeyCombinationDefault = KeyCombination.UpDown;

        /// <summary>
        /// Also copied only in the constructor, into IsAutoselectEnabled of each new instance.
        /// </summary>
        private static bool m_isAutoselectEnabledDefaultValue = true;

        /// <summary>
        /// Raised from KeyDownMethod on Up or Down when the modifier that ValueChangeKeyCombination
        /// requires is not held. The text is then left unchanged, and the change is left to
        /// subscribers.
        /// </summary>
        public event EventHandler upArrowPressed;
        public event EventHandler downArrowPressed;

        //Here methods for creating delay for rapid data entry in update text
        public event EventHandler timerSubstitution;
        /// <summary>
        /// timerSubstitution is raised at the end of every SelChangedMethod call, and
        /// timerUDSubstitutuion only while an Up/Down change is pending. Each handler this class
        /// adds removes itself first, so it runs once per subscription.
        /// </summary>
        public event EventHandler timerUDSubstitutuion;

        /// <summary>
        /// Public property for key combination that changes octet value
        /// </summary>
        public KeyCombination ValueChangeKeyCombination
        {
            get { return (KeyCombination)GetValue(ValueChangeKeyCombinationProperty); }
            set 
            { 
                SetValue(ValueChangeKeyCombinationProperty, value);
                onPropertyChanged("ValueChangeKeyCombination");
            }
        }

        /// <summary>
        /// This static property defines value for handle styles in xaml
        /// </summary>
        public static KeyCombination ValueChangeKeyCombinationDefault
        {
            get { return IpControlInternal.m_valueChangeKeyCombinationDefault; }
            set 
            { 
                IpControlInternal.m_valueChangeKeyCombinationDefault = value; 
            }
        }

        /// <summary>
        /// When false, Left and Right no longer queue lKeyEventMethod or rKeyEventMethod, so those
        /// keys select no part.
        /// </summary>
        public bool IsAutoselectEnabled
        {
            get { return (bool)GetValue(IsAutoselectEnabledProperty); }
            set 
            { 
                SetValue(IsAutoselectEnabledProperty, value);
                onPropertyChanged("IsAutoselectEnabled");
            }
        }

        public static bool IsAutoselectEnabledDefaultValue
        {
            get { return IpControlInternal.m_isAutoselectEnabledDefaultValue; }
            set { IpControlInternal.m_isAutoselectEnabledDefaultValue = value; }
        }

        /// <summary>
        /// Public property for SelectionStart
        /// </summary>
        public int MySelStart
        {
            // Caret position inside IpText. It is copied from the text box in SelChangedMethod and
            // written by this class to move the caret.
            get { return (int)GetValue(MySelStartProperty); }
            set 
            { 
                SetValue(MySelStartProperty, value);
                onPropertyChanged("MySelStart");
            }
        }

        /// <summary>
        /// Public property for SelectionLenght
        /// </summary>
        public int MySelLength
        {
            // Code in this class often writes 142 and then the real length. The first write uses a
            // different value so that the second is a real change, and the new length is pushed
            // out even when it equals the old one.
            get { return (int)GetValue(MySelLengthProperty); }
            set 
            { 
                SetValue(MySelLengthProperty, value);
                onPropertyChanged("MySelLength");
            }
        }

        /// <summary>
        /// Public property for ip string
        /// </summary>
        public string IpText
        {
            get 
            {
                return (string)GetValue(IpTextProperty); 
            }
            set 
            {
                try
                {
                    // Makes Text1ChangedMetod and TimerSubs ignore text changes raised while the
                    // property is written. It is restored in finally even if processing throws.
                    m_allowTextChanged = false;
                    
                    // Tet is the value before this assignment. TreatMethod returns it when the new
                    // text is rejected, so a rejected assignment leaves the text as it was.
                    string Tet = (string)GetValue(IpTextProperty);
                    string Texxt = value;

                    Texxt = this.processor(Tet, Texxt);
                    
                    // Re-arms m_nullCheck recording for the next processor call, such as the one
                    // proc0 makes on raw typed text. The call above has already run, so it does
                    // not record.
                    m_allowNullChange = true;
                    // Writing a fixed placeholder first makes the following write a real change
                    // even when Texxt equals the stored value. OnIPTxtChanged and bindings
                    // therefore see every assignment.
                    SetValue(IpTextProperty, "UniqalnoeZnachenieValue");

                    SetValue(IpTextProperty, Texxt);


                    onPropertyChanged("IpText");
                }
                finally
                {
                    m_allowTextChanged = true;
                }
            }
        }

        /// <summary>
        /// Public property for IPAddress
        /// </summary>
        public IPAddress IpValue
        {
            get { return (IPAddress)GetValue(IpValueProperty); }
            set 
            { 
                SetValue(IpValueProperty, value);
                onPropertyChanged("IpValue");
            }
        }

        //public Events
        /// <summary>
        /// Public Endable property for Text Changed method
        /// </summary>
        public ICommand Text1ChangedCmd
        {
            // The six command properties are assigned in the constructor, each wrapping the
            // handler method of the matching name.
            get;
            set; 
        }

        /// <summary>
        /// Public Enabled property for Selection changed method
        /// </summary>
        public ICommand SelChanged
        {
            get;
            set;
        }

        /// <summary>
        /// Public Enabled property for Key Down method
        /// </summary>
        public ICommand KeyDownCmd
        {
            get; 
            set;
        }

        /// <summary>
        /// Public Enabled property for Key Up method
        /// </summary>
        public ICommand KeyUpCmd
        {
            get; 
            set;
        }

        /// <summary>
        /// Public Enabled property for Lost focus method
        /// </summary>
        public ICommand LostFocusCmd
        {
            get; 
            set;
        }

        /// <summary>
        /// Public Enabled property for Got focus method
        /// </summary>
        public ICommand GotFocusCmd
        {
            get; 
            set;
        }

        //Here methods descriptions
        /// <summary>
        /// Method for changing ip text
        /// <param name="txtbx">
        /// This parameter is the text box created in xaml
        /// </param>
        /// </summary>
        public void SelChangedMethod(object txtbx)
        {
            TextBoxInternal textBox = (TextBoxInternal)txtbx;
            // In normal mode the text box caret is copied into MySelStart. While an Up/Down change
            // is pending the direction is reversed: the queued change runs, and
            // MySelStart/MySelLength are pushed onto the text box.
            if (!m_updownArrowNoChange)
            {
                int oldValue = textBox.SelectionStart;
                MySelStart = oldValue;
            }
            else
            {
                // Writing SelectionStart or SelectionLength below raises selection change again
                // and re-enters this method. Clearing m_updownArrowNoTwice makes that nested call
                // skip this block.
                if (m_updownArrowNoTwice)
                {
                    try
                    {
                        m_updownArrowNoTwice = false;
                        // Runs uKeyEventMethod, if queued. It writes the changed text and stores
                        // the target selection that the next lines apply to the text box.
                        if (timerUDSubstitutuion != null)
                            timerUDSubstitutuion(this, new EventArgs());
                        // Values are copied only when they differ, so an unchanged caret raises no
                        // further selection event.
                        if (textBox.SelectionStart != MySelStart)
                            textBox.SelectionStart = MySelStart;
                        if (textBox.SelectionLength != MySelLength)
                        {
                            textBox.SelectionLength = MySelLength;
                        }
                        // The upArrowPressed/downArrowPressed path queues no timerUDSubstitutuion
                        // handler, so the pending mode is ended here instead of in
                        // uKeyEventMethod.
                        if (m_isEventFromDropDown)
                        {
                            m_isEventFromDropDown = false;
                            m_updownArrowNoChange = false;
                        }
                    }
                    finally
                    {
                        m_updownArrowNoTwice = true;                        
                    }
                }
            }
            // Raised on every call, nested ones included, so a queued edit or autoselect runs on
            // the first selection change after it was queued.
            if (timerSubstitution != null)
                timerSubstitution(this, new EventArgs());
        }
        /// <summary>
        /// Checks for validating the dependency object and calling the appropriate method 
        /// if the dependency property is changed.
        /// </summary>
        /// <param name="k">This parameter is dependency object. This object is validated to check whether it is an IpControl</param>
        /// <param name="ee">This parameter is dependency property changed event data.</param>
        private static void OnIPChanged(DependencyObject k,DependencyPropertyChangedEventArgs ee)
        {
            // Turns a new address into text. m_allowChange stays false during setNewIp, so the
            // proc0 call that the text write triggers returns at once and IpValue is not
            // recomputed from the text.
            IpControlInternal ipctrl = (IpControlInternal)k;
            if (ipctrl.m_allowChange)
            {
                try
                {
                    ipctrl.m_allowChange = false;
                    ipctrl.setNewIp(ee.NewValue as IPAddress);
                }
                finally
                {
                    ipctrl.m_allowChange = true;
                }
            }
        }

        private void setNewIp(IPAddress addr)
        {
            if (addr == null)
            {
                IpText = string.Empty;
                return;
            }
            IpText = addr.ToString();
        }

        /// <summary>
        /// Guards Text1ChangedMetod and TimerSubs. It is false while the IpText setter or a
        /// deferred edit is running.
        /// </summary>
        private bool m_allowTextChanged = true;
        /// <summary>
        /// When true, the next processor call records m_nullCheck and clears this flag.
        /// </summary>
        private bool m_allowNullChange = true;
        /// <summary>
        /// Re-entrancy guard for the pending Up/Down block in SelChangedMethod.
        /// </summary>
        private bool m_updownArrowNoTwice = true;
        /// <summary>
        /// Re-entrancy guard for OnIPTxtChanged. While one text change is handled, nested IpText
        /// writes do not start proc0 again.
        /// </summary>
        private bool m_allowExternatTxtChanged = true;

        private static void OnIPTxtChanged(DependencyObject kk, DependencyPropertyChangedEventArgs ek)
        {
            // The property already holds NewValue when this callback runs, so proc0 gets the new
            // text as both arguments. Their dot counts are then equal, and m_noAutoDotUsed is not
            // set.
            IpControlInternal ipctrlk = (IpControlInternal)kk;
            if (ipctrlk.m_allowExternatTxtChanged)
            {
                try
                {
                    ipctrlk.m_allowExternatTxtChanged = false;
                    ipctrlk.proc0(ipctrlk.IpText, ek.NewValue as string);
                }
                finally
                {
                    ipctrlk.m_allowExternatTxtChanged = true;
                }
            }
        }


        /// <summary>
        /// Text captured by Text1ChangedMetod for the deferred TimerSubs run. Another text change
        /// before that run overwrites both values.
        /// </summary>
        private string m_oldVal = string.Empty;
        private string m_newVal = string.Empty;

        /// <summary>
        /// Method for changing ip text in input dialog
        /// <param name="newValue">
        /// This parameter is the text box created in xaml
        /// </param>
        /// </summary>
        public void Text1ChangedMetod(object newValue)
        {
            // The text box change is not processed here. The old IpText and the box's new text are
            // stored and TimerSubs is queued, so proc0 runs after the next selection change, once
            // SelChangedMethod has copied the caret into MySelStart.
            if (m_allowTextChanged && m_allowExternatTxtChanged)
            {
                try
                {
                    m_allowTextChanged = false;
                    TextBoxInternal txbx = (TextBoxInternal)newValue;
                    m_oldVal = IpText;
                    m_newVal = txbx.Text;
                    timerSubstitution += new EventHandler(this.TimerSubs);
                }
                finally
                {
                    // Both guards are set back to true, including m_allowExternatTxtChanged, which
                    // this method only tests.
                    m_allowTextChanged = true;
                    m_allowExternatTxtChanged = true;
                }
            }
        }

        private void TimerSubs(object sender, EventArgs e)
        {
            // Unsubscribes itself first so it runs once for each time it was queued.
            timerSubstitution -= new EventHandler(this.TimerSubs);
            if (m_allowTextChanged)
            {
                try
                {
                    m_allowTextChanged = false;
                    this.proc0(m_oldVal, m_newVal);
                    // Raising dotLikeArrow after proc0 lets DotLikeArrowMethod, queued by a dot
                    // key in KeyDownMethod, select the next part of the text as processed.
                    if (dotLikeArrow != null)
                        dotLikeArrow(this, new EventArgs());
                }
                finally
                {
                    m_allowTextChanged = true; 
                }
            }
        }

        private void proc0(string oldText, string newText)
        {
            if (m_allowChange)
            {
                try
                {            
                    // A different dot count means the edit added or removed a dot. That flag
                    // decides below whether a truncation keeps the caret in place.
                    int odCount = 0;
                    int ndCount = 0;
                    int oldLength = oldText == null ? 0 : oldText.Length;
                    int newLength = newText == null ? 0 : newText.Length;
                    for (int i = 0; i < oldLength; i++)
                    {
                        if (oldText.Substring(i, 1) == ".")
                            odCount += 1;
                    }
                    for (int j = 0; j < newLength; j++)
                    {
                        if (newText.Substring(j, 1) == ".")
                            ndCount += 1;
                    }
                    if (odCount != ndCount)
                        m_noAutoDotUsed = true;
                    // Held false until finally. Setting IpValue below then does not feed back
                    // through OnIPChanged into IpText, and nested OnIPTxtChanged calls return from
                    // proc0 at once.
                    m_allowChange = false;
                    int oldSelStart = this.MySelStart;
                    this.IpText = this.processor(oldText, newText);
                    int newSelStart = this.MySelStart;
                    // The IpText write can move MySelStart through its binding. If it did, the
                    // caret goes back to its old position less the characters processing removed,
                    // clamped at zero. Example: an old caret of 5 with m_nullCheck 1 gives 4.
                    if (oldSelStart != newSelStart)
                    {
                        if ((oldSelStart - m_nullCheck) >= 0)
                            this.MySelStart = oldSelStart - m_nullCheck;
                        else
                            this.MySelStart = 0;
                    }
                    // m_partTruncated is set when FourCut or TreatMethod shortened a part away
                    // from the caret. If the user also typed a dot, the caret stays where it was.
                    // Otherwise it shifts by the length change minus one: with one character
                    // typed, newLength is oldLength + 1, and the caret ends at oldSelStart.
                    if ((m_noAutoDotUsed) && (m_partTruncated))
                        this.MySelStart = oldSelStart;
                    else if (m_partTruncated)
                        MySelStart = oldSelStart - (oldLength - newLength) - 1;
                    m_noAutoDotUsed = false;
                    m_partTruncated = false;
                    IPAddress resul;
                    // IPAddress.TryParse also accepts short forms such as "10.1". The four-part
                    // check keeps IpValue null until all four parts exist.
                    if (IPAddress.TryParse(this.IpText, out resul) && (this.IpText.Split('.').Length == 4))
                        this.IpValue = IPAddress.Parse(this.IpText);
                    else
                        this.IpValue = null;
                }
                finally
                {
                    m_allowChange = true;    
                }
            }
        }

        /// <summary>
        /// Last input and output of processor. The input length minus the output length is what
        /// m_nullCheck records.
        /// </summary>
        string m_testStringBef = string.Empty;
        string m_testStringAft = string.Empty;
        /// <summary>
        /// Modifier state read from the text box by KeyDownMethod, KeyUpMethod and GotFocusMethod.
        /// </summary>
        private bool m_allowShift;
        private bool m_allowCtrl;

        private string processor(string Tet, string Texxt)
        {
            // Null input is treated as empty text.
            if (Texxt == null)
                Texxt = "";
            // dontCutFlag is set when the caret is at the end of the text or sits just before a
            // dot. Then AutoDot splits over-long parts by inserting dots; otherwise FourCut
            // truncates them, so typing inside a part does not spill into the next one. Example:
            // with the caret at the end, "1921" passes LtrCheck unchanged and AutoDot makes it
            // "192.1".
            bool dontCutFlag = false;
            if (this.MySelStart == Texxt.Length)
            {
                dontCutFlag = true;
            }
            else if (this.MySelStart <= Texxt.Length)
            {
                if (Texxt.Substring(this.MySelStart, 1) == ".")
                    dontCutFlag = true;
            }
            m_testStringBef = Texxt;
            string texxtLtr = this.LtrCheck(Texxt);
            string fittedText;
            if (dontCutFlag)
                fittedText = this.AutoDot(texxtLtr, "");
            else
                fittedText = this.FourCut(texxtLtr);
            // TreatMethod gets the previous text Tet to return when the result has too many parts
            // or digits.
            m_testStringAft = this.TreatMethod(fittedText, Tet);
            // Only the call made right after the flag is armed records the length difference.
            // Later calls leave m_nullCheck unchanged.
            if (m_allowNullChange)
            {
                m_allowNullChange = false;
                m_nullCheck = m_testStringBef.Length - m_testStringAft.Length;
            }
            return m_testStringAft;
        }

        private void lKeyEventMethod(object sender, EventArgs e)
        {
            timerSubstitution -= new EventHandler(lKeyEventMethod);
            if (this.MySelLength != 0)
            {
                this.MySelStart -= 1;
            }
            else
                m_lL = 0;
            int selStart = this.MySelStart;
            int textL = this.IpText.Length;
            int preAutoselectFrom = 0;
            int preAutoselectTo = textL;
            string workStr = this.IpText;
            for (int i = selStart - 1; i >= 0; i--)
            {
                if (workStr.Substring(i, 1) == ".")
                {
                    preAutoselectFrom = i + 1;
                    break;
                }
            }
            for (int i = selStart; i < textL; i++)
            {
                if (workStr.Substring(i, 1) == ".")
                {
                    preAutoselectTo = i;
                    break;
                }
            }
            m_lL = preAutoselectTo - preAutoselectFrom;
            if (m_lL < 0)
                m_lL = 0;
            this.MySelStart = preAutoselectFrom;
            this.MySelLength = 142;
            this.MySelLength = m_lL;
        }

        public void rKeyEventMethod(object sender, EventArgs e)
        {
            timerSubstitution -= new EventHandler(rKeyEventMethod);
            if (this.MySelLength != 0)
            {
                this.MySelStart += 1;
            }
            else
                m_lL = 0;
            int selStart = this.MySelStart;
            int textL = this.IpText.Length;
            int preAutoselectFrom = 0;
            int preAutoselectTo = textL;
            string workStr = this.IpText;
            for (int i = selStart - 1; i >= 0; i--)
            {
                if (workStr.Substring(i, 1) == ".")
                {
                    preAutoselectFrom = i + 1;
                    break;
                }
            }
            for (int i = selStart; i < textL; i++)
            {
                if (workStr.Substring(i, 1) == ".")
                {
                    preAutoselectTo = i;
                    break;
                }
            }
            m_lL = preAutoselectTo - preAutoselectFrom;
            if (m_lL < 0)
                m_lL = 0;
            this.MySelStart = preAutoselectFrom;
            this.MySelLength = 142;
            this.MySelLength = m_lL;
        }

        int m_sSCtrlUp = 0;
        int m_sLCtrlUp = 0;
        string m_tempUpText = string.Empty;

        /// <summary>
        /// Runs once from SelChangedMethod while an Up/Down change is pending. m_tempUpText,
        /// prepared by KeyDownMethod, goes through proc0, the stored selection is restored, and
        /// clearing m_updownArrowNoChange makes SelChangedMethod track the caret again.
        /// </summary>
        public void uKeyEventMethod(object sender, EventArgs e)
        {
            timerUDSubstitutuion -= new EventHandler(uKeyEventMethod);

            this.proc0(this.IpText, m_tempUpText);
            this.MySelStart = m_sSCtrlUp;
            this.MySelLength = 142;
            this.MySelLength = m_sLCtrlUp;
            m_updownArrowNoChange = false;
        }

        /// <summary>
        /// Subscribed to the static ExtentionProperty.tabOn only between GotFocusMethod and
        /// LostFocusMethod. Once GotFocusMethod has set m_isTabPushed, a request with tabOn 2 walks
        /// forward through the parts and one with tabOn 1 walks backward. Focus leaves the control
        /// only from the last or first part, or at once when m_isTabPushed is false.
        /// </summary>
        public void TabOnMethod(object sender, EventArgs e)
        {
            //This part is for rapid tab textbox
            char charVar = '.';

            bool isPositive = true;
            bool isNegative = true;

            int tabOn = ExtentionProperty.GetIsTabOn((DependencyObject)sender);

            int indefEnd = 0;
            int indefStart = (-1);

            TextBoxInternal textBox = (TextBoxInternal)sender;

            if (tabOn == 2)
            {                
                // indefEnd is the first dot at or after the caret, and indefStart is the last dot
                // before it, or -1 if there is none.
                if (m_isTabPushed)
                {
                    for (int i = textBox.SelectionStart; i < textBox.Text.Length; i++)
                    {
                        if (textBox.Text.Substring(i, 1) == ".")
                        {
                            isPositive = false;
                            indefEnd = i;
                            break;
                        }
                    }
                    for (int i = textBox.SelectionStart - 1; i >= 0; i--)
                    {
                        if (textBox.Text.Substring(i, 1) == ".")
                        {
                            indefStart = i;
                            break;
                        }
                    }

                    // No dot ahead means the caret is in the last part, so focus moves on.
                    if (isPositive)
                        textBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                    else if (textBox.SelectionStart == (indefEnd))
                    {
                        // With the caret on a dot, the part after it is selected. Each loop pass
                        // first selects to the end, which covers the last part, and finding a dot
                        // trims the length to that part. If the dot is the last character the loop
                        // never runs.
                        textBox.SelectionStart = indefEnd + 1;
                        for (int i = indefEnd + 1; i < textBox.Text.Length; i++)
                        {
                            textBox.SelectionLength = textBox.Text.Length - textBox.SelectionStart;
                            if (textBox.Text.Substring(i, 1) == ".")
                            {
                                textBox.SelectionLength = i - (indefEnd + 1);
                                break;
                            }
                        }
                    }
                    else if (indefStart != (-1))
                    {
                        // In a middle part, the first press selects the whole part. A press with
                        // the part already selected moves to the next part.
                        if (textBox.SelectionLength != (indefEnd - indefStart - 1))
                        {
                            textBox.SelectionStart = indefStart + 1;
                            textBox.SelectionLength = indefEnd - indefStart - 1;
                        }
                        else
                        {
                            textBox.SelectionStart = indefEnd + 1;
                            for (int i = indefEnd + 1; i < textBox.Text.Length; i++)
                            {
                                textBox.SelectionLength = textBox.Text.Length - textBox.SelectionStart;
                                if (textBox.Text.Substring(i, 1) == ".")
                                {
                                    textBox.SelectionLength = i - (indefEnd + 1);
                                    break;
                                }
                            }
                        }
                    }
                    else if (textBox.SelectionLength != indefEnd)
                    {
                        textBox.SelectionStart = 0;
                        textBox.SelectionLength = indefEnd;
                    }
                    else
                    {
                        textBox.SelectionStart = indefEnd + 1;
                        for (int i = indefEnd + 1; i < textBox.Text.Length; i++)
                        {
                            textBox.SelectionLength = textBox.Text.Length - textBox.SelectionStart;
                            if (textBox.Text.Substring(i, 1) == ".")
                            {
                                textBox.SelectionLength = i - (indefEnd + 1);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    textBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
                // MySelLength is refreshed from the text box because the selection was set on the
                // box directly.
                this.MySelLength = 142;
                this.MySelLength = textBox.SelectionLength;
            }
            else if (tabOn == 1)
            {
                if (m_isTabPushed)
                {
                    // Here indefEnd is the last dot before the caret, and indefStart is the first
                    // dot at or after it.
                    for (int i = textBox.SelectionStart - 1; i >= 0; i--)
                    {
                        if (textBox.Text.Substring(i, 1) == ".")
                        {
                            isNegative = false;
                            indefEnd = i;
                            break;
                        }
                    }
                    for (int i = textBox.SelectionStart; i < textBox.Text.Length; i++)
                    {
                        if (textBox.Text.Substring(i, 1) == ".")
                        {
                            indefStart = i;
                            break;
                        }
                    }
                    int soughtindex = textBox.Text.IndexOf(charVar);

                    // No dot behind means the caret is in the first part, so focus moves back.
                    if (isNegative)
                        textBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                    else if (textBox.SelectionStart == (indefEnd + 1))
                    {
                        textBox.SelectionStart = 0;
                        for (int i = indefEnd - 1; i >= 0; i--)
                        {
                            textBox.SelectionLength = indefEnd;
                            if (textBox.Text.Substring(i, 1) == ".")
                            {
                                textBox.SelectionStart = i + 1;
                                textBox.SelectionLength = Math.Abs(i - (indefEnd - 1));
                                break;
                            }
                        }
                    }
                    else if (indefStart != (-1))
                    {
                        // In a middle part, the first press selects the whole part, and a second
                        // press moves to the previous one.
                        if (textBox.SelectionLength != (indefStart - indefEnd - 1))
                        {
                            textBox.SelectionStart = indefEnd + 1;
                            textBox.SelectionLength = indefStart - indefEnd - 1;
                        }
                        else
                        {
                            textBox.SelectionStart = 0;
                            for (int i = indefEnd - 1; i >= 0; i--)
                            {
                                textBox.SelectionLength = indefEnd;
                                if (textBox.Text.Substring(i, 1) == ".")
                                {
                                    textBox.SelectionStart = i + 1;
                                    textBox.SelectionLength = Math.Abs(i - (indefEnd - 1));
                                    break;
                                }
                            }
                        }
                    }
                    else if (textBox.SelectionLength != textBox.Text.Length - indefEnd - 1)
                    {
                        // In the last part, the first press selects from indefEnd + 1 to the end,
                        // and a second press moves to the previous part.
                        textBox.SelectionStart = indefEnd + 1;
                        textBox.SelectionLength = textBox.Text.Length - indefEnd - 1;
                    }
                    else
                    {
                        textBox.SelectionStart = 0;
                        for (int i = indefEnd - 1; i >= 0; i--)
                        {
                            textBox.SelectionLength = indefEnd;
                            if (textBox.Text.Substring(i, 1) == ".")
                            {
                                textBox.SelectionStart = i + 1;
                                textBox.SelectionLength = Math.Abs(i - (indefEnd - 1));
                                break;
                            }
                        }
                    }
                }
                else
                {
                    textBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                }
                this.MySelLength = 142;
                this.MySelLength = textBox.SelectionLength;
            }
        }

        public event EventHandler dotLikeArrow;
        /// <summary>
        /// Set by GotFocusMethod when the text is not empty, and cleared on lost focus. While
        /// false, TabOnMethod only moves focus.
        /// </summary>
        private bool m_isTabPushed = false;
        /// <summary>
        /// Set by the Up/Down handling when the selection covers exactly one part.
        /// </summary>
        bool m_isOctetSelected = false;
        /// <summary>
        /// True from an Up/Down press until the change is applied. While true, SelChangedMethod
        /// stops copying the text box caret into MySelStart.
        /// </summary>
        private bool m_updownArrowNoChange = false;
        /// <summary>
        /// Set by proc0 when an edit changed the dot count, and cleared at the end of each proc0
        /// run.
        /// </summary>
        private bool m_noAutoDotUsed = false;
        /// <summary>
        /// Set by FourCut or TreatMethod when a part is cut away from the caret. proc0 reads and
        /// clears it.
        /// </summary>
        private bool m_partTruncated = false;
        /// <summary>
        /// Marks an Up/Down press handed to upArrowPressed or downArrowPressed, so SelChangedMethod
        /// ends the pending mode itself.
        /// </summary>
        private bool m_isEventFromDropDown = false;

        public void DotLikeArrowMethod(object sender, EventArgs e)
        {
            this.dotLikeArrow -= new EventHandler(DotLikeArrowMethod);
            int preMSS1 = -1;
            for (int i = this.MySelStart + 1; i < this.IpText.Length; i++)
            {
                if (this.IpText.Substring(i, 1) == ".")
                {
                    preMSS1 = i;
                    break;
                }
            }
            if (preMSS1 != -1)
            {
                this.MySelStart += 1;
                this.MySelLength = preMSS1 - this.MySelStart;
            }
            else
            {
                this.MySelStart += 1;
                this.MySelLength = this.IpText.Length - this.MySelStart;
            }
        }

        /// <summary>
        /// Reads the modifier and key state stored on the text box, then handles Right, the
        /// separator keys, Left, Up and Down. Most actions are queued as one-shot handlers, so they
        /// run after the key's own text or selection change has been processed.
        /// </summary>
        private void KeyDownMethod(object txbx)
        {
            m_allowShift = ExtentionProperty.GetIsShiftOn((DependencyObject)txbx);
            m_allowCtrl = ExtentionProperty.GetIsCtrlOn((DependencyObject)txbx);

            Key keyVar = ExtentionProperty.GetLastKeyDown((DependencyObject)txbx);

            TextBoxInternal textBox = (TextBoxInternal)txbx;

            // An empty text box selection resets MySelLength, so the checks below and the queued
            // handlers treat the caret as collapsed.
            if (textBox.SelectionLength == 0)
                this.MySelLength = 0;

            if (keyVar == Key.Right)
            {
                Boolean preFinal = false;
                Boolean final = false;
                Boolean finaend = false;
                int dotcount = 0;
                for (int i = 0; i < textBox.Text.Length; i++)
                {
                    if (textBox.Text.Substring(i, 1) == ".")
                        dotcount++;
                }
                // finaend: the caret is at the end and the text ends with a dot or already has
                // three dots. preFinal: there are three dots and the selection runs from past the
                // last dot to the end. final: the selection runs from past the last dot, or from
                // anywhere in a dotless text, to the end.
                if (textBox.Text.Length != 0)
                {
                    if (textBox.SelectionStart == textBox.Text.Length)
                    {
                        if (textBox.Text.Substring(textBox.Text.Length - 1, 1) == ".")
                            finaend = true;
                        else if (dotcount == 3)
                            finaend = true;
                    }
                    else
                    {
                        for (int i = textBox.Text.Length - 1; i >= 0; i--)
                        {
                            if (textBox.Text.Substring(i, 1) == ".")
                            {
                                if (dotcount == 3)
                                {
                                    if ((textBox.SelectionStart > i) && (textBox.SelectionLength == (textBox.Text.Length - textBox.SelectionStart)))
                                        preFinal = true;
                                    else if ((textBox.SelectionStart == textBox.Text.Length) && (textBox.SelectionLength == 0))
                                        preFinal = true;
                                }
                                if ((textBox.SelectionStart > i) && (textBox.SelectionLength == (textBox.Text.Length - textBox.SelectionStart)))
                                {
                                    final = true;
                                    break;
                                }
                                break;
                            }
                        }
                        if ((dotcount == 0) && (textBox.SelectionLength == (textBox.Text.Length - textBox.SelectionStart)))
                            final = true;
                    }
                }
                if (!(finaend))
                {
                    // final appends a dot and puts the caret after it. The result still goes
                    // through the IpText setter, which rejects a fifth part.
                    if (final)
                    {
                        this.IpText += ".";
                        this.MySelStart = this.IpText.Length;
                        this.MySelLength = 142;
                        this.MySelLength = 0;
                    }
                    // Unless preFinal holds, a caret at the end of IpText gets a dot appended and
                    // moves past it. Otherwise, with autoselect on and Shift up, rKeyEventMethod
                    // is queued to select the next part.
                    if (!(preFinal))
                    {
                        int chk = this.MySelStart;
                        int stLength = 0;
                        if (this.IpText != null)
                        {
                            stLength = this.IpText.Length;
                        }
                        if (chk == stLength)
                        {
                            this.IpText = this.IpText + ".";
                            MySelStart = IpText.Length;
                        }
                        else
                        {
                            if ((!m_allowShift) && (this.IsAutoselectEnabled))
                                timerSubstitution += new EventHandler(this.rKeyEventMethod);
                        }
                    }
                }                
            }
            if ((keyVar == Key.Decimal) || (keyVar == Key.OemComma)
                || (keyVar == Key.OemPeriod) || (keyVar == Key.Oem2))
            {
                // Typing a separator while the caret is on one of the three dots of a complete
                // address queues DotLikeArrowMethod. TimerSubs raises it after the edit, so the
                // caret jumps to the next part.
                int count = 0;
                for (int i = 0; i < this.IpText.Length; i++)
                {
                    if (this.IpText.Substring(i, 1) == ".")
                    {
                        count++;
                    }
                }
                if (((count == 3) && (this.MySelStart != this.IpText.Length) &&
                    (this.IpText.Substring(this.MySelStart, 1) == ".")))
                        dotLikeArrow += new EventHandler(this.DotLikeArrowMethod);
            }
            if (keyVar == Key.Left)
            {
                Boolean preInitial = false;
                Boolean initial = false;
                int dotcount = 0;
                for (int i = 0; i < textBox.Text.Length; i++)
                {
                    if (textBox.Text.Substring(i, 1) == ".")
                        dotcount++;
                }
                // preInitial holds when the caret is at 0, before the first dot of a text with
                // three dots, so Left at the start of a complete address queues nothing.
                for (int i = 0; i < textBox.Text.Length; i++)
                {
                    if (textBox.Text.Substring(i, 1) == ".")
                    {
                        if ((textBox.SelectionStart < i) && (dotcount == 3) && (textBox.SelectionStart == 0))
                            preInitial = true;
                        break;
                    }
                }
                if (textBox.SelectionStart == 0)
                    initial = true;
                else
                    if ((dotcount == 0) && (textBox.SelectionLength == textBox.Text.Length))
                        initial = true;
                // Otherwise, with autoselect on and Shift up, lKeyEventMethod is queued.
                if ((!(preInitial)) && (!m_allowShift) && (this.IsAutoselectEnabled))
                {
                    m_tempMSS = this.MySelStart;
                    timerSubstitution += new EventHandler(this.lKeyEventMethod);
                }
            }

            if (keyVar == Key.Up)
            {
                m_allowTextChanged = true;
                // With UpDown the value change needs Ctrl, and with ShiftUpDown it needs Shift.
                // Without the modifier, upArrowPressed is raised and the text is left alone.
                if (this.ValueChangeKeyCombination == KeyCombination.UpDown)
                {
                    if (m_allowCtrl)
                    {
                        // Starts from the current selection. finalMSS1 is the first dot at or
                        // after the caret, or the text length.
                        m_sSCtrlUp = this.MySelStart;
                        m_sLCtrlUp = this.MySelLength;
                        Boolean isIndef = false;
                        int currentMSS1 = this.MySelStart;
                        int currentMSL1 = this.MySelLength;
                        int finalMSS1 = this.IpText.Length;
                        for (int i = this.MySelStart; i < this.IpText.Length; i++)
                        {
                            if (this.IpText.Substring(i, 1) == ".")
                            {
                                finalMSS1 = i;
                                break;
                            }
                        }
                        // The selection counts as one whole part when it starts at 0 or right
                        // after a dot and ends at finalMSS1.
                        if ((currentMSS1 == 0))
                        {
                            isIndef = true;
                            if ((currentMSS1 + currentMSL1) == finalMSS1)
                                m_isOctetSelected = true;
                            else
                                m_isOctetSelected = false;
                        }
                        else if (this.IpText.Substring(currentMSS1 - 1, 1) == ".")
                        {
                            if ((currentMSS1 + currentMSL1) == finalMSS1)
                                m_isOctetSelected = true;
                            else
                                m_isOctetSelected = false;
                        }
                        else
                            m_isOctetSelected = false;
                        if (m_isOctetSelected)
                        {
                            string chislo = this.IpText.Substring(currentMSS1, currentMSL1);
                            int parsedOut;
                            int.TryParse(chislo, out parsedOut);
                            parsedOut += 1;
                            if (parsedOut > 255)
                                parsedOut = 255;
                            chislo = parsedOut.ToString();
                            m_tempUpText = this.IpText.Substring(0, this.MySelStart) + chislo + this.IpText.Substring(finalMSS1, this.IpText.Length - finalMSS1);
                            m_sLCtrlUp = chislo.Length;
                        }
                        else
                        {
                            // A partial selection or bare caret only widens to the whole part, and
                            // the text is kept. The left scan stops after a dot or reaches 0. The
                            // first press therefore selects the part, and the next press changes
                            // it.
                            if (isIndef == false)
                            {
                                for (int i = currentMSS1 - 1; i >= 0; i--)
                                {
                                    if (this.IpText.Substring(i, 1) == ".")
                                    {
                                        m_sSCtrlUp = i + 1;
                                        break;
                                    }
                                    m_sSCtrlUp = i;
                                }
                                m_sLCtrlUp = finalMSS1 - m_sSCtrlUp;
                            }
                            else
                            {
                                m_sSCtrlUp = 0;
                                m_sLCtrlUp = finalMSS1;
                            }
                            m_tempUpText = IpText;
                        }
                        // The edit is only prepared here. uKeyEventMethod applies it from
                        // SelChangedMethod on the next selection change.
                        m_updownArrowNoChange = true;
                        this.timerUDSubstitutuion += new EventHandler(uKeyEventMethod);
                    }
                    else
                    {
                        // Without Ctrl the value change is left to upArrowPressed subscribers.
                        // m_isEventFromDropDown lets SelChangedMethod end the pending mode.
                        m_updownArrowNoChange = true;
                        if (upArrowPressed != null)
                            upArrowPressed(this, new EventArgs());
                        m_isEventFromDropDown = true;
                    }                    
                }
                else if (this.ValueChangeKeyCombination == KeyCombination.ShiftUpDown)
                {
                    if (m_allowShift)
                    {
                        // Same steps as the Ctrl branch above, keyed on Shift.
                        m_sSCtrlUp = this.MySelStart;
                        m_sLCtrlUp = this.MySelLength;
                        Boolean isIndef = false;
                        int currentMSS1 = this.MySelStart;
                        int currentMSL1 = this.MySelLength;
                        int finalMSS1 = this.IpText.Length;
                        for (int i = this.MySelStart; i < this.IpText.Length; i++)
                        {
                            if (this.IpText.Substring(i, 1) == ".")
                            {
                                finalMSS1 = i;
                                break;
                            }
                        }
                        if ((currentMSS1 == 0))
                        {
                            isIndef = true;
                            if ((currentMSS1 + currentMSL1) == finalMSS1)
                                m_isOctetSelected = true;
                            else
                                m_isOctetSelected = false;
                        }
                        else if (this.IpText.Substring(currentMSS1 - 1, 1) == ".")
                        {
                            if ((currentMSS1 + currentMSL1) == finalMSS1)
                                m_isOctetSelected = true;
                            else
                                m_isOctetSelected = false;
                        }
                        else
                            m_isOctetSelected = false;
                        if (m_isOctetSelected)
                        {
                            string chislo = this.IpText.Substring(currentMSS1, currentMSL1);
                            int parsedOut;
                            int.TryParse(chislo, out parsedOut);
                            parsedOut += 1;
                            if (parsedOut > 255)
                                parsedOut = 255;
                            chislo = parsedOut.ToString();
                            m_tempUpText = this.IpText.Substring(0, this.MySelStart) + chislo + this.IpText.Substring(finalMSS1, this.IpText.Length - finalMSS1);
                            m_sLCtrlUp = chislo.Length;
                        }
                        else
                        {
                            if (isIndef == false)
                            {
                                for (int i = currentMSS1 - 1; i >= 0; i--)
                                {
                                    if (this.IpText.Substring(i, 1) == ".")
                                    {
                                        m_sSCtrlUp = i + 1;
                                        break;
                                    }
                                    m_sSCtrlUp = i;
                                }
                                m_sLCtrlUp = finalMSS1 - m_sSCtrlUp;
                            }
                            else
                            {
                                m_sSCtrlUp = 0;
                                m_sLCtrlUp = finalMSS1;
                            }
                            m_tempUpText = IpText;
                        }
                        m_updownArrowNoChange = true;
                        this.timerUDSubstitutuion += new EventHandler(uKeyEventMethod);
                    }
                    else
                    {
                        m_updownArrowNoChange = true;
                        if (upArrowPressed != null)
                            upArrowPressed(this, new EventArgs());
                        m_isEventFromDropDown = true;
                    }                    
                }
                else if ((this.ValueChangeKeyCombination == KeyCombination.UpDown) && (!m_allowCtrl))
                {
                    m_sSCtrlUp = this.MySelStart;
                    m_sLCtrlUp = this.MySelLength;
                    Boolean isIndef = false;
                    int currentMSS1 = this.MySelStart;
                    int currentMSL1 = this.MySelLength;
                    int finalMSS1 = this.IpText.Length;
                    for (int i = this.MySelStart; i < this.IpText.Length; i++)
                    {
                        if (this.IpText.Substring(i, 1) == ".")
                        {
                            finalMSS1 = i;
                            break;
                        }
                    }
                    if ((currentMSS1 == 0))
                    {
                        isIndef = true;
                        if ((currentMSS1 + currentMSL1) == finalMSS1)
                            m_isOctetSelected = true;
                        else
                            m_isOctetSelected = false;
                    }
                    else if (this.IpText.Substring(currentMSS1 - 1, 1) == ".")
                    {
                        if ((currentMSS1 + currentMSL1) == finalMSS1)
                            m_isOctetSelected = true;
                        else
                            m_isOctetSelected = false;
                    }
                    else
                        m_isOctetSelected = false;
                    if (m_isOctetSelected)
                    {
                        string chislo = this.IpText.Substring(currentMSS1, currentMSL1);
                        int parsedOut;
                        int.TryParse(chislo, out parsedOut);
                        parsedOut += 1;
                        if (parsedOut > 255)
                            parsedOut = 255;
                        chislo = parsedOut.ToString();
                        m_tempUpText = this.IpText.Substring(0, this.MySelStart) + chislo + this.IpText.Substring(finalMSS1, this.IpText.Length - finalMSS1);
                        m_sLCtrlUp = chislo.Length;
                    }
                    else
                    {
                        if (isIndef == false)
                        {
                            for (int i = currentMSS1 - 1; i >= 0; i--)
                            {
                                if (this.IpText.Substring(i, 1) == ".")
                                {
                                    m_sSCtrlUp = i + 1;
                                    break;
                                }
                                m_sSCtrlUp = i;
                            }
                            m_sLCtrlUp = finalMSS1 - m_sSCtrlUp;
                        }
                        else
                        {
                            m_sSCtrlUp = 0;
                            m_sLCtrlUp = finalMSS1;
                        }
                        m_tempUpText = IpText;
                    }
                    this.MySelStart = 0;
                    this.MySelStart = m_sSCtrlUp;
                    this.MySelLength = 142;
                    this.MySelLength = m_sLCtrlUp;
                    m_updownArrowNoChange = true;
                    this.timerUDSubstitutuion += new EventHandler(uKeyEventMethod);
                }
            }

            if (keyVar == Key.Down)
            {
                // Mirror of Up. The value of a fully selected part drops by one with a floor of 0,
                // and downArrowPressed is raised when the modifier is missing.
                if (this.ValueChangeKeyCombination == KeyCombination.UpDown)
                {
                    if (m_allowCtrl)
                    {
                        m_sSCtrlUp = this.MySelStart;
                        m_sLCtrlUp = this.MySelLength;
                        Boolean isIndef = false;
                        int currentMSS1 = this.MySelStart;
                        int currentMSL1 = this.MySelLength;
                        int finalMSS1 = this.IpText.Length;
                        for (int i = this.MySelStart; i < this.IpText.Length; i++)
                        {
                            if (this.IpText.Substring(i, 1) == ".")
                            {
                                finalMSS1 = i;
                                break;
                            }
                        }
                        if ((currentMSS1 == 0))
                        {
                            isIndef = true;
                            if ((currentMSS1 + currentMSL1) == finalMSS1)
                                m_isOctetSelected = true;
                            else
                                m_isOctetSelected = false;
                        }
                        else if (this.IpText.Substring(currentMSS1 - 1, 1) == ".")
                        {
                            if ((currentMSS1 + currentMSL1) == finalMSS1)
                                m_isOctetSelected = true;
                            else
                                m_isOctetSelected = false;
                        }
                        else
                            m_isOctetSelected = false;
                        if (m_isOctetSelected)
                        {
                            string chislo = this.IpText.Substring(currentMSS1, currentMSL1);
                            int parsedOut;
                            int.TryParse(chislo, out parsedOut);
                            parsedOut -= 1;
                            if (parsedOut < 0)
                                parsedOut = 0;
                            chislo = parsedOut.ToString();
                            m_tempUpText = this.IpText.Substring(0, this.MySelStart) + chislo + this.IpText.Substring(finalMSS1, this.IpText.Length - finalMSS1);
                            m_sLCtrlUp = chislo.Length;
                        }
                        else
                        {
                            if (isIndef == false)
                            {
                                for (int i = currentMSS1 - 1; i >= 0; i--)
                                {
                                    if (this.IpText.Substring(i, 1) == ".")
                                    {
                                        m_sSCtrlUp = i + 1;
                                        break;
                                    }
                                    m_sSCtrlUp = i;
                                }
                                m_sLCtrlUp = finalMSS1 - m_sSCtrlUp;
                            }
                            else
                            {
                                m_sSCtrlUp = 0;
                                m_sLCtrlUp = finalMSS1;
                            }
                            m_tempUpText = IpText;
                        }
                        m_updownArrowNoChange = true;
                        this.timerUDSubstitutuion += new EventHandler(uKeyEventMethod);
                    }
                    else
                    {
                        m_updownArrowNoChange = true;
                        if (downArrowPressed != null)
                            downArrowPressed(this, new EventArgs());
                        m_isEventFromDropDown = true;
                    }
                }
                else if (this.ValueChangeKeyCombination == KeyCombination.ShiftUpDown)
                {
                    if (m_allowShift)
                    {
                        // Same steps as the Ctrl branch above, keyed on Shift.
                        m_sSCtrlUp = this.MySelStart;
                        m_sLCtrlUp = this.MySelLength;
                        Boolean isIndef = false;
                        int currentMSS1 = this.MySelStart;
                        int currentMSL1 = this.MySelLength;
                        int finalMSS1 = this.IpText.Length;
                        for (int i = this.MySelStart; i < this.IpText.Length; i++)
                        {
                            if (this.IpText.Substring(i, 1) == ".")
                            {
                                finalMSS1 = i;
                                break;
                            }
                        }
                        if ((currentMSS1 == 0))
                        {
                            isIndef = true;
                            if ((currentMSS1 + currentMSL1) == finalMSS1)
                                m_isOctetSelected = true;
                            else
                                m_isOctetSelected = false;
                        }
                        else if (this.IpText.Substring(currentMSS1 - 1, 1) == ".")
                        {
                            if ((currentMSS1 + currentMSL1) == finalMSS1)
                                m_isOctetSelected = true;
                            else
                                m_isOctetSelected = false;
                        }
                        else
                            m_isOctetSelected = false;
                        if (m_isOctetSelected)
                        {
                            string chislo = this.IpText.Substring(currentMSS1, currentMSL1);
                            int parsedOut;
                            int.TryParse(chislo, out parsedOut);
                            parsedOut -= 1;
                            if (parsedOut < 0)
                                parsedOut = 0;
                            chislo = parsedOut.ToString();
                            m_tempUpText = this.IpText.Substring(0, this.MySelStart) + chislo + this.IpText.Substring(finalMSS1, this.IpText.Length - finalMSS1);
                            m_sLCtrlUp = chislo.Length;
                        }
                        else
                        {
                            if (isIndef == false)
                            {
                                for (int i = currentMSS1 - 1; i >= 0; i--)
                                {
                                    if (this.IpText.Substring(i, 1) == ".")
                                    {
                                        m_sSCtrlUp = i + 1;
                                        break;
                                    }
                                    m_sSCtrlUp = i;
                                }
                                m_sLCtrlUp = finalMSS1 - m_sSCtrlUp;
                            }
                            else
                            {
                                m_sSCtrlUp = 0;
                                m_sLCtrlUp = finalMSS1;
                            }
                            m_tempUpText = IpText;
                        }
                        m_updownArrowNoChange = true;
                        this.timerUDSubstitutuion += new EventHandler(uKeyEventMethod);
                    }
                    else
                    {
                        m_updownArrowNoChange = true;
                        if (downArrowPressed != null)
                            downArrowPressed(this, new EventArgs());
                        m_isEventFromDropDown = true;
                    }                    
                }
                else if ((this.ValueChangeKeyCombination == KeyCombination.UpDown) && (!m_allowCtrl))
                {
                    m_sSCtrlUp = this.MySelStart;
                    m_sLCtrlUp = this.MySelLength;
                    Boolean isIndef = false;
                    int currentMSS1 = this.MySelStart;
                    int currentMSL1 = this.MySelLength;
                    int finalMSS1 = this.IpText.Length;
                    for (int i = this.MySelStart; i < this.IpText.Length; i++)
                    {
                        if (this.IpText.Substring(i, 1) == ".")
                        {
                            finalMSS1 = i;
                            break;
                        }
                    }
                    if ((currentMSS1 == 0))
                    {
                        isIndef = true;
                        if ((currentMSS1 + currentMSL1) == finalMSS1)
                            m_isOctetSelected = true;
                        else
                            m_isOctetSelected = false;
                    }
                    else if (this.IpText.Substring(currentMSS1 - 1, 1) == ".")
                    {
                        if ((currentMSS1 + currentMSL1) == finalMSS1)
                            m_isOctetSelected = true;
                        else
                            m_isOctetSelected = false;
                    }
                    else
                        m_isOctetSelected = false;
                    if (m_isOctetSelected)
                    {
                        string chislo = this.IpText.Substring(currentMSS1, currentMSL1);
                        int parsedOut;
                        int.TryParse(chislo, out parsedOut);
                        parsedOut -= 1;
                        if (parsedOut < 0)
                            parsedOut = 0;
                        chislo = parsedOut.ToString();
                        m_tempUpText = this.IpText.Substring(0, this.MySelStart) + chislo + this.IpText.Substring(finalMSS1, this.IpText.Length - finalMSS1);
                        m_sLCtrlUp = chislo.Length;
                    }
                    else
                    {
                        if (isIndef == false)
                        {
                            for (int i = currentMSS1 - 1; i >= 0; i--)
                            {
                                if (this.IpText.Substring(i, 1) == ".")
                                {
                                    m_sSCtrlUp = i + 1;
                                    break;
                                }
                                m_sSCtrlUp = i;
                            }
                            m_sLCtrlUp = finalMSS1 - m_sSCtrlUp;
                        }
                        else
                        {
                            m_sSCtrlUp = 0;
                            m_sLCtrlUp = finalMSS1;
                        }
                        m_tempUpText = IpText;
                    }
                    this.MySelStart = 0;
                    this.MySelStart = m_sSCtrlUp;
                    this.MySelLength = 142;
                    this.MySelLength = m_sLCtrlUp;
                    m_updownArrowNoChange = true;
                    this.timerUDSubstitutuion += new EventHandler(uKeyEventMethod);
                }
            }
        }

        /// <summary>
        /// Refreshes m_allowShift on key release, so later handlers see the current Shift state.
        /// The key read here is not used further.
        /// </summary>
        public void KeyUpMethod(object txtbp)
        {
            m_allowShift = ExtentionProperty.GetIsShiftOn((DependencyObject)txtbp);
            Key keyVar = ExtentionProperty.GetLastKeyUp((DependencyObject)txtbp);
        }

        /// <summary>
        /// Stops tab handling for this control and resets the text box caret to 0, or to 1 when the
        /// text starts with a dot.
        /// </summary>
        public void LostFocusMethod(object ssender)
        {
            ExtentionProperty.tabOn -= new EventHandler(this.TabOnMethod);
            m_isTabPushed = false;
            TextBoxInternal textBox = (TextBoxInternal)ssender;
            m_focusReturnedSS = textBox.SelectionStart;
            if (textBox.Text != "")
            {
                if (textBox.Text.Substring(0, 1) != ".")
                    textBox.SelectionStart = 0;
                else
                    textBox.SelectionStart = 1;
            }
            else
            {
                textBox.SelectionStart = 0;
            }
            // Empty parts are filled with "0". A trailing dot gets "0" appended, a leading dot
            // gets "0" in front, and two dots in a row get "0" between them. Example: "10..5"
            // becomes "10.0.5".
            for (int i = 0; i < textBox.Text.Length; i++)
            {
                if (textBox.Text.Substring(i, 1) == ".")
                {
                    if (i == textBox.Text.Length - 1)
                        this.IpText = this.IpText + "0";
                    else if (i == 0)
                        this.IpText = "0" + this.IpText;
                    else if (textBox.Text.Substring(i + 1, 1) == ".")
                        this.IpText = textBox.Text.Substring(0, i + 1) + "0" + textBox.Text.Substring(i + 1, textBox.Text.Length - i - 1);
                }
            }
        }

        /// <summary>
        /// Method for selecting first octet on focus and setting Shift to false for rapid data input
        /// <param name="smender">
        /// This parameter is the text box created in xaml
        /// </param>
        /// </summary>
        public void GotFocusMethod(object smender)
        {
            // tabOn is a static event, so only a control between GotFocusMethod and
            // LostFocusMethod handles it.
            ExtentionProperty.tabOn += new EventHandler(this.TabOnMethod);
            TextBoxInternal textBox = (TextBoxInternal)smender;
            // Setting the Shift value true and then false on the text box leaves it false, and
            // m_allowShift false with it.
            ExtentionProperty.SetIsShiftOn((DependencyObject)smender, true);
            m_allowShift = ExtentionProperty.GetIsShiftOn((DependencyObject)smender);
            ExtentionProperty.SetIsShiftOn((DependencyObject)smender, false);
            m_allowShift = ExtentionProperty.GetIsShiftOn((DependencyObject)smender);
            // Fills empty parts with "0" in the same way as LostFocusMethod.
            for (int i = 0; i < textBox.Text.Length; i++)
            {
                if (textBox.Text.Substring(i, 1) == ".")
                {
                    if (i == textBox.Text.Length - 1)
                        this.IpText = this.IpText + "0";
                    else if (i == 0)
                        this.IpText = "0" + this.IpText;
                    else if (textBox.Text.Substring(i + 1, 1) == ".")
                        this.IpText = textBox.Text.Substring(0, i + 1) + "0" + textBox.Text.Substring(i + 1, textBox.Text.Length - i - 1);
                }
            }
            textBox.SelectionStart = 0;
            if ((textBox.Text != string.Empty) && (textBox.Text != null))
            {
                Boolean index = false;
                int preind = 0;
                for (int i = 0; i < textBox.Text.Length; i++)
                {
                    if (textBox.Text.Substring(i, 1) == ".")
                    {
                        index = true;
                        preind = i;
                        break;
                    }                    
                }
                if (index)
                {
                    textBox.SelectionLength = preind;
                    this.MySelLength = preind;
                }
                else
                {
                    textBox.SelectionLength = textBox.Text.Length;
                    this.MySelLength = textBox.Text.Length;
                }
                m_isTabPushed = true;
            }
        }

        /// <summary>
        /// OnIPTxtChanged runs for every change of the value, whether it comes from a binding, the
        /// IpText setter or SetValue elsewhere.
        /// </summary>
        public static readonly DependencyProperty
            IpTextProperty = DependencyProperty.Register(
            "IpText", typeof(string), typeof(IpControlInternal),
            new UIPropertyMetadata(new PropertyChangedCallback(
                OnIPTxtChanged)));

        /// <summary>
        /// Two-way by default, so bindings to the caret properties update their source without
        /// setting Mode.
        /// </summary>
        public static readonly DependencyProperty
            MySelStartProperty = DependencyProperty.Register(
            "MySelStart", typeof(int), typeof(IpControlInternal), new FrameworkPropertyMetadata { BindsTwoWayByDefault = true }
            );

        public static readonly DependencyProperty
            MySelLengthProperty = DependencyProperty.Register(
            "MySelLength", typeof(int), typeof(IpControlInternal), new FrameworkPropertyMetadata { BindsTwoWayByDefault = true }
            );

        /// <summary>
        /// OnIPChanged turns each new address into text unless proc0 is the one writing it.
        /// </summary>
        public static readonly DependencyProperty
            IpValueProperty = DependencyProperty.Register(
            "IpValue", typeof(IPAddress), typeof(IpControlInternal),
            new UIPropertyMetadata(new PropertyChangedCallback(
                OnIPChanged)));

        /// <summary>
        /// Registered without metadata, so the value is false until the constructor copies
        /// IsAutoselectEnabledDefaultValue.
        /// </summary>
        public static readonly DependencyProperty
            IsAutoselectEnabledProperty = DependencyProperty.Register(
            "IsAutoselectEnabled", typeof(bool), typeof(IpControlInternal)
            );

        /// <summary>
        /// Also has no metadata, so it holds the default KeyCombination value until the constructor
        /// assigns it.
        /// </summary>
        public static readonly DependencyProperty
            ValueChangeKeyCombinationProperty = DependencyProperty.Register(
            "ValueChangeKeyCombination", typeof(KeyCombination), typeof(IpControlInternal)
            );

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called only from the CLR setters above.
        /// </summary>
        protected void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public IpControlInternal()
        {
            // Setting DataContext to itself lets the control's own bindings resolve against these
            // properties and commands.
            this.DataContext = this;
            // Wires each command to its handler method.
            SelChanged = new CommandSimpleIpControl(SelChangedMethod);
            Text1ChangedCmd = new CommandSimpleIpControl(Text1ChangedMetod);
            KeyDownCmd = new CommandSimpleIpControl(KeyDownMethod);
            KeyUpCmd = new CommandSimpleIpControl(KeyUpMethod);
            LostFocusCmd = new CommandSimpleIpControl(LostFocusMethod);
            GotFocusCmd = new CommandSimpleIpControl(GotFocusMethod);
            this.IsAutoselectEnabled = IsAutoselectEnabledDefaultValue;
            // The key combination is chosen once here, from m_isDD or the static default.
            if (m_isDD)
            {
                ValueChangeKeyCombination = KeyCombination.CntrlUpDown;
                m_isDD = false;
            }
            else
                ValueChangeKeyCombination = ValueChangeKeyCombinationDefault;
            // The fallback text is filled in on Loaded, so a value given before that is kept.
            this.Loaded += new RoutedEventHandler(this.IpControl_Loaded);
        }

        private void IpControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(IpText))
            {
                IpText = "0.0.0.0";
            }
        }

        /// <summary>
        /// Keeps only digits and dots, turning commas into dots. k counts removed characters, so i
        /// - k is the same character's index in the shrinking builder. Example: "1a2,3" removes "a"
        /// at 1, turns the comma into a dot and returns "12.3".
        /// </summary>
        public string LtrCheck(string text)
        {
            char character;
            StringBuilder cleaned = new StringBuilder(text);
            int L = text.Length;
            int k = 0;
            for (int i = 0; i < L; i++)
            {
                character = Convert.ToChar(text.Substring(i, 1));
                if (character == ',')
                {
                    // Replace changes every comma at once. Later commas are already dots in the
                    // builder, and their own pass still treats them as dots.
                    cleaned.Replace(",", ".");
                    character = '.';
                }
                if (!(char.IsDigit(character)) && (character != '.'))
                {
                    cleaned.Remove(i - k, 1);
                    k++;
                }
            }
            return cleaned.ToString();
        }

        /// <summary>
        /// Recursive. Each call moves one part into finished and passes the rest on. It stops when
        /// no text is left, or when the rest has no dot and at most three digits.
        /// </summary>
        public string AutoDot(string text, string finCut = "")
        {
            // dotIndex keeps this initial value when the text has no dot, which the check below
            // tests for.
            int dotIndex = 142;
            int strLength = text.Length;
            string finished = finCut;
            string rest = text;
            if (strLength != 0)
            {
                for (int i = 0; i < strLength; i++)
                {
                    if (rest.Substring(i, 1) == ".")
                    {
                        dotIndex = i;
                        break;
                    }
                }
            }
            if (dotIndex != 142)
            {
                // A part of four or more digits before a dot is split after three digits. Example:
                // "19216.8" gives "192." and the rest "16.8", which ends as "192.16.8".
                if (dotIndex > 3)
                {
                    finished = finished + text.Substring(0, 3) + ".";
                    rest = text.Substring(3, strLength - 3);
                    return AutoDot(rest, finished);
                }
                else
                {
                    // A part of at most three digits is kept unless its value is over 255, in
                    // which case it is split before its last digit. Example: "300.1" becomes
                    // "30.0.1". An empty part between two dots stays empty.
                    string part = "";
                    if (rest.Substring(0, dotIndex) != "")
                    {
                        if (Convert.ToInt64(rest.Substring(0, dotIndex)) > 255)
                        {
                            part = rest.Substring(0, dotIndex - 1) + "." + rest.Substring(dotIndex - 1, 1);
                        }
                        else
                            part = rest.Substring(0, dotIndex);
                    }
                    else
                        part = rest.Substring(0, dotIndex);
                    finished = finished + part + ".";
                    // A trailing dot leaves rest empty, and the next call returns finished
                    // unchanged.
                    if ((strLength - (dotIndex + 1)) == 0)
                        rest = string.Empty;
                    else
                        rest = text.Substring(dotIndex + 1, strLength - (dotIndex + 1));
                    return AutoDot(rest, finished);
                }
            }
            else
            {
                // With no dot left, four or more digits are split after three, and a value over
                // 255 is split before its last digit. Example: "256" becomes "25.6".
                if (strLength > 3)
                {
                    finished = finished + text.Substring(0, 3) + ".";
                    rest = text.Substring(3, strLength - 3);
                    return AutoDot(rest, finished);
                }
                else
                {
                    if ((rest != "") && (Convert.ToInt64(rest) > 255))
                    {
                        rest = rest.Substring(0, 2) + "." + rest.Substring(2, 1);
                    }
                    finished = finished + rest;
                    return finished;
                }
            }
        }

        /// <summary>
        /// Used when the caret is inside the text. An over-long or over-255 part is truncated
        /// rather than split. A part whose end is not at the caret sets m_partTruncated so proc0
        /// adjusts the caret. Examples: a middle part "2555" becomes "255", "2565" becomes "25",
        /// and a last part "256" becomes "25".
        /// </summary>
        public string FourCut(string incomestr)
        {
            // pass - 1 is the text index just after part i, counting one separator per part.
            // Example: in "10.2555.3", part 1 ends at index 7, so MySelStart 7 leaves
            // m_partTruncated unset.
            string outcomestr = "";
            string[] corestr = incomestr.Split('.');
            int L = corestr.Length;
            int tempCursor = MySelStart;
            for (int i = 0; i < L; i++)
            {
                int kk = 0;
                Boolean decc = int.TryParse(corestr[i], out kk);
                // The second condition can never hold for two digits, so only parts longer than
                // three digits are cut here. One whose value stays at most 255, such as "0012",
                // passes unchanged, and TreatMethod later drops the leading zeros.
                if ((corestr[i].Length > 3) || (corestr[i].Length == 2 & decc & kk > 255))
                {
                    if (Convert.ToInt64(corestr[i]) > 255)
                    {
                        int pass = 0;
                        for (int t = 0; t <= i; t++)
                        {
                            pass += corestr[t].Length + 1;
                        }
                        if ((pass - 1) != MySelStart)
                            m_partTruncated = true;
                        corestr[i] = corestr[i].Substring(0, 3);
                        if (Convert.ToInt64(corestr[i]) > 255)
                            corestr[i] = corestr[i].Substring(0, 2);
                    }
                }
                if (i != L - 1)
                    outcomestr += corestr[i] + ".";
                else
                {
                    // The last part is checked even with three or fewer digits, and
                    // m_partTruncated is set there whatever the caret position.
                    if ((corestr[i] != "") && (Convert.ToInt64(corestr[i]) > 255))
                    {
                        corestr[i] = corestr[i].Substring(0, 2);
                        m_partTruncated = true;
                    }
                    outcomestr += corestr[i];
                }
            }
            return outcomestr;
        }

        /// <summary>
        /// Final normalization: strips leading zeros, collapses runs of empty parts and cuts parts
        /// over 255 to two digits. If more than four parts or more than 12 digits remain, pout, the
        /// previous text, is returned unchanged. Example: "1.2.3.4.5" returns pout.
        /// </summary>
        public string TreatMethod(string strochka, string pout)
        {
            string returStr = "";
            string[] tempStr = strochka.Split('.');
            int L = tempStr.Length;
            int k = 0;
            int srlndex = 0;
            int pp = 0;

            // Converting to Int32 and back removes leading zeros, so "007" becomes "7". Parts
            // coming from processor hold only digits at this point.
            for (int i = 0; i < L; i++)
            {
                if (tempStr[i] != string.Empty)
                {
                    pp = Convert.ToInt32(tempStr[i]);
                    tempStr[i] = pp.ToString();
                }
            }

            for (int i = 0; i < L - 1; i++)
            {
                // An empty part followed by another empty part, and not at index 0, is marked
                // "not" and counted in k. Marked parts are skipped when joining. Parts from
                // processor hold only digits, so the marker cannot clash with input. Example:
                // "10.." splits into "10", "" and ""; the middle part is marked, and the result is
                // "10.".
                if (tempStr[i] == "")
                {
                    if ((tempStr[i + 1] == "") && (i != 0))
                    {
                        tempStr[i] = "not";
                        k++;
                    }
                }
                else
                {
                    int isbgpar = 0;
                    int.TryParse(tempStr[i], out isbgpar);
                    if (isbgpar > 255)
                    {
                        // pass skips marked parts, so pass - 1 is the index just after this part
                        // in the joined text.
                        int pass = 0;
                        for (int t = 0; t <= i; t++)
                        {
                            if (tempStr[t] != "not")
                            {
                                pass += tempStr[t].Length + 1;
                            }
                        }
                        if ((pass - 1) != MySelStart)
                            m_partTruncated = true;
                        tempStr[i] = tempStr[i].Substring(0, 2);
                    }
                }
                srlndex += tempStr[i].Length;
            }
            srlndex += tempStr[L - 1].Length;
            // The last part is never marked, so L - k is the part count of the result. srlndex
            // counts digits only, so more than 12 means more digits than four three-digit parts
            // hold.
            if ((L - k > 4) || (srlndex > 12))
                returStr = pout;
            else
            {
                // A dot follows every kept part except the last, so an empty last part leaves a
                // trailing dot.
                for (int i = 0; i < L; i++)
                {
                    if (tempStr[i] != "not")
                    {
                        returStr += tempStr[i];
                        if (i != L - 1)
                            returStr += ".";
                    }
                }
            }
            return returStr;
        }
    }
}
