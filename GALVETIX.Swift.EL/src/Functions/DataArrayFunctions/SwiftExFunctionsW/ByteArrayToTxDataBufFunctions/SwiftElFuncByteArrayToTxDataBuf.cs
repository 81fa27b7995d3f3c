using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Config.Functions.DataArrayFunctions.SwiftExFunctionsW;

namespace GALVETIX.Swift.EL.Functions.DataArrayFunctions.SwiftExFunctionsW.ByteArrayToTxDataBufFunctions
{
    /// <summary>
    /// Base of the functions that put a byte array into the data buffer: after the header and
    /// parameters come the array's length (packed) and its bytes.
    /// </summary>
    public abstract class SwiftElFuncByteArrayToTxDataBuf : SwiftElFuncExWData
    {
        private byte[] m_data = new byte[0];

        protected SwiftElFuncByteArrayToTxDataBuf(SwiftExFunID funSubId, int nParamCount)
            : base(funSubId, nParamCount)
        {
        }

        [XmlAttribute(DataType = "hexBinary")]
        public byte[] Data
        {
            get { return m_data; }
            set
            {
                m_data = value ?? new byte[0];
                OnPropertyChanged("Data");
            }
        }

        public override void RenderParameters(Stream stream)
        {
            base.RenderParameters(stream);
            SwiftFormatter.PackU32var(stream, (uint)m_data.Length);
            stream.Write(m_data, 0, m_data.Length);
        }
    }
}
