using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Net;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALVETIX.Swift.WpfControls
{
  /// <summary>
  /// Drop-down address picker that keeps its own list, IpValuesInternal. This list is a copy of
  /// IpValues, possibly led at index 0 by an address that is shown or typed but is not part of
  /// IpValues.
  /// </summary>
  public class IpControlDD : UserControl
  {
    public static readonly DependencyProperty IpValuesProperty = DependencyProperty.Register("IpValues", typeof(ObservableCollection<IPAddress>), typeof(IpControlDD), new UIPropertyMetadata(onIpValuesChanged));

    public ObservableCollection<IPAddress> IpValues
    {
      get { return (ObservableCollection<IPAddress>)GetValue(IpValuesProperty); }
      set { SetValue(IpValuesProperty, value); }
    }

    public static readonly DependencyProperty IpValuesInternalProperty = DependencyProperty.Register("IpValuesInternal", typeof(ObservableCollection<IPAddress>), typeof(IpControlDD));

    public ObservableCollection<IPAddress> IpValuesInternal
    {
      get { return (ObservableCollection<IPAddress>)GetValue(IpValuesInternalProperty); }
      set { SetValue(IpValuesInternalProperty, value); }
    }

    public static readonly DependencyProperty IpValueProperty = DependencyProperty.Register("IpValue", typeof(IPAddress), typeof(IpControlDD));

    public IPAddress IpValue
    {
      get { return (IPAddress)GetValue(IpValueProperty); }
      set
      {
        SetValue(IpValueProperty, value);
        // Bindings write through SetValue directly, so this notification fires only when the
        // setter is called from code.
        onPropertyChanged("IpValue");
      }
    }

    /// <summary>
    /// Holds the address kept at the top of the list while the list is rebuilt. It raises no change
    /// notification.
    /// </summary>
    public IPAddress TopIpValue { get; set; }


    public static readonly DependencyProperty IpTextProperty = DependencyProperty.Register("IpText", typeof(string), typeof(IpControlDD), new PropertyMetadata(OnIpTxtChanged));

    public string IpText
    {
      get { return (string)GetValue(IpTextProperty); }
      set
      {
        SetValue(IpTextProperty, value);
        onPropertyChanged("IpText");
      }
    }

    // Using a DependencyProperty as the backing store for MySelL.  This enables animation, styling, binding, etc...
    public static readonly DependencyProperty MySelLProperty = DependencyProperty.Register("MySelL", typeof(int), typeof(IpControlDD));

    public int MySelL
    {
      get { return (int)GetValue(MySelLProperty); }
      set
      {
        SetValue(MySelLProperty, value);
        onPropertyChanged("MySelL");
      }
    }//end MySelL


    //instantiate the delegates
    public System.Windows.Input.ICommand upArrowCmd { get; set; }//instantiate the command
    public System.Windows.Input.ICommand downArrowCmd { get; set; }
    public System.Windows.Input.ICommand ddOpenedCmd { get; set; }
    public System.Windows.Input.ICommand ddClosedCmd { get; set; }
    public System.Windows.Input.ICommand gotFocusCmd { get; set; }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void onPropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null)
        handler(this, new PropertyChangedEventArgs(propertyName));
    }

    public IpControlDD()
    {
      // The control binds to itself, so any DataContext inherited from a parent is replaced for
      // this control and its children.
      this.DataContext = this;
      // This is set through the type, so it applies to every IpControlInternal and not just this
      // control's.
      IpControlInternal.m_isDD = true; //we do not need to zero the Textbox data because we are not changing the IP internally without user cmd

      // No default value is registered, so this is always null in a new control.
      if (IpValuesInternal == null)
      {
        IpValuesInternal = new ObservableCollection<IPAddress>();
      }//end null if
      //set up the command for the up arrow
      upArrowCmd = new CommandSimpleIpControl(new CommandSimpleIpControl.MyDelegate1(UpArrowMethod));
      //set up the command for the down arrow
      downArrowCmd = new CommandSimpleIpControl(new CommandSimpleIpControl.MyDelegate1(DownArrowMethod));
      //set up the command for the combo box
      ddOpenedCmd = new CommandSimpleIpControl(new CommandSimpleIpControl.MyDelegate1(DdOpenedMethod));
      //set up the command for the combo box
      ddClosedCmd = new CommandSimpleIpControl(new CommandSimpleIpControl.MyDelegate1(DdClosedMethod));
      //set up the command for the combo box
      gotFocusCmd = new CommandSimpleIpControl(new CommandSimpleIpControl.MyDelegate1(GotFocusMethod));
      Loaded += IpControlDD_Loaded;
    }

    private void IpControlDD_Loaded(object sender, RoutedEventArgs e)
    {
      // Unsubscribing makes the copy run once, even if the control is loaded again.
      Loaded -= IpControlDD_Loaded;
      // Kept so the shown address and text can be restored if rebuilding the list changes them.
      IPAddress c = IpValue;
      string t = IpText;
      //make the local copy
      if (IpValuesInternal != null)
      {
        IpValuesInternal.Clear();
      }
      if (IpValues != null)
      {
        foreach (IPAddress i in IpValues)
        {
          IpValuesInternal.Add(i);
        }
      }
      // IPAddress does not overload ==, so this compares references.
      if (c != IpValue)
        IpValue = c;
      if (t != IpText)
        IpText = t;
    }

    //when a new collection is loaded
    public static void onIpValuesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((IpControlDD)d).proc((ObservableCollection<IPAddress>)e.OldValue, (ObservableCollection<IPAddress>)e.NewValue);
    }//end onValueChanged

    /// <summary>
    /// Moves the CollectionChanged subscription to the new collection, then rebuilds the internal
    /// list. A non-empty list keeps one leading entry: IpValue, or the old first entry when IpValue
    /// is null. Example: internal [A, B], IpValue null and new IpValues [C, D] give [A, C, D] with
    /// IpValue A.
    /// </summary>
    private void proc(ObservableCollection<IPAddress> oldValue, ObservableCollection<IPAddress> newValue)
    {
      if (oldValue != null)
        oldValue.CollectionChanged -= collectionChanged;
      if (newValue != null)
        newValue.CollectionChanged += collectionChanged;
      //keep the value currently displayed as the top entry of the internal list
      if (IpValuesInternal.Count != 0)
      {
        TopIpValue = (IpValue == null) ? IpValuesInternal[0] : IpValue;
        //rebuild the internal collection from the external collection so the top value is not duplicated
        IpValuesInternal.Clear();
        IpValuesInternal.Add(TopIpValue);
        IpValue = IpValuesInternal[0];//now refresh the screen the TextBox will see this since it is in a binding context
      }
      if (IpValues != null)
      {
        for (int i = 0; i <= IpValues.Count - 1; i++)
        {
          IpValuesInternal.Add(IpValues[i]);
        }//end i for
      }
    }//end proc

    //when an item is added, removed, edited
    private void collectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      if (IpValuesInternal.Count != 0)
      {
        // Both branches yield the current IpValue, and it is not re-added. Afterwards the list
        // mirrors IpValues alone while IpValue keeps its address. Example: internal [X, A] and
        // IpValues now [A, B] give [A, B] with IpValue X.
        TopIpValue = (IpValuesInternal[0] == IpValue) ? IpValuesInternal[0] : IpValue;
        IpValuesInternal.Clear();
        IpValue = TopIpValue;
      }
      if (IpValues != null)
      {
        for (int i = 0; i <= IpValues.Count - 1; i++)
        {
          IpValuesInternal.Add(IpValues[i]);
        }//end i for
      }
    }//end collection changed

    public static void OnIpTxtChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
    }

    //when the dropdown list is opened the user may have entered something through the keyboard - need to account for that
    public void DdOpenedMethod(Object sender)
    {
      // sender must be the ComboBox; any other type throws InvalidCastException.
      ComboBox combox = (ComboBox)sender;
      bool changecollection = false;
      //kill conditions
      if (combox.Text != null && combox.Text != string.Empty)
      {
        for (int i = 0; i <= IpValuesInternal.Count - 1; i++)
        {
          // Matching is on text, against IPAddress.ToString() of each entry.
          if (combox.Text == IpValuesInternal[i].ToString())
          {
            changecollection = true;
            break;
          }//end obejcts the same
        }
        if (!changecollection)
        {
          //check and see if we are beyond the number in the initial collection
          int existingctr = (IpValues == null) ? 0 : IpValues.Count;

          // A list longer than IpValues already carries an extra leading entry, which is replaced
          // rather than stacked. Example: with 3 in IpValues and 4 internal, one is removed and
          // one inserted, leaving 4.
          if (IpValuesInternal.Count > (existingctr))
          {
            IpValuesInternal.RemoveAt(0);
          }//end int count

          bool success;
          IPAddress endPt;
          success = IPAddress.TryParse(combox.Text, out endPt);
          // Text that does not parse leaves the list and IpValue unchanged.
          if (success)
          {
            IpValuesInternal.Insert(0, endPt);

            IpValue = IpValuesInternal[0];

          }//end success
        }//end changecollection
      }//end null
    }//end ddopenedmethod

    //////////////////////////////////////////////////////////

    public void UpArrowMethod(Object ssender)
    {
      // sender must be an IpControlInternal; its IpText is read and its selection is set below.
      IpControlInternal sender =(IpControlInternal)ssender;
      int propSel = 0;
      bool changecollection = false;
      //if the user has typed something in the textbox, we need to deal with that
      //kill condition
      if (sender.IpText != null && sender.IpText != string.Empty)
      {
        //if the user is pressing the up arrow, they came from a list item - that item will be in the list
        //therefore they have pressed the up arrow and stepped through the list.  if it is not in there, a new one has been
        //typed in and we need to force that control to the end of the list
        //first find out if the item is in the list
        for (int i = 0; i <= IpValuesInternal.Count - 1; i++)
        {
          if (sender.IpText == IpValuesInternal[i].ToString())
          {
            propSel = i;//for index
            changecollection = true;
            break;
          }//end obejcts the same
        }
        if (changecollection)
        {
          // Clamps at the top: a match at 0 or 1 shows index 0, and a match at 3 shows index 2.
          if (propSel <= 1)
          {
            propSel = 1;
          }
          IpValue = IpValuesInternal[propSel - 1];//the TextBox in IpControlDD will now change to reflect this
        }//end we are advancing from the previous prresses on the up arrow
        else
        {
          IPAddress endPt;
          bool success;
          success = IPAddress.TryParse(sender.IpText, out endPt);
          if (success)
          {
            int existingctr = (IpValues == null) ? 0 : IpValues.Count;

            if (IpValuesInternal.Count > (existingctr))
            {
              IpValuesInternal.RemoveAt(0);
            }//end int count
            IpValuesInternal.Insert(0, endPt);
            IpValue = IpValuesInternal[0];
          }//end success
          else
          {
            // Needs a non-empty list; an empty one throws ArgumentOutOfRangeException.
            IpValue = IpValuesInternal[0];//reset back to the ip address just in case it was empty string.empty, or ""
            //to kill a character off that wasn't in the ip address - would not have got in there (in a dropdown list environment) in the first place
          }
        }//end sames
      }//end null if
      else
      {
        IpValue = IpValuesInternal[propSel];
      }
      sender.MySelStart = 0;
      // Setting a different length first makes the final assignment always a change, since an
      // address string is far shorter than this.
      sender.MySelLength = 142;//to clear out the previous one
      sender.MySelLength = IpValue.ToString().Length;//force it to only the ip, no dropdown
    }//end upArrowMethod

    public void DownArrowMethod(Object sender)
    {
      IpControlInternal d = (IpControlInternal)sender;
      int propSel = 0;
      bool changecollection = false;
      //if the user has typed something in the textbox, we need to deal with that
      //kill condition
      if (d.IpText != null && d.IpText != string.Empty)
      {
        //if the user is pressing the down arrow, they came from a list item - that item will be in the list
        //therefore they have pressed the down arrow and stepped through the list.  if it is not in there, a new one has been
        //typed in and we need to force that control to the end of the list
        for (int i = 0; i <= IpValuesInternal.Count - 1; i++)
        {
          if (d.IpText == IpValuesInternal[i].ToString())
          {
            propSel = i;//index
            changecollection = true;
            break;
          }//end obejcts the same
        }
        if (changecollection)
        {
          // Clamps at the bottom: with 4 entries, a match at 3 stays on index 3. With one entry,
          // propSel becomes -1 and index 0 is shown.
          if (propSel >= IpValuesInternal.Count - 1) { propSel = IpValuesInternal.Count - 2; }
          IpValue = IpValuesInternal[propSel + 1];
        }//end we are advancing from the previous prresses on the down arrow
        else
        {
          IPAddress endPt;
          bool success;
          success = IPAddress.TryParse(d.IpText, out endPt);
          if (success)
          {
            int existingctr = (IpValues == null) ? 0 : IpValues.Count;
            if (IpValuesInternal.Count > (existingctr))
            {
              IpValuesInternal.RemoveAt(0);
            }//end int count
            IpValuesInternal.Insert(0, endPt);
            IpValue = IpValuesInternal[0];
          }//end success
          else
          {
            IpValue = IpValuesInternal[0];//reset back to the ip address just in case it was empty string.empty, or ""
            //to kill a character off that wasn't in the ip address - would not have got in there (in a dropdown list environment) in the first place
          }
        }//end changes
      }//end null if
      else
      {
        IpValue = IpValuesInternal[propSel];
      }
      d.MySelStart = 0;
      d.MySelLength = 142;
      d.MySelLength = IpValue.ToString().Length;//force it to only the ip, no dropdown
    }//end down arrow

    //when the dropdownlist closes, it selects everything with selectall - bad user interface - it made it seem 
    //the datagrid numbers all highlighted
    public void DdClosedMethod(Object sender)
    {
      // The next control is predicted before focus moves, because afterwards the prediction would
      // start from the new location.
      DependencyObject nextcontrol = null;
      UIElement element = (UIElement)sender;
      if (null != element)
      {
        //the focus is currently on the dropdown list, when we move it, that messes up what will come back
        //so we grab the next control down first
        nextcontrol = element.PredictFocus(FocusNavigationDirection.Down);
        //close the dropdown and move focus to the control below
        element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Down));
        // The control below is highlighted only when it is a TextBox.
        TextBox prevfocus = nextcontrol as TextBox;
        //highlight everything now
        if (prevfocus != null)
        {
          prevfocus.SelectionStart = 0;
          prevfocus.SelectionLength = prevfocus.Text.Length;
        }
      }
    }//end DDClosemethod

    //Receive the combox control that now has focus during the transition
    #region gotFocusControl
    public void GotFocusMethod(Object sender)
    {
      ComboBox control = (ComboBox)sender;
      //We only need to do something if the focus isn't there already.
      //so we kill on first entry into the logic.
      if (!control.IsDropDownOpen)
      {
        // The control below must be a TextBoxInternal, or this cast throws.
        TextBoxInternal propElement = (TextBoxInternal)control.PredictFocus(System.Windows.Input.FocusNavigationDirection.Down);
        // A full selection below is taken as the mark left by DdClosedMethod, so focus goes back
        // and the selection is cleared. Otherwise focus moves down and the whole text is selected.
        if (null != propElement && propElement.SelectionStart == 0 && propElement.SelectionLength == propElement.Text.Length)
        {
          //if something came out of DdClosedMethod during the last transition, the control will 
          //look like everything was forced selected and this 
          //reverses that operation.  It is only a situation that occurs when the user clicks on the dropdown list by mouse
          //(not keyboard).
          control.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Previous));
          //reset the state as it was before DdClosedMethod was called.
          propElement.SelectionLength = 0;

          return;
        }
        control.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Down));

        if (null != propElement)
        {
          propElement.SelectionStart = 0;
          propElement.SelectionLength = propElement.Text.Length;
        }
      }
    }//end GotFocusMethod
    #endregion
  }//end IpControlDD
}//end namespace
