/*
 * Describes the condition raised when a radio button assigned to an option board feature is
 * pressed. The Feature property selects one of six numbered features, and RenderParameters writes
 * the condition ID byte (with 0x80 set unless it is the last condition) followed by the feature
 * number.
 */
using System.IO;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;

namespace GALVETIX.Swift.EL.Conditions
{
    [ElGroup(ElGroup.Events, ElGroup.PinsAndKeysEvents)]
    [ElItemLocalization(ElCulture.En, "When you press the radio MOTOTRBO, assigned to the \"Option Board Feature\"", "")]
    [ElItemLocalization(ElCulture.Ru, "При нажатии кнопки радиостанции MOTOTRBO, назначенной на \"Option Board Feature\"", "")]
    [AllowInSwiftEventCollection(typeof(SwiftElOptionBoardFeaturesEventHandlersCollection))]
    [System.Xml.Serialization.XmlType(TypeName = "If_Radio_OptionBoardFeatures")]
    public sealed class SwiftElConditionOptionBoardFeatures : SwiftElCondition
    {
        /// <summary>
        /// RenderParameters writes the numbers 1 to 6 directly, so renumbering a member changes the
        /// rendered output.
        /// </summary>
        public enum OptionBoardFeature : ushort
        {
            OptionBoardFeature1 = 1,
            OptionBoardFeature2 = 2,
            OptionBoardFeature3 = 3,
            OptionBoardFeature4 = 4,
            OptionBoardFeature5 = 5,
            OptionBoardFeature6 = 6
        }

        /// <summary>
        /// The field starts at feature 1 because the enum has no member with value 0.
        /// </summary>
        private OptionBoardFeature _feature = OptionBoardFeature.OptionBoardFeature1;
        [System.Xml.Serialization.XmlAttribute("Feature")]
        public OptionBoardFeature Feature
        {
            get { return _feature; }
            set
            {
                _feature = value;
                OnPropertyChanged("Feature");
            }
        }

        public override void RenderParameters(Stream stream, bool islast)
        {
            stream.WriteByte(islast
                                 ? (byte)SwiftConditionID.OptionBoardFeaturesCondition
                                 : (byte)((byte)SwiftConditionID.OptionBoardFeaturesCondition | 0x80));
            // The enum is widened to uint unchanged, so OptionBoardFeature3 is written as 3. A
            // value cast in from outside 1 to 6 is written just as it is.
            SwiftFormatter.PackU32var(stream, (uint)Feature);
        }
    }
}
