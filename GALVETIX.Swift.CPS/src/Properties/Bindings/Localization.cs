/*
 * Declares XAML markup extensions, each a ResourcesBindingExtension subclass with a parameterless
 * constructor. The constructor sets ResourceKey to a string identical to the class's own name.
 * Writing the class in XAML therefore hands the base class that key.
 */
using System.Windows;
using GALVETIX.Swift.CPS.Helpers;

namespace GALVETIX.Swift.CPS.Properties.Bindings
{
     class _msg_ExternalMemoryFromDeviceWasSuccessfullySavedToFile : ResourcesBindingExtension
{
  
         /// <summary>
         /// The base constructor runs before ResourceKey is assigned.
         /// </summary>
         public _msg_ExternalMemoryFromDeviceWasSuccessfullySavedToFile() : base()
         {
                  // The key string and the class name are separate; renaming the class leaves this
                  // key unchanged unless the string is edited too.
                  ResourceKey = "_msg_ExternalMemoryFromDeviceWasSuccessfullySavedToFile";
              }
     }
     class RadioServerParam : ResourcesBindingExtension
{
  
         public RadioServerParam() : base()
         {
                  ResourceKey = "RadioServerParam";
              }
     }
     class GPSAdd : ResourcesBindingExtension
{
  
         public GPSAdd() : base()
         {
                  ResourceKey = "GPSAdd";
              }
     }
     class GPSGridDelete : ResourcesBindingExtension
{
  
         public GPSGridDelete() : base()
         {
                  ResourceKey = "GPSGridDelete";
              }
     }
     class Title_Select_Device : ResourcesBindingExtension
{
  
         public Title_Select_Device() : base()
         {
                  ResourceKey = "Title_Select_Device";
              }
     }
     class LicenseInfoPage_HeaderAnnotation : ResourcesBindingExtension
{
  
         public LicenseInfoPage_HeaderAnnotation() : base()
         {
                  ResourceKey = "LicenseInfoPage_HeaderAnnotation";
              }
     }
     class Options_TypSwitch : ResourcesBindingExtension
{
  
         public Options_TypSwitch() : base()
         {
                  ResourceKey = "Options_TypSwitch";
              }
     }
 }
