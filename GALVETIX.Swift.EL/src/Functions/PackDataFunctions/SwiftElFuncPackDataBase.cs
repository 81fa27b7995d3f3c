/*
 * Defines the shared base for PackData functions, which keeps the packing algorithm in parameter 1
 * with Byte as the default. It also defines two stream readers that copy buffer data into a global
 * variable. Unlike the fixed-offset readers, these bind parameter 0 to a global offset variable
 * instead of a constant: RxBufOffset for received data, UserDataBufOffset for user data. The
 * target variable sits in parameter 2.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using System;
using System.Xml.Serialization;
using GlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Functions.PackDataFunctions
{
    ////////////////////////////////////////////////////////////////////////////////
    public abstract class SwiftElFuncPackDataBase : SwiftElFincEx
    {
        [XmlAttribute("Algorithm")]
        public TPackAlgorithm Algorithm
        {
            // The enum is stored as its numeric value, so the getter casts back from uint.
            get { return (TPackAlgorithm)Params[1].ParamValue; }
            set { Params[1].ParamValue = (uint)value; OnPropertyChanged("Algorithm"); }
        }

        ////////////////////////////////////////////////////////////////////////////////
        //
        protected SwiftElFuncPackDataBase(SwiftExFunID FunSubID) : base(FunSubID, 3)
        {
            // Derived constructors run after this, so every PackData function starts with Byte
            // until Algorithm is changed.
            Algorithm = TPackAlgorithm.Byte;
        }
    }

    ////////////////////////////////////////////////////////////////////////////////
    ///
    /// <summary>
    /// Прочитать потоковые данные буфера и записать в Глобальную Переменную
    /// </summary>
    /// 
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En,
      "Read streaming data buffer and written in a global variable")]
    [ElItemLocalization(ElCulture.Ru,
      "Прочитать потоковые данные буфера и записать в Глобальную Переменную")]
    //
    [XmlType(TypeName = "RxDataStream_Read_Variable")]
    public class SwiftElFuncValueFromRxDataStream : SwiftElFuncPackDataBase
    {
        public SwiftElFuncValueFromRxDataStream()
            : base(SwiftExFunID.ValueFromRxData)
        {
            // The offset comes from the RxBufOffset global variable rather than a constant, which
            // is what sets this stream reader apart from the fixed-offset RxData reader.
            Params[0].Variable = TGlobalVariable.RxBufOffset;
            Variable = TGlobalRWVariable.UserVariable1;
        }

        [XmlAttribute]
        public TGlobalRWVariable Variable
        {
            get { return (TGlobalRWVariable)(byte)Params[2].ParamValue; }
            // This reader takes a read-write variable and keeps only its low byte. The user-data
            // stream reader below stores the full int of a TGlobalVariable.
            set { Params[2].ParamValue = (uint)(byte)value; OnPropertyChanged("Variable"); }
        }
    }

    ////////////////////////////////////////////////////////////////////////////////
    ///
    /// <summary>
    /// Прочитать потоковые данные буфера и записать в Глобальную Переменную
    /// </summary>
    /// 
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
    [ElItemLocalization(ElCulture.En,
      "Read streaming data buffer and write in a Global Variable")]
    [ElItemLocalization(ElCulture.Ru,
      "Прочитать потоковые данные буфера и записать в Глобальную Переменную")]
    //
    [XmlType(TypeName = "UserDataStream_Read_Variable")]
    public class SwiftElFuncValueFromUserDataStream : SwiftElFuncPackDataBase
    {
        public SwiftElFuncValueFromUserDataStream()
            : base(SwiftExFunID.ValueFromUserData)
        {
            // Same shape as the Rx stream reader, but the offset is read from UserDataBufOffset,
            // the variable that the UserDataManaged functions set.
            Params[0].Variable = GlobalVariable.TGlobalVariable.UserDataBufOffset;
            Variable = GlobalVariable.TGlobalVariable.UserVariable1;
        }

        [XmlAttribute]
        public GlobalVariable.TGlobalVariable Variable
        {
            get { return (GlobalVariable.TGlobalVariable)(int)Params[2].ParamValue; }
            set { Params[2].ParamValue = (uint)(int)value; OnPropertyChanged("Variable"); }
        }
    }
}
