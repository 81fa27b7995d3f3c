/*
 * Models a tone-playing decorator action as a set of shared function objects: a volume offset,
 * then a start-tone command, optionally followed by a restart of a named multitask timer. The
 * constructor builds both arrays once from the same instances. Because the setters edit those
 * instances in place, their changes reach whatever GetObject returns. MultyTask only chooses
 * between the two arrays, and GetObjectStop builds a separate stop command for the tone selected
 * at that moment.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.SetMultiTaskFunctions;
using GALVETIX.Swift.EL.Objects.Decorator.Actions;
using GALVETIX.Swift.EL.Objects.Decorator.Helpers;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Functions.Mototrbo;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
    [XmlType(TypeName = "DecoratorToneAction")]
    [Time(true)]
    public class DecoratorToneAction : DecoratorActions, IModels, IActionMustStop
    {
        SwiftElFuncSendTone sendTone;
        SwiftElFuncSetToneVolumeOffset toneVolumeOffset;
        SwiftElFuncSetMultiTaskRestartTimer restartTimer = new SwiftElFuncSetMultiTaskRestartTimer();
        SwiftElFunction[] swiftElFunction;
        SwiftElFunction[] swiftElFunctionMulty; 
        SwiftElFunction[] swiftElFunctionStop;

        public DecoratorToneAction()
        {
            sendTone = new SwiftElFuncSendTone();
            sendTone.ToneControl = EL.Enums.ToneControls.Start;
            sendTone.Tone = EL.Enums.ToneIdentifiers.RepeatingRingStyleTone1;
            toneVolumeOffset = new SwiftElFuncSetToneVolumeOffset();

            // Both arrays use the same order, volume offset then tone, and the multitask one adds
            // the timer restart last, so the two variants differ only by that trailing step.
            swiftElFunctionMulty = new SwiftElFunction[] { toneVolumeOffset, sendTone, restartTimer };
            swiftElFunction = new SwiftElFunction[] { toneVolumeOffset, sendTone };

            // These values are assigned after the arrays are built, and the arrays still see them
            // because they hold references to these same objects.
            restartTimer.TaskName = "UserMultiTask0";
            restartTimer.SecondsTimeout = 10;
            toneVolumeOffset.Offset = 2;
        }

        #region Properties

        private string _name = string.Empty;


        [Time(false)]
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


        [XmlAttribute("PreAlarmToneDecoratorToneAction")]
        [Time(false)]
        public string PreAlarmToneDecoratorToneAction
        {
            get
            {
                return sendTone.Tone.ToString();
            }
            set
            {
                // The comparison uses the enum name text, which is also what the getter returns
                // and what the XML attribute stores. The new text is turned back into a tone by
                // the parsing helper.
                if (value != sendTone.Tone.ToString())
                {
                    sendTone.Tone = SwiftElFuncSendToneTryParse.Cheked(value);
                    this.OnPropertyChanged("PreAlarmToneDecoratorToneAction");
                }
            }
        }

        [XmlAttribute("ToneVolumeOffsetAction")]
        [Time(false)]
        public int ToneVolumeOffsetAction
        {
            get
            {
                return toneVolumeOffset.Offset;
            }
            set
            {
                if (value != toneVolumeOffset.Offset)
                {
                    // In the default unchecked context this cast keeps only the low byte, so 130
                    // is stored as -126, and the getter then returns -126.
                    toneVolumeOffset.Offset = (sbyte)value;
                    this.OnPropertyChanged("ToneVolumeOffsetAction");
                }
            }
        }

        [Time(true)]
        [XmlAttribute("TimeDecoratorToneAction")]
        public int TimeDecoratorToneAction
        {
            get
            {
                return restartTimer.SecondsTimeout;
            }
            set
            {
                // This timeout belongs to the timer restart, which GetObject includes only while
                // MultyTask is true.
                if (value != restartTimer.SecondsTimeout)
                {
                    restartTimer.SecondsTimeout = value;
                    this.OnPropertyChanged("TimeDecoratorToneAction");
                }
            }
        }

        private bool onMulty = false;
        [XmlAttribute("MultyTask")]
        [Time(false)]
        public bool MultyTask
        {
            get
            {
                return this.onMulty;
            }
            set
            {
                if (value != onMulty)
                { 
                    this.onMulty = value; 
                    this.OnPropertyChanged("MultyTask"); 
                }
            }
           
        }

        string nameMulty = string.Empty;

        [GALVETIX.Swift.EL.Objects.Decorator.Helpers.Time(false)]
        public string NameMultyTask
        {
            get { return restartTimer.TaskName; }
            set
            {
                if (value != nameMulty)
                {
                    restartTimer.TaskName = value;
                    this.OnPropertyChanged("NameMultyTask");
                    
                }
            }
           
        }

  
        #endregion

        #region Methods
        public override SwiftElFunction[] GetObject()
        {
            // Returns the stored arrays themselves, the same instance on every call, so a caller
            // that edits an array edits this action.
            if (!MultyTask)
            {
                return swiftElFunction;
            }
            else 
            {
              return swiftElFunctionMulty;
            }
        }

        public override SwiftElFunction[] GetObjectStop()
        {
          // Builds a new tone function on each call, copying the current tone with Stop control. A
          // stop array returned earlier keeps the tone it was built with, even after the tone is
          // changed.
          swiftElFunctionStop = new SwiftElFunction[] { new SwiftElFuncSendTone() { Tone = sendTone.Tone,
                ToneControl = EL.Enums.ToneControls.Stop } };
               return swiftElFunctionStop; 
        }

        void IModels.Name(string name)
        {
            Name = name;
        }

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
