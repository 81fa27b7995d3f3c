// Stand-in for the Blend SDK's System.Windows.Interactivity (no registry serves it): maps the Blend
// xmlns used by the XAML files to this namespace.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactivity", "System.Windows.Interactivity")]
