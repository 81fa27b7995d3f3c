/*
 * Wraps a MeasurementSystemsEnum value for display, pairing it with a localized caption and its
 * integer value. GetValuesList builds one wrapper per enum member, and ToString returns the
 * caption, so a list bound to these items shows localized text. Caption is recomputed on every
 * read through Localize, so it follows the resource class's culture at the time of that read.
 */
using System;
using System.Collections.Generic;
using GALVETIX.Common;

namespace GALVETIX.Map.Common.Options
{
    public class MeasurementSystemItem
    {
        public MeasurementSystemItem(MeasurementSystemsEnum value)
        {
            Value = value;
        }

        public MeasurementSystemsEnum Value { get; set; }

        public string Caption
        {
            get
            {
                return Localize(Value);
            }
        }

        /// <summary>
        /// Gets the int value.
        /// </summary>
        /// <value>The int value.</value>
        public int IntValue
        {
            get
            {
                return (int)Value;
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return Caption;
        }

        /// <summary>
        /// Возвращает набор элементов с именами
        /// </summary>
        /// <returns></returns>
        public static List<MeasurementSystemItem> GetValuesList()
        {
            List<MeasurementSystemItem> items = new List<MeasurementSystemItem>();
            // Enum.GetValues yields the members in order of their underlying values, so the list
            // keeps that order.
            foreach (MeasurementSystemsEnum value in Enum.GetValues(typeof(MeasurementSystemsEnum)))
            {
                items.Add(new MeasurementSystemItem(value));
            }
            return items;
        }

        private string Localize(MeasurementSystemsEnum item)
        {
            switch (item)
            {
                case MeasurementSystemsEnum.Metric:
                    return MeasurementSystemItem_Loca.Metric;

                case MeasurementSystemsEnum.SystemDefault:
                    return MeasurementSystemItem_Loca.SystemDefault;

                case MeasurementSystemsEnum.US:
                    return MeasurementSystemItem_Loca.US;

                // A member with no resource entry falls back to its enum name rather than failing.
                default:
                    return item.ToString();
            }
        }
    }
}
