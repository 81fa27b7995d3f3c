/*
 * Each class fixes the ResourceKey of a ResourcesBindingExtension to one entry of the Resources
 * class and is named after that key. Using nameof ties each key to an existing Resources property,
 * so renaming or removing a resource fails the build instead of leaving a stale string.
 */
using GALVETIX.Swift.WpfControls.Properties;
using System.Windows;

namespace GALVETIX.Swift.WpfControls.Properties.Bindings
{
	internal class txtCrashDetectDescription : ResourcesBindingExtension
	{
		public txtCrashDetectDescription()
		{
			// nameof yields the bare member name, here txtCrashDetectDescription, not a qualified
			// path.
			ResourceKey = nameof(Resources.txtCrashDetectDescription);
		}
	}
	internal class txtSetTransportSettings : ResourcesBindingExtension
	{
		public txtSetTransportSettings()
		{
			ResourceKey = nameof(Resources.txtSetTransportSettings);
		}
	}
	internal class SwiftElButtonSatusModule : ResourcesBindingExtension
	{
		public SwiftElButtonSatusModule()
		{
			ResourceKey = nameof(Resources.SwiftElButtonSatusModule);
		}
	}

	internal class UserEventSendFun : ResourcesBindingExtension
	{
		public UserEventSendFun()
		{
			ResourceKey = nameof(Resources.UserEventSendFun);
		}
	}

	internal class PinColon : ResourcesBindingExtension
	{
		public PinColon()
		{
			ResourceKey = nameof(Resources.PinColon);
		}
	}

	internal class SwiftElChannelSatusModule : ResourcesBindingExtension
	{
		public SwiftElChannelSatusModule()
		{
			ResourceKey = nameof(Resources.SwiftElChannelSatusModule);
		}
	}
	internal class txtSwitchRadioToChannelCapital : ResourcesBindingExtension
	{
		public txtSwitchRadioToChannelCapital()
		{
			ResourceKey = nameof(Resources.txtSwitchRadioToChannelCapital);
		}
	}
	internal class txtZone : ResourcesBindingExtension
	{
		public txtZone()
		{
			ResourceKey = nameof(Resources.txtZone);
		}
	}
	internal class txtCondition2 : ResourcesBindingExtension
	{
		public txtCondition2()
		{
			ResourceKey = nameof(Resources.txtCondition2);
		}
	}
}
