/*
 * Stops the action of a named event. ModuleName refers to an entry in the configuration's Events
 * collection and is validated on every set and again in Validate.
 */
using System.Xml.Serialization;

using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Attributes.References;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.Functions
{
	[ElItemLocalization(ElCulture.En, "[CPS] Stop_Event_Action", "")]
	[ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersActions)]
	public class SwiftElFunStopEventModuleAction : SwiftElModuleFunction
	{
		string
			m_moduleName = string.Empty;

		[XmlAttribute]
		[EventModuleReference]
		public string ModuleName
		{
			get { return m_moduleName; }
			set
			{
				m_moduleName = value;
				OnPropertyChanged("ModuleName");
				OnValidated(validate_prop_name(ModuleName, "ModuleName"));
			}
		}

		public override ValidationObjectInfo Validate()
		{
			var basicResult = base.Validate();
			basicResult.NestedValidation(validate_prop_name(ModuleName, "ModuleName"));
			return basicResult;
		}

		/// <summary>
		/// Succeeds only when a configuration can be reached and its Events contain the name;
		/// otherwise the returned info carries whichever of the two results failed.
		/// </summary>
		ValidationPropertyInfo validate_prop_name(string handlerName, string propertyName)
		{
			SwiftElConfiguration cfg;
			var r = this.TryGetConfiguration(out cfg);
			if (r.IsValidly)
			{
				r = cfg.Events.Contains(handlerName);
				if (r.IsValidly)
				{
					return new ValidationPropertyInfo(propertyName, ValidationResults.Success, null);
				}
			}
			return new ValidationPropertyInfo(propertyName, r);
		}

		/// <summary>
		/// Looks the event up by name and returns its action's stop function, using the same name
		/// that validate_prop_name checks against Events.
		/// </summary>
		internal override SwiftElFunction ElFunExecute(SwiftElConfiguration configuration)
		{
			return this.GetConfiguration().Events[m_moduleName].Action.ElFunStop();
		}
	}
}
