using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class mi_Device_Header : ResourcesBindingExtension { public mi_Device_Header() { ResourceKey = "mi_Device_Header"; } } }
