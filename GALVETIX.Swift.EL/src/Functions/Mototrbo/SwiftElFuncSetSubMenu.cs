/*
 * Defines a sub-menu. Rendering writes the SetMenu opcode with mode 1 and the item count via
 * PackU32var. Then, for each item in MenuItems order, it writes the id, either the icon or an
 * asterisk prefix, and the text, following the single-item menu action's icon rule and PackUChar.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
#pragma warning disable 1591

namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio, ElGroup.ActionsWithMototrboRadioMenu)]
    public class SwiftElFuncSetSubMenu : SwiftElFunction
    {
        public SwiftElFuncSetSubMenu()
            :
            base(SwiftFunID.SetMenu)
        {
        }

        private const int c_mode = 1;

        /// <summary>
        /// There is no setter, so callers add items to this collection in place. The count written
        /// first is taken from the same collection at render time.
        /// </summary>
        public ObservableCollection<SwiftElMenuItem> MenuItems { get; } =
            new ObservableCollection<SwiftElMenuItem>();

        //***************************************************
        public override void RenderParameters(Stream stream)
        {
            var b = (byte) FunID;
            b |= (byte) (c_mode << 5);
            stream.WriteByte(b);
            SwiftFormatter.PackU32var(stream, (uint) MenuItems.Count);

            foreach (var menuItem in MenuItems)
            {
                SwiftFormatter.PackU32var(stream, (uint) menuItem.Id);

                var text = menuItem.Text;
                if (menuItem.Icon != 0)
                    SwiftElFuncSetMenu.PackUChar(stream, (char) menuItem.Icon);
                else
                    text = "*  " + text;

                SwiftFormatter.PackUnicodeString(stream, text);
            }

            //********************************************
        }
    }
}
