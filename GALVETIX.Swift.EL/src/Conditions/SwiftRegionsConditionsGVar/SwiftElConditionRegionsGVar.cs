/*
 * Takes its region mask from a user variable instead of a fixed list, and renders only a header
 * byte and the variable's number.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Conditions.SwiftRegionsConditionsGVar {
	public abstract class SwiftElConditionRegionsGVar : SwiftElConditionBase {
		#region Public Attributes

		[XmlAttribute("RegionsMask")]
		public TUserVariable Mask {
			get { return _mask; }
			// The change event fires on every assignment, even when the value is unchanged.
			set {
				_mask = value;
				OnPropertyChanged("Mask");
			}
		}
		TUserVariable _mask = TUserVariable.UserVariable1;

		#endregion

		#region Constructors

		protected SwiftElConditionRegionsGVar(SwiftConditionID condition)
			: base(condition) {}

		#endregion
		
		#region Methods

		public override void RenderParameters(System.IO.Stream stream, bool islast) {
			// The 0x20 bit marks this variable form in the header, and 0x80 is added when more
			// conditions follow.
			var head =  ((byte)ConditionID | 0x20);
			if (!islast) head |= 0x80;
			stream.WriteByte((byte)head);
			// The enum value itself is packed; a new instance uses UserVariable1.
			SwiftFormatter.PackU32var(stream, (uint)Mask);
		}

		#endregion

	}
}
