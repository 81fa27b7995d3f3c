// Stand-in for the DevExpress WPF map control (no registry serves it): the default look of the map
// control is in Themes/Generic.xaml of this assembly.
using System.Windows;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
