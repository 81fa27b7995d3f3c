/*
 * Named decorator that supplies one emergency-control function preset to EnterAlarm. The function
 * array is built once in the constructor, so GetObject hands back that same array and instance on
 * every call. MultyTask is only stored and announced here.
 */
using GALVETIX.Swift.EL.Functions;
using System.Xml.Serialization;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Functions.Mototrbo;

namespace GALVETIX.Swift.EL.Objects.Decorator.Actions
{
  [XmlType(TypeName = "DecoratorSendEmergancyMot")]
  public class DecoratorSendEmergancyMot : DecoratorActions, IModels, IActionMustStop
  {
    private string _name = string.Empty;
    private SwiftElFuncEmergencyControl emergency;
    private SwiftElFunction[] swiftElFunction;

    [XmlAttribute("Name")]
    public string Name
    {
      get { return _name; }
      set
      {
        // A change is raised only when the value really differs, so setting the same name twice is
        // silent.
        if (_name != value)
        {
          _name = value;
          OnPropertyChanged("Name");
        }
      }
    }


     private bool onMulty = false;
    [XmlAttribute("MultyTask")]
    public bool MultyTask
    {
      get { return onMulty; }
      set
      {
        if (value != onMulty)
        {
          onMulty = value;
          OnPropertyChanged("MultyTask");
        }
      }
    }

    public DecoratorSendEmergancyMot()
    {
      emergency = new SwiftElFuncEmergencyControl();
      emergency.Function = SwiftElFuncEmergencyControl.EmergencyFunction.EnterAlarm;
      swiftElFunction = new[] { emergency };
    }

    public override SwiftElFunction[] GetObject()
    {
      return swiftElFunction;
    }

    void IModels.Name(string name)
    {
      Name = name;
    }

    /// <summary>
    /// String equality here is ordinal and case-sensitive.
    /// </summary>
    public override bool CheckName(string name)
    {
      return Name == name;
    }

    public override string GetName()
    {
      return Name;
    }
  }
}
