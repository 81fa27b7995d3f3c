/*
 * Event whose parameter is the length of a raw byte payload that follows it in the packet; the
 * constructor copies those bytes into Data and advances iIndex past them.
 */
using System;
using System.Text;
using GALVETIX.Swift.Proto.Enums;

namespace GALVETIX.Swift.Proto.Util.SwiftEvents
{
    public class SwiftEventWVarLenData : SwiftEvent
    {
        public SwiftEventWVarLenData(UInt32 param, byte[] pBuf, ref int iIndex)

            : base(SwiftEventType.VarLenData)
        {
            // Example: param 3 at iIndex 5 in a 10-byte buffer copies bytes 5 to 7 and leaves
            // iIndex at 8.
            if (iIndex < 0 || iIndex > pBuf.Length || param > (long)(pBuf.Length - iIndex))
                throw new ArgumentOutOfRangeException("param");

            Data = new byte[param];
            Array.Copy(pBuf, iIndex, Data, 0, param);
            iIndex += (int)param;
        }

        public byte[] Data { get; private set; }


        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.AppendFormat("Event: {0}:  ", Event);

            for (int i = 0; i < Data.Length; i++)
            {
                s.AppendFormat("0x{0:X2} ", Data[i]);
            }
            try
            {
                s.Append(Encoding.UTF8.GetString(Data, 0, Data.Length));
            }
            catch (Exception) { }

            return s.ToString();
        }
    }
}
