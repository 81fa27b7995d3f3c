/*
 * Stores a control byte and one parameter shared by the output-pin functions, and renders them
 * after a header byte that packs the function id with a sub-id shifted five bits left. Subclasses
 * expose m_nControl and m_Param through their Control and Pin or Pins properties, and call
 * ResetProperty after replacing the parameter.
 */
using System;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Config;
using GALVETIX.Swift.EL.Properties;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.FuncWControlAndValue
{
    public abstract class SwiftElFuncWControlAndValueBase : SwiftElFunction
    {
        public enum FunSubID
        {
            ElFunSetRadioOutputPinState
        }

        protected byte m_nControl;
        FunSubID m_FunSubId;
        protected SwiftElParam m_Param = new SwiftElParam();

        protected SwiftElFuncWControlAndValueBase(FunSubID funSubID)
            : base(SwiftFunID.SwiftElFuncWControlAndValueBase)
        {
            m_FunSubId = funSubID;
        }

        /// <summary>
        /// Tags the current parameter with its owning property name and parent; a null parameter is
        /// skipped here.
        /// </summary>
        protected void ResetProperty(string propertyName, IElParent parent)
        {
            if (!System.Object.Equals(m_Param, null))
            {
                m_Param.OwnerPropertyName = propertyName;
                m_Param.SetParent(parent);
            }
        }
        #region ISwiftElement Members

        public override void RenderParameters(System.IO.Stream stream)
        {
            // ElFunSetRadioOutputPinState is the only sub-id and has the implicit value 0, so the
            // shift adds nothing and the first byte is the low byte of FunID.
            stream.WriteByte((byte)((ushort)FunID | ((ushort)m_FunSubId << 5)));
            stream.WriteByte(m_nControl);
            m_Param.RenderParameters(stream);
        }
        #endregion
    }
}
