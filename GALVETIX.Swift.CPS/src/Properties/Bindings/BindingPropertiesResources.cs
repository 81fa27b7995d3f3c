/*
 * Defines three subclasses of ResourcesBindingExtension whose constructors each set ResourceKey to
 * a string identical to the class name, so each class is a preset for one key with no other
 * behaviour.
 */
using GALVETIX.Localization;

namespace GALVETIX.Swift.CPS.Properties.Bindings
{
    public class txtAddToReport_SendNormally : ResourcesBindingExtension
    {
        public txtAddToReport_SendNormally()
        {
            // The key is a literal and not derived from the type, so renaming the class leaves the
            // key unchanged.
            ResourceKey = "txtAddToReport_SendNormally";
        }
    }

    public class txtAddToReportAndPriorityTransmit_SelectedChannel : ResourcesBindingExtension
    {
        public txtAddToReportAndPriorityTransmit_SelectedChannel()
        {
            ResourceKey = "txtAddToReportAndPriorityTransmit_SelectedChannel";
        }
    }

    public class txtAddToReportAndImmediatelyTransmit_SelectedChannel : ResourcesBindingExtension
    {
        public txtAddToReportAndImmediatelyTransmit_SelectedChannel()
        {
            ResourceKey = "txtAddToReportAndImmediatelyTransmit_SelectedChannel";
        }
    }
}
