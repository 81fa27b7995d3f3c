/*
 * Builds a CanLog module setup from the items in ItemsCanLog and applies it to the given
 * SwiftElConfiguration. A general settings item supplies the top-level fields. Each flag result
 * then finds its value class by type name through reflection, reuses or creates one instance of
 * that class in UsedValues, and attaches the matching enum flag. Value models not yet represented
 * are added afterwards, one per type. The result of Use is returned, or false when no general item
 * exists or a flag step throws.
 */
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.CPS.Rules;
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule;
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace GALVETIX.Swift.CPS.ViewModels
{
    public partial class ElBaseModeViewModel : BusinessEntityBase
    {
        public bool CanLogInvoke(SwiftElConfiguration MyConfig2)
        {
            if (ItemsCanLog != null && ItemsCanLog.Any())
            {
                // Only the first general item is read; any further general items are ignored.
                var itemGeneralModel = ItemsCanLog.Where(x => x is CanLogGeneralModel).FirstOrDefault();
                if (itemGeneralModel != null)
                {
                    var itemGeneralModelTemp = (CanLogGeneralModel)itemGeneralModel;
                    CanLog generalSettings = itemGeneralModelTemp.Model;

                    // Only these seven settings are copied from the general item; the value list
                    // of the new instance is filled by the two loops below.
                    CanLog canLog = new CanLog()
                    {
                        DataSendingMethod = generalSettings.DataSendingMethod,
                        DataTransport = generalSettings.DataTransport,
                        Debug = generalSettings.Debug,
                        MainTimerPeriod = generalSettings.MainTimerPeriod,
                        MaxDataBufferSize = generalSettings.MaxDataBufferSize,
                        PowerSource = generalSettings.PowerSource,
                        RequestSupported = generalSettings.RequestSupported,
                    };

                    if (canLog != null)
                    {
                        //flags
                        foreach (CanLogFlagsResult itemFlagsModel in ItemsCanLog.Where(x => x is CanLogFlagsResult))
                        {
                            try
                            {
                                // Both ClassContainedFlag and Flag are full type names looked up
                                // only in the assembly of CanLog. An unknown class name gives null
                                // here, so CreateInstance below throws and the catch ends the
                                // method with false.
                                Type clasType = typeof(CanLog).Assembly.GetType(itemFlagsModel.ClassContainedFlag);
                                CanLogValue value = null;

                                // Reusing an existing entry keeps one value per class, so two flag
                                // items naming the same class add both flags to the same object.
                                if (canLog.UsedValues.Any(x => x.GetType() == clasType))
                                {
                                    value = canLog.UsedValues.First(x => x.GetType() == clasType);
                                }
                                else
                                {
                                    // A copy of the value model of the same type keeps its settings
                                    // and leaves the flags out of the saved model.
                                    CanLogValue model = ItemsCanLog.OfType<CanLogModelResult>().Select(x => x.Model).FirstOrDefault(x => x != null && x.GetType() == clasType);
                                    value = model == null ? Activator.CreateInstance(clasType) as CanLogValue
                                        : (CanLogValue)new XmlSerializer(typeof(CanLogValue)).Deserialize(model.ToXElement<CanLogValue>().CreateReader());
                                    canLog.UsedValues.Add(value);
                                }

                                // Non-enum flag types are passed over silently, but the value
                                // created above stays in UsedValues.
                                if (typeof(CanLog).Assembly.GetType(itemFlagsModel.Flag).IsEnum)
                                {
                                    Array values = Enum.GetValues(typeof(CanLog).Assembly.GetType(itemFlagsModel.Flag));
                                    bool exist = false;
                                    // The item name must equal an enum member name exactly, case
                                    // included; a name that matches no member is skipped instead
                                    // of letting Enum.Parse throw.
                                    foreach (var myEnum in values)
                                    {
                                        if (myEnum.ToString() == itemFlagsModel.Name)
                                        {
                                            exist = true;
                                            break;
                                        }
                                    }

                                    if (exist)
                                    {
                                        var flag = Enum.Parse(typeof(CanLog).Assembly.GetType(itemFlagsModel.Flag), itemFlagsModel.Name);
                                        value.AddFlgasToThreshold(flag);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // The first failing flag item logs its exception and abandons the
                                // whole build, so Use is never reached.
                                Logging.Logger.WriteError(ex.ToString());
                                return false;
                            }
                        }

                        // Models
                        foreach (CanLogModelResult item in ItemsCanLog.Where(x => x is CanLogModelResult))
                        {
                            // A class already created for flags started from the value model of the
                            // same type, so that model is not added a second time.
                            if (!canLog.UsedValues.Any(x => x.GetType() == item.Model.GetType()))
                            {
                                // When two model items share a type, only the first is added,
                                // since the second then finds its type already present.
                                canLog.UsedValues.Add(item.Model);
                            }
                        }

                        // Success depends entirely on CanLog.Use, whose result is passed back
                        // unchanged.
                        return canLog.Use(MyConfig2);
                    }
                }
            }

            // Reached when ItemsCanLog is null or empty or holds no general settings item.
            return false;
        }
    }
}
