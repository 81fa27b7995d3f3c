/*
 * Wraps one print-text function so that its text, display time and region can be edited through
 * XML-serialized properties. A change notification is raised only when the new value differs from
 * the stored one. The region is tracked twice: cond holds the enum choice shown through
 * DisplayRegionAction, and the function holds the region that choice maps to. Only the
 * DisplayRegionAction setter keeps the two in step. GetObject hands that same function instance
 * out in a one-element array, and Name is stored apart from it.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects.Decorator.Helpers;
using GALVETIX.Swift.EL.Functions.Mototrbo;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
    /// <summary>
    /// An action that shows text in one of four display regions; it starts in region 2 with "Sample
    /// text".
    /// </summary>
    [XmlType(TypeName = "DecoratorTextDisplayAction")]
    [Time(true)]
    public class DecoratorTextDisplayAction : DecoratorActions, IModels
    {
       
        /// <summary>
        /// Read and written by every property and returned by GetObject without copying.
        /// </summary>
        SwiftElFuncPrintText text;
        public DecoratorTextDisplayAction()
        {
            text = new SwiftElFuncPrintText();
            text.DisplayRegion = TDisplayTextRegion.Region2;
            text.Text = "Sample text";
        }

        #region Properties

        private string _name = string.Empty;
   
        [XmlAttribute("Name")]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                if (_name != value)
                {
                    this._name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        [XmlAttribute("PrintTextAction")]
        public string PrintTextAction
        {
           get
            {
                return text.Text;
            }
            set
            {
                // The comparison is ordinal, and a null value counts as different from any
                // non-null text.
                if (value != text.Text)
                {
                    text.Text = value;
                    this.OnPropertyChanged("PrintTextAction");
                }
            }
        }


        [Time(true)]
        [XmlAttribute("TimedDisplayAction")]
        public int TimedDisplayAction
        {
            get
            {
                // The ushort widens to int, so reads always fall in 0..65535.
                return text.TimedDisplay;
            }
            set
            {
                // The comparison is made before the cast: with 0 stored, writing 65536 passes the
                // check, stores (ushort)65536 = 0 and raises a change although the stored value
                // did not move.
                if (value != Convert.ToInt32(text.TimedDisplay))
                {
                    // The value is cast to ushort, so negative numbers or numbers over 65535 wrap.
                    text.TimedDisplay = (ushort)value;
                    this.OnPropertyChanged("TimedDisplayAction");
                }
            }
        }

        /// <summary>
        /// Kept in step with the default region 2 set in the constructor.
        /// </summary>
        private Enums.EnumNumberString cond = Enums.EnumNumberString.String2;

        [XmlAttribute("DisplayRegionAction")]
        public Enums.EnumNumberString DisplayRegionAction
        {
            get
            {
                // This returns cond, not the function's region, so it reflects the region only
                // while every change goes through the setter below.
                return cond;
            }
         
            set
            {
                // On a fresh object, setting String2 is skipped here, which is harmless because
                // the constructor already chose Region2.
                if (value != cond)
                {
                  
                    // Maps String1..String4 to Region1..Region4; any other value updates only cond
                    // and leaves the region as it was.
                    if (value == Enums.EnumNumberString.String2) { text.DisplayRegion = TDisplayTextRegion.Region2; }
                    else if (value == Enums.EnumNumberString.String1) { text.DisplayRegion = TDisplayTextRegion.Region1; }
                    else if (value == Enums.EnumNumberString.String3) { text.DisplayRegion = TDisplayTextRegion.Region3; }
                    else if (value == Enums.EnumNumberString.String4) { text.DisplayRegion = TDisplayTextRegion.Region4; }
                    cond = value;
                    this.OnPropertyChanged("DisplayRegionAction");
                }
            }
           
        }

        #endregion

        #region Methods

        public override SwiftElFunction[] GetObject()
        {
            // Every call returns a new array holding the same function instance.
            return new SwiftElFunction[] { text };
        }

        void IModels.Name(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive.
        /// </summary>
        public override bool CheckName(string name)
        {
            return this.Name == name;
        }

        public override string GetName()
        {
            return Name;
        }
        #endregion
    }


}
