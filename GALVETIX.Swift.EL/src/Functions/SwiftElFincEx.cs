/*
 * Defines the extended-function sub-IDs and a base class that holds a fixed number of parameters
 * for a function, validates them and writes them to a stream. The constructor creates one empty
 * parameter per requested slot. Validation nests each parameter's result under the function's own.
 * Rendering drops trailing zero-valued parameters, packs the function ID and the kept count into
 * one header byte, writes the sub-ID byte, then writes each kept parameter in order.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Functions
{
    public abstract class SwiftElFincEx : SwiftElFuncExBase
    {
        /// <summary>
        /// Each value is written as the second byte of the rendered function, right after the
        /// header byte.
        /// </summary>
        public enum SwiftExFunID
        {
            AllocTxBuf = 0x00,
            ResizeTxBuf = 0x01,
            PrintTxBuf = 0x02,
            SendTMSTxBuf = 0x03,
            SendTxBufToRadio = 0x04,
            SendTxBufToBluetoothSerial = 0x05,
            SendTxBufToSerialPort = 0x06,
            SendTxBufToNrf = 0x07,
            CopyRxDataToTxBuf = 0x08,
            ValueToTxData = 0x09,
            ValueFromRxData = 0x0A,
            ValueToUserData = 0x0B,
            ValueFromUserData = 0x0C,
            SendPui = 0x0D,
            NotImpl_2 = 0x0E,
            NotImpl_3 = 0x0F,
            SendTxBufToNetwork = 0x10,
            WriteTxBufToFile = 0x11,
            NotImpl_1 = 0x12,
            SendEventToRadio = 0x13,
            SendEventToNetwork = 0x14,
            SendEventToIpCapablePeripheral = 0x15
        }

        /// <summary>
        /// Every subclass renders under SwiftFunID.SwiftExFun, and its enum member is stored as the
        /// sub-ID byte.
        /// </summary>
        public SwiftElFincEx(SwiftExFunID FunSubID, int nParamCount) : base(SwiftFunID.SwiftExFun, (byte)FunSubID, nParamCount)
        {
        }
    }

    public abstract class SwiftElFuncExBase : SwiftElFunction
    {
        private readonly byte m_funSubId;

        /// <summary>
        /// The slot count is fixed at construction; subclasses address slots by index.
        /// </summary>
        protected ObservableCollection<SwiftElParam> Params { get; }

        protected SwiftElFuncExBase(SwiftFunID funId, byte funSubId, int nParamCount) : base(funId)
        {
            Params = new ObservableCollection<SwiftElParam>();
            m_funSubId = funSubId;

            // A zero or negative count adds no slots.
            for (; nParamCount > 0; nParamCount--)
                Params.Add(new SwiftElParam());
        }

        /// <summary>
        /// paramIdx must be a valid slot index, or the collection indexer throws
        /// ArgumentOutOfRangeException; a null slot is left untouched.
        /// </summary>
        protected void ResetProperty(string propertyName, int paramIdx, IElParent parent)
        {
            if (!Equals(Params[paramIdx], null))
            {
                Params[paramIdx].OwnerPropertyName = propertyName;
                Params[paramIdx].SetParent(parent);
            }
        }

        public override ValidationObjectInfo Validate()
        {
            var validationResult = base.Validate();
            foreach (var param in Params)
            {
                validationResult.NestedValidation(param.Validate());
            }
            return validationResult;
        }

        public override void RenderParameters(Stream stream)
        {
            var numberOfParameters = Params.Count;
            // Only trailing slots whose ToUint is zero are dropped, and zero slots in the middle
            // are kept: values [5,0,0] give a count of 1, [0,3,0] give 2, and all zeros give 0, so
            // only the two header bytes are written.
            for (; numberOfParameters > 0; numberOfParameters--) 
                if (Params[numberOfParameters - 1].ToUint() != 0) 
                    break;
            
            // The shift binds tighter than the OR, so the count occupies bits 5 and up and the
            // FunID is ORed into the low bits; the cast keeps 8 bits, so counts up to 7 fit.
            // Example: a count of 2 sets 0x40.
            stream.WriteByte((byte)((int)FunID | numberOfParameters << 5));
            stream.WriteByte(m_funSubId);

            for (var i = 0; i < numberOfParameters; ++i)
                Params[i].RenderParameters(stream);
        }
    }
}
