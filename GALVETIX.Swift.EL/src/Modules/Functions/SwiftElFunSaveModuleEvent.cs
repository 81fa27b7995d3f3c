/*
 * A module function whose ElFunExecute ignores the configuration and returns null rather than a
 * SwiftElFunction instance; it has no other members of its own.
 */
using System.Xml.Serialization;

using GALVETIX.Swift.EL.Attributes.References;
using GALVETIX.Swift.EL.Enums.SwiftEvents;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.Functions
{
	public class SwiftElFunSaveModuleEvent : SwiftElModuleFunction
	{
		internal override SwiftElFunction ElFunExecute(SwiftElConfiguration cfg)
		{
			return null;
		}
	}
}
