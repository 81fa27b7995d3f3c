/*
 * Defines two markup binding extensions, each fixed to the resource key that matches its class
 * name.
 */
namespace GALVETIX.Swift.CPS.Properties.Bindings
{
    internal class ReportSettings : ResourcesBindingExtension
    {
        public ReportSettings()
        {
            ResourceKey = "ReportSettings";
        }
    }

    internal class Peport_Set_Dia : ResourcesBindingExtension
    {
        public Peport_Set_Dia()
        {
            ResourceKey = "Peport_Set_Dia";
        }
    }
}
