/*
 * Holds the attached properties that BehaviorOne writes and that bindings on text boxes read or
 * set. PrintStart and SelLength bind two-way by default and push each new value into the caret
 * position or the selection length of the TextBox they are attached to. The key, Shift, Ctrl and
 * Tab properties only store values. Setting IsTabOn to a nonzero code also raises the static tabOn
 * event with the element as sender, so listeners learn of a Tab press without binding to each text
 * box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALVETIX.Swift.WpfControls
{
    public static class ExtentionProperty
    {
        /// <summary>
        /// BindsTwoWayByDefault makes a binding on PrintStart two-way unless the binding sets its
        /// own mode.
        /// </summary>
        public static DependencyProperty PrintStartProperty = DependencyProperty.RegisterAttached("PrintStart", typeof(int), typeof(ExtentionProperty),new FrameworkPropertyMetadata(0,new PropertyChangedCallback(OnPSChanged)) { BindsTwoWayByDefault=true});
         
        public static void OnPSChanged(DependencyObject d,DependencyPropertyChangedEventArgs e)
        {
           // TextBoxInternal derives from TextBox, so both branches make the same assignment and
           // differ only in the cast used.
           TextBoxInternal textBox = d as TextBoxInternal;
            if (textBox == null)
            {

                TextBox t = d as TextBox;

                int value = (int)e.NewValue;
                int current = t.SelectionStart;

                // Equal values are skipped, and negative ones clamp to 0; for example, -3 puts the
                // caret at the start.
                if (value != current)
                {

                    if (value >= 0)
                    {
                        t.SelectionStart = value;

                    }
                    else
                    {
                        t.SelectionStart = 0;
                    }
                }
            }
            else
            { 

                int value = (int)e.NewValue;
                int current = textBox.SelectionStart;

                if (value != current)
                {

                    if (value >= 0)
                    {
                        textBox.SelectionStart = value;

                    }
                    else
                    {
                        textBox.SelectionStart = 0;
                    }
                }

            }
        }

        public static void SetPrintStart(DependencyObject element, int value)
        {
            element.SetValue(PrintStartProperty, value);
        }
        public static int GetPrintStart(DependencyObject element)
        {
            return (int)element.GetValue(PrintStartProperty);
        }

        public static DependencyProperty SelLengthProperty = DependencyProperty.RegisterAttached("SelLength", typeof(int), typeof(ExtentionProperty), new FrameworkPropertyMetadata(0,new PropertyChangedCallback(OnSLChanged)) { BindsTwoWayByDefault = true });

        public static void OnSLChanged(DependencyObject ss, DependencyPropertyChangedEventArgs ee)
        {
            TextBoxInternal textBox = ss as TextBoxInternal;
            if (textBox == null)
            {
            TextBox t = ss as TextBox;

            int value = (int)ee.NewValue;

            // A value of 142 is never applied and leaves the current selection length as it is;
            // any other value, such as 4, selects that many characters from SelectionStart.
            if (value != 142)
            {
                t.SelectionLength = value;
            }
            }
            else
            {

                int value = (int)ee.NewValue;

                if (value != 142)
                {
                    textBox.SelectionLength = value;
                }
            }
  
        }

        public static void SetSelLength(DependencyObject element, int value)
        {
            element.SetValue(SelLengthProperty, value);
        }
        public static int GetSelLength(DependencyObject element)
        {
            return (int)element.GetValue(SelLengthProperty);
        }

        /// <summary>
        /// Registered without metadata, so an element that was never set reads Key.None, the
        /// default of Key.
        /// </summary>
        public static DependencyProperty LastKeyDownProperty = DependencyProperty.RegisterAttached("LastKeyDown", typeof(Key),typeof(ExtentionProperty));



        public static void SetLastKeyDown(DependencyObject element, Key value)
        {
            element.SetValue(LastKeyDownProperty, value);
        }
        public static Key GetLastKeyDown(DependencyObject element)
        {
            return (Key)element.GetValue(LastKeyDownProperty);
        }

        public static DependencyProperty LastKeyUpProperty = DependencyProperty.RegisterAttached("LastKeyUp", typeof(Key), typeof(ExtentionProperty));

       
     

        public static void SetLastKeyUp(DependencyObject element, Key value)
        {
            element.SetValue(LastKeyUpProperty, value);
        }
        public static Key GetLastKeyUp(DependencyObject element)
        {
            return (Key)element.GetValue(LastKeyUpProperty);
        }

        public static DependencyProperty IsShiftOnProperty = DependencyProperty.RegisterAttached("IsShiftOn", typeof(bool), typeof(ExtentionProperty));

        public static void SetIsShiftOn(DependencyObject element, bool value)
        {
            element.SetValue(IsShiftOnProperty, value);
        }
        public static bool GetIsShiftOn(DependencyObject element)
        {
            return (bool)element.GetValue(IsShiftOnProperty);
        }
        public static DependencyProperty IsCtrlOnProperty = DependencyProperty.RegisterAttached("IsCtrlOn", typeof(bool), typeof(ExtentionProperty));

        public static void SetIsCtrlOn(DependencyObject element, bool value)
        {
            element.SetValue(IsCtrlOnProperty, value);
        }
        public static bool GetIsCtrlOn(DependencyObject element)
        {
            return (bool)element.GetValue(IsCtrlOnProperty);
        }
     

        /// <summary>
        /// One static event serves every element; handlers get the element as sender and must call
        /// GetIsTabOn on it to learn whether the code is 1 or 2.
        /// </summary>
        public static event EventHandler tabOn;
        public static DependencyProperty IsTabOnProperty = DependencyProperty.RegisterAttached("IsTabOn", typeof(int), typeof(ExtentionProperty));

        public static void SetIsTabOn(DependencyObject element, int value)
        {
            // The value is stored before the event fires, so handlers read the new code. A value
            // of 0 is stored without raising the event, and a nonzero code raises it again on
            // every call even when unchanged, as with auto-repeated Tab key downs.
            if (tabOn != null && value != 0)
            {
                element.SetValue(IsTabOnProperty, value);
                tabOn(element, new EventArgs());
            }
            else
            {
                element.SetValue(IsTabOnProperty, value);

            }
        }
        public static int GetIsTabOn(DependencyObject element)
        {
            return (int)element.GetValue(IsTabOnProperty);
        }
    }
}
