/*
 * Action that clears, sets or toggles a chosen group of output pins. The selected pins are kept in
 * an observable collection that is revalidated and announced on every change. Rendering folds them
 * into a single bit mask, written after a command byte that carries the control mode.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions
{
  [ElGroup(ElGroup.Actions, ElGroup.ActionsWithOutputPins)]
  [ElItemLocalization(ElCulture.En, "Set logic level on the Output Pin", "Pins control")]
  [ElItemLocalization(ElCulture.Ru, "Установить на Выходном Контакте логический уровень", "Управление контактами")]
  [XmlType(TypeName = "OutputPinState_Set")]
  public class SwiftElFuncSetOutputPin : SwiftElFunction
  {

    [XmlElement()]
    public ObservableCollection<SwiftOutputPins> Pins { get; private set; }

    /// <summary>
    /// Values 0 to 2 go into bits 5 to 7 of the command byte; Toggle, the default, gives 2 &lt;&lt;
    /// 5 = 0x40.
    /// </summary>
    [XmlType(TypeName = "OutputPinState_Control")]
    public enum TOutputPinControl : byte
    {
      ClearOutputPins,
      SetOutputPins,
      ToggleOutputPins
    }

    [XmlAttribute()]
    public TOutputPinControl Control { get { return _control; } set { _control = value; OnPropertyChanged("Control"); } }
    private TOutputPinControl _control = TOutputPinControl.ToggleOutputPins;

    public SwiftElFuncSetOutputPin()
      : base(SwiftFunID.SetOutputPinState)
    {
      Pins = new ObservableCollection<SwiftOutputPins>();
      // Any add, remove or replace revalidates the whole collection before the Pins change is
      // raised.
      Pins.CollectionChanged += delegate(object e, NotifyCollectionChangedEventArgs l)
      {
        OnValidated(Pins.ValidateEnumCollection("Pins"));
        OnPropertyChanged("Pins");
      };
    }

    public override ValidationObjectInfo Validate()
    {
      ValidationObjectInfo err = base.Validate();
      err.NestedValidation(Pins.ValidateEnumCollection("Pins"));
      return err;
    }

    public override void RenderParameters(Stream stream)
    {
      // An empty selection cannot be rendered, so it throws before any byte is written.
      if (Pins == null || Pins.Count == 0)
        throw new InvalidPropertyRenderException("Pins", Resources.Validation_ItemRequired);
      uint pins = 0;

      foreach (SwiftOutputPins pin in Pins)
      {
        // Pins are OR-ed into one mask, so listing a pin twice changes nothing; if two pins had
        // values 1 and 4, the mask would be 5.
        pins |= (uint)pin;

      }

      stream.WriteByte((byte)((byte)FunID | ((byte)Control << 5)));
      SwiftFormatter.PackU32var(stream, pins);
    }
  }
}
