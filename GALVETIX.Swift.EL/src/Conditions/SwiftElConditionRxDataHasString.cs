/*
 * Describes a condition that searches received data for a given string. The text is kept in Data
 * and validated both when set and in Validate. GetData packs it with
 * SwiftFormatter.PackUnicodeString, and RenderParameters writes the ID byte, a length and the
 * packed bytes.
 */
using System.IO;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Conditions
{
    /// <summary>
    /// Если в буфере данных есть указанная строка,
    /// то RxDataOffset установится на начало строки
    /// </summary>
    [ElGroup(ElGroup.Conditions, ElGroup.ConditionsForData)]
    [ElItemLocalization(ElCulture.En, "If there is data in the buffer specified string, then RxDataOffset established at the beginning of the line", "")]
    [ElItemLocalization(ElCulture.Ru, "Если в буфере данных есть указанная строка, то RxDataOffset установится на начало строки", "")]
    [System.Xml.Serialization.XmlType(TypeName = "If_RxData_HasString")]
    public class SwiftElConditionRxDataHasString : SwiftElConditionBase
    {
        private string _data = string.Empty;
        [System.Xml.Serialization.XmlText]
        public string Data
        {
            get { return _data; }
            set
            {
                _data = value;
                OnPropertyChanged("Data");
                OnValidated(new ValidationPropertyInfo("Data", _data.ValidateString()));
            }
        }

        /// <summary>
        /// The condition ID is fixed through the base constructor, and RenderParameters reads it
        /// back through ConditionID.
        /// </summary>
        public SwiftElConditionRxDataHasString()
            : base(SwiftElCondition.SwiftConditionID.FindSubArrayInRxData)
        {
        }

        /// <summary>
        /// This method is virtual so a derived class can supply different bytes. RenderParameters
        /// writes whatever it returns.
        /// </summary>
        protected virtual byte[] GetData()
        {
            using (var stream = new MemoryStream())
            {
                SwiftFormatter.PackUnicodeString(stream, Data);
                return stream.ToArray();
            }
        }

        public override ValidationObjectInfo Validate()
        {
            ValidationObjectInfo validationInfo = base.Validate();
            validationInfo.NestedValidation(new ValidationPropertyInfo("Data", _data.ValidateString()));
            return validationInfo;
        }

        public override void RenderParameters(Stream stream, bool islast)
        {
            var buffer = GetData();
            stream.WriteByte(islast
                                 ? (byte)ConditionID
                                 : (byte)((byte)ConditionID | 0x80));
            // Both the length and the write leave out the last byte of the packed buffer. For
            // example, a 7-byte buffer is written as length 6 followed by its first 6 bytes.
            SwiftFormatter.PackU32var(stream, (uint)(buffer.Length - 1));
            stream.Write(buffer, 0, buffer.Length - 1);
        }
    }
}
