/*
 * Copies GPIO pin settings from another GPIO settings object, one pin at a time. Pins are matched
 * by position, and only as many pairs as the shorter list holds are copied.
 */
using System.Collections.Generic;

namespace GALVETIX.Swift.Configurations.Models.Gpio
{
    public abstract class GpiosSettingsBase : ConfigurationModelBase
    {
        public override void Copy(ConfigurationModelBase sourceSettings)
        {
            // A source of any other type is ignored. Extra pins on either side are left as they
            // are, so copying 4 pins onto 6 leaves the last 2 unchanged.
            var src = sourceSettings as GpiosSettingsBase;
            if (null != src)
            {
                for (int i = 0; i < Pios.Count && i < src.Pios.Count; i++)
                {
                    Pios[i].Copy(src.Pios[i]);
                }
            }
        }

        /// <summary>
        /// Возвращает или устанавливает список PIO выводов микроконтроллера.
        /// </summary>
        public List<PioSettingsBase> Pios { get; } = new List<PioSettingsBase>();
    }
}
