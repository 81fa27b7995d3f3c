/*
 * Holds a list of region names that must appear in the configuration's region list. The list is
 * revalidated on every change. It renders as a header byte followed by a packed 32-bit mask with
 * one bit per configured region index. Subclasses supply the condition ID. Both validation and
 * rendering need a configuration, because names are resolved to their positions in its region
 * list.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.EL.Conditions.RegionConditions {
	public abstract class SwiftElConditionRegions : SwiftElConditionBase {
		#region Public Attributes

		[XmlElement]
		public ObservableCollection<string> Regions { get ; private set; }

		#endregion

		#region Constructors

		protected SwiftElConditionRegions(SwiftConditionID condition)
			: base(condition) {
			Regions = new ObservableCollection<string>();
			// Every add, remove or replace raises a property change and then a fresh validation of
			// the whole list.
			Regions.CollectionChanged +=
				delegate {
					OnPropertyChanged("Regions");
					OnValidated(ValidatePropRegions());
				};
		}

		#endregion

		#region Methods

		ValidationInfo ValidatePropRegions() {
			SwiftElConfiguration pc;
			var res = TryGetConfiguration(out pc);
			// Without a configuration no name can be checked, so the configuration lookup's own
			// result is reported for the property.
			if (pc == null) return new ValidationPropertyInfo("Regions", res);
			var pres = new ValidationPropertyInfo("Regions", ValidationResults.NotValidated);
			for (var i = 0; i < Regions.Count; i++) {
				// Each entry is first checked as a name, and only well-formed names are looked up
				// in the configuration, so each index gets exactly one nested result; an empty
				// list gets none.
				res = Regions[i].ValidateNameId();
				if (!res.IsValidly) pres.NestedValidation(new ValidationListItemInfo(res, "Regions", i));
				else {
					res = pc.Regions.Contains(Regions[i]);
					if (!res.IsValidly) pres.NestedValidation(new ValidationListItemInfo(res, "Regions", i));
					else pres.NestedValidation(new ValidationListItemInfo("Regions", ValidationResults.Success, i));
				}
			}
			return pres;
		}

		public override ValidationObjectInfo Validate() {
			var res = base.Validate();
			res.NestedValidation(ValidatePropRegions());
			return res;
		}

		public override void RenderParameters(Stream stream, bool islast) {
			uint mask = 0;
			var conf = GetConfiguration();
			foreach (var reg in Regions) {
				// The bit position is the name's index in the configuration list; names at indexes
				// 0 and 3 give mask 0b1001 = 9, and a repeated name sets the same bit again.
				var index = conf.Regions.IndexOf(reg);
				if (index == -1) throw new WrongReferenceRenderException();
				// C# takes a uint shift count modulo 32, so index 32 would wrap onto bit 0; it is
				// rejected instead.
				if (index >= 32) throw new IndexOutOfRangeRenderException(Resources.Validation_WrongItemsCount);
				mask |= (uint)1 << index;
			}
			// Every resolved name sets a bit, so a zero mask means the list was empty.
			if (mask == 0) throw new InvalidPropertyRenderException("Regions", Resources.Validation_ItemRequired);
			// The header's 0x80 bit is set when more conditions follow this one.
			stream.WriteByte((islast ? (byte)ConditionID : (byte)((byte)ConditionID | 0x80)));
			SwiftFormatter.PackU32var(stream, mask);
		}

		#endregion
	}
}
