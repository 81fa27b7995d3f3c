using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Functions
{
    /// <summary>
    /// Base of the actions a handler runs. A function renders a header byte (function ID in bits
    /// 0 to 4, parameter count or mode in bits 5 to 7) followed by its parameters.
    /// </summary>
    public abstract partial class SwiftElFunction : SwiftElConfigurationItem
    {
        /// <summary>
        /// Function IDs. No file gives their values, so they are numbered in the order in which
        /// the callers list them (first use, files in path order). They must stay below 32: the
        /// ID shares the header byte with a 3-bit count or mode.
        /// </summary>
        public enum SwiftFunID : byte
        {
            SwiftExFunWData,
            SwiftElAwaitFinc,
            CaptureSequence,
            PlaySequence,
            SwiftElFuncWControlAndValueBase,
            PrintText,
            SetMenu,
            SetZoneChannel,
            EmergencyControl,
            PrintExText,
            RssiLevelRequest,
            SendTone,
            SendTMS,
            SetBrightness,
            SetToneVolumeOffset,
            SetTransmitPowerLevel,
            VoiceAnnouncement,
            Arithmetic,
            SetMultiTask,
            SwiftExFun,
            ExecuteHandler,
            SetAsyncTask,
            SetOutputPinState,
            ResetAccRefVectorInfo,
            RestoreUserData,
            SetTransportParams,
            StoreUserData,
            RouteRxDataToSwiftNetworkProtocolParser,
            TraceEvent
        }

        /// <summary>
        /// For functions that never render themselves (module functions are replaced by plain
        /// functions before rendering).
        /// </summary>
        protected SwiftElFunction()
        {
            Params = new ObservableCollection<SwiftElParam>();
        }

        protected SwiftElFunction(SwiftFunID funId)
        {
            FunID = funId;
            Params = new ObservableCollection<SwiftElParam>();
        }

        /// <summary>
        /// A function with nParamCount parameter slots, each holding an empty parameter.
        /// </summary>
        protected SwiftElFunction(SwiftFunID funId, int nParamCount) : this(funId)
        {
            for (; nParamCount > 0; nParamCount--)
                Params.Add(new SwiftElParam());
        }

        [XmlIgnore]
        public SwiftFunID FunID { get; }

        /// <summary>
        /// True for functions whose effect lasts until cancelled (displayed text, tones); a
        /// timeline then adds GetCancelFunction() when the step ends.
        /// </summary>
        [XmlIgnore]
        public virtual bool IsContinuously { get { return false; } set { } }

        /// <summary>
        /// The function that ends this one's lasting effect, or null when there is none.
        /// </summary>
        public virtual SwiftElFunction GetCancelFunction() => null;

        protected ObservableCollection<SwiftElParam> Params { get; }

        /// <summary>
        /// Ties a parameter to the property that holds it and to its parent. A null parameter is
        /// skipped.
        /// </summary>
        protected static void ResetProperty(SwiftElParam param, string propertyName, IElParent parent)
        {
            if (!Equals(param, null))
            {
                param.OwnerPropertyName = propertyName;
                param.SetParent(parent);
            }
        }

        public override ValidationObjectInfo Validate()
        {
            var result = base.Validate();
            foreach (var param in Params)
                result.NestedValidation(param.Validate());
            return result;
        }

        /// <summary>
        /// Header with the number of parameters up to the last non-zero one, then those
        /// parameters.
        /// </summary>
        public virtual void RenderParameters(Stream stream)
        {
            var numberOfParameters = Params.Count;
            for (; numberOfParameters > 0; numberOfParameters--)
                if (Params[numberOfParameters - 1].ToUint() != 0)
                    break;

            stream.WriteByte((byte)((int)FunID | numberOfParameters << 5));
            for (var i = 0; i < numberOfParameters; ++i)
                Params[i].RenderParameters(stream);
        }
    }
}
