/*
 * Keeps a list of timer numbers and checks it on every change. It renders as a header byte plus a
 * packed 32-bit mask with one bit per timer. Validation and rendering apply the same rules: at
 * least one timer, and none numbered 32 or above.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Conditions.TaskTimersConditions {
	public abstract class SwiftElConditionTimers : SwiftElConditionBase {
		#region Public Attributes

		[XmlElement]
		public ObservableCollection<byte> Timers { get ; private set; }

		#endregion

		#region Constructors

		protected SwiftElConditionTimers(SwiftConditionID condition)
			: base(condition) {
			Timers = new ObservableCollection<byte>();
			// Any change to the list raises a property change and then a full revalidation.
			Timers.CollectionChanged +=
				delegate {
					OnPropertyChanged("Timers");
					OnValidated(ValidatiePropTimers());
				};
		}

		#endregion

		#region Methods

		ValidationInfo ValidatiePropTimers() {
			// An empty list is invalid as a whole; otherwise each entry gets its own nested
			// result.
			if (Timers.Count == 0)
				return new ValidationPropertyInfo("Timers", ValidationResults.Invalid, Resources.Validation_ItemRequired);
			var res = new ValidationPropertyInfo("Timers", ValidationResults.NotValidated);
			for (var i = 0; i < Timers.Count; i++) {
				if (Timers[i] >= 32)
					res.NestedValidation(new ValidationListItemInfo("Timers", ValidationResults.Invalid, i, Resources.Validation_ExceededMaxObjCount));
				else res.NestedValidation(new ValidationListItemInfo("Timers", ValidationResults.Success, i));
			}
			return res;
		}

		public override ValidationObjectInfo Validate() {
			var res = base.Validate();
			res.NestedValidation(ValidatiePropTimers());
			return res;
		}

		/// <summary>
		/// Sets bit n for timer n, so timers 1 and 4 give 0b10010 = 18; duplicate entries set the
		/// same bit.
		/// </summary>
		uint MakeTimersMask() {
			uint res = 0;
			foreach (var timer in Timers) {
				// Numbers of 32 or more are refused because C# takes a uint shift count modulo 32,
				// which would alias them onto low bits.
				if (timer >= 32) throw new InvalidPropertyRenderException("Timers", Resources.Validation_ExceededMaxObjCount);
				res |= (uint)1 << timer;
			}
			return res;
		}

		public override void RenderParameters(Stream stream, bool islast) {
			var mask = MakeTimersMask();
			// Every accepted timer sets a bit, so zero here means the list was empty.
			if (mask == 0) throw new InvalidPropertyRenderException("Timers", Resources.Validation_ItemRequired);
			// The header's 0x80 bit is set unless this is the last condition.
			stream.WriteByte((islast ? (byte)ConditionID : (byte)((byte)ConditionID | 0x80)));
			SwiftFormatter.PackU32var(stream, mask);
		}

		#endregion
	}
}
