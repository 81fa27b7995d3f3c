using System;
using System.Collections.Generic;

// binding to UI data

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
            get { return Localize(Value); }
        }

        public int IntValue
        {
            get { return (int)Value; }
        }

        public override string ToString()
        {
            return Caption;
        }

        public static List<MeasurementSystemItem> GetValuesList()
        {
            List<MeasurementSystemItem> res = new List<MeasurementSystemItem>();
            foreach (MeasurementSystemsEnum item in Enum.GetValues(typeof(MeasurementSystemsEnum)))
                res.Add(new MeasurementSystemItem(item));

            return res;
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
                default:
                    // An enum value without a case falls back to its name, or its number if it has
                    // no name.
                    return item.ToString();
            }
        }
    }
}
