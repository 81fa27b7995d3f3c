using GALVETIX.Swift.EL.Functions;

namespace GALVETIX.Swift.EL.Config.Functions.DataArrayFunctions.SwiftExFunctionsW
{
	/// <summary>
	/// Базовый класс для функций, работающих с буфером данных
	/// </summary>
	public abstract class SwiftElFuncExWData : SwiftElFuncExBase
	{
		/// <summary>
		/// Идентификаторы доступных функций
		/// </summary>
		public enum SwiftExFunID
		{
			/// <param name="1">размер байт</param>
			AllocAndCopyToTxDataBuf,
			/// <param name="1...n">параметры записи</param>
			CopyToTxDataBuf,
			/// <param name="1">длина в байтах</param>
			/// <param name="2...n">параметры записи</param>
			FormatStringToTxDataBuf,
			/// <param name="1">длина в байтах</param>
			AllocAndFormatStringTxBuf
		}

		/// <summary>
		/// Конструктор
		/// </summary>
		public SwiftElFuncExWData(SwiftExFunID FunSubID,int nParamCount) : base(SwiftElFunction.SwiftFunID.SwiftExFunWData,(byte)FunSubID,nParamCount)
		{
			// ставим тип данных для первого параметра объявленного базовым классом (маркер индекса данных) в uint
			Params[0].ParamValue = (uint?)0u;
		}
	}
}
