/*
 * Defines the action that shows the data buffer on a MOTOTRBO radio display. It uses the
 * PrintTxBuf function ID with three slots. Slot 0 holds the TimedDisplay parameter object, and
 * slots 1 and 2 hold the display region and text class as bytes. New instances default to
 * OverlayText and TMenu.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions
{
    [ElItemLocalization(ElCulture.En, "Display data buffer on the screen MOTOTRBO within a specified time", "")]
    [ElItemLocalization(ElCulture.Ru, "Отобразить данные буфера на дисплее MOTOTRBO в течении заданного времени", "")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [XmlType("Radio_Display_Print_TxData")]
    public class SwiftElFuncPrintTxBuf : SwiftElFincEx
    {
        public SwiftElFuncPrintTxBuf() : base(SwiftExFunID.PrintTxBuf, 3)
        {
            // TimedDisplay goes through ResetProperty here and in its setter. The two enum slots
            // are set through their properties instead.
            ResetProperty("TimedDisplay", 0, this);
            DisplayRegion = TDisplayTextRegion.OverlayText;
            TextClass = TDisplayTextClass.TMenu;
        }

        public SwiftElParam TimedDisplay
        {
            get { return Params[0]; }
            set
            {
                Params[0] = value;
                ResetProperty("TimedDisplay", 0, this);
                OnPropertyChanged("TimedDisplay");
            }
        }

        /// <summary>
        /// The XML attribute is named "Line", not after the property. Stored XML uses "Line", so
        /// renaming either side breaks reading existing files.
        /// </summary>
        [XmlAttribute("Line")]
        public TDisplayTextRegion DisplayRegion
        {
            // The region is narrowed to a byte on both read and write, so only its low 8 bits are
            // kept.
            get { return (TDisplayTextRegion)(byte)Params[1].ParamValue.Value; }
            set
            {
                Params[1].ParamValue = (byte)value;
                OnPropertyChanged("DisplayRegion");
            }
        }

        [XmlAttribute("TextClass")]
        public TDisplayTextClass TextClass
        {
            get { return (TDisplayTextClass)(byte)Params[2].ParamValue.Value; }
            set
            {
                Params[2].ParamValue = (byte)value;
                OnPropertyChanged("TextClass");
            }
        }
    }
}
