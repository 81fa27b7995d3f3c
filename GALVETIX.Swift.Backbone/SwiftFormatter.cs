using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace GALVETIX.Swift.Backbone
{
    /// <summary>
    /// Static helpers for the device wire format: CRC16, XOR coding, packed timestamps, endian
    /// reads and writes, 7-bit variable-length numbers and compact strings.
    /// </summary>
    public static class SwiftFormatter
    {
        /// <summary>
        /// Lookup table for a table-driven, MSB-first CRC16 with one entry per byte value. Coder
        /// also uses its entries as the XOR key stream.
        /// </summary>
        private static readonly uint[] crc16_data_table =
  {
	0x0000, 0x1021, 0x2042, 0x3063, 0x4084, 0x50a5, 0x60c6, 0x70e7,
	0x8108, 0x9129, 0xa14a, 0xb16b, 0xc18c, 0xd1ad, 0xe1ce, 0xf1ef,
	0x1231, 0x0210, 0x3273, 0x2252, 0x52b5, 0x4294, 0x72f7, 0x62d6,
	0x9339, 0x8318, 0xb37b, 0xa35a, 0xd3bd, 0xc39c, 0xf3ff, 0xe3de,
	0x2462, 0x3443, 0x0420, 0x1401, 0x64e6, 0x74c7, 0x44a4, 0x5485,
	0xa56a, 0xb54b, 0x8528, 0x9509, 0xe5ee, 0xf5cf, 0xc5ac, 0xd58d,
	0x3653, 0x2672, 0x1611, 0x0630, 0x76d7, 0x66f6, 0x5695, 0x46b4,
	0xb75b, 0xa77a, 0x9719, 0x8738, 0xf7df, 0xe7fe, 0xd79d, 0xc7bc,
	0x48c4, 0x58e5, 0x6886, 0x78a7, 0x0840, 0x1861, 0x2802, 0x3823,
	0xc9cc, 0xd9ed, 0xe98e, 0xf9af, 0x8948, 0x9969, 0xa90a, 0xb92b,
	0x5af5, 0x4ad4, 0x7ab7, 0x6a96, 0x1a71, 0x0a50, 0x3a33, 0x2a12,
	0xdbfd, 0xcbdc, 0xfbbf, 0xeb9e, 0x9b79, 0x8b58, 0xbb3b, 0xab1a,
	0x6ca6, 0x7c87, 0x4ce4, 0x5cc5, 0x2c22, 0x3c03, 0x0c60, 0x1c41,
	0xedae, 0xfd8f, 0xcdec, 0xddcd, 0xad2a, 0xbd0b, 0x8d68, 0x9d49,
	0x7e97, 0x6eb6, 0x5ed5, 0x4ef4, 0x3e13, 0x2e32, 0x1e51, 0x0e70,
	0xff9f, 0xefbe, 0xdfdd, 0xcffc, 0xbf1b, 0xaf3a, 0x9f59, 0x8f78,
	0x9188, 0x81a9, 0xb1ca, 0xa1eb, 0xd10c, 0xc12d, 0xf14e, 0xe16f,
	0x1080, 0x00a1, 0x30c2, 0x20e3, 0x5004, 0x4025, 0x7046, 0x6067,
	0x83b9, 0x9398, 0xa3fb, 0xb3da, 0xc33d, 0xd31c, 0xe37f, 0xf35e,
	0x02b1, 0x1290, 0x22f3, 0x32d2, 0x4235, 0x5214, 0x6277, 0x7256,
	0xb5ea, 0xa5cb, 0x95a8, 0x8589, 0xf56e, 0xe54f, 0xd52c, 0xc50d,
	0x34e2, 0x24c3, 0x14a0, 0x0481, 0x7466, 0x6447, 0x5424, 0x4405,
	0xa7db, 0xb7fa, 0x8799, 0x97b8, 0xe75f, 0xf77e, 0xc71d, 0xd73c,
	0x26d3, 0x36f2, 0x0691, 0x16b0, 0x6657, 0x7676, 0x4615, 0x5634,
	0xd94c, 0xc96d, 0xf90e, 0xe92f, 0x99c8, 0x89e9, 0xb98a, 0xa9ab,
	0x5844, 0x4865, 0x7806, 0x6827, 0x18c0, 0x08e1, 0x3882, 0x28a3,
	0xcb7d, 0xdb5c, 0xeb3f, 0xfb1e, 0x8bf9, 0x9bd8, 0xabbb, 0xbb9a,
	0x4a75, 0x5a54, 0x6a37, 0x7a16, 0x0af1, 0x1ad0, 0x2ab3, 0x3a92,
	0xfd2e, 0xed0f, 0xdd6c, 0xcd4d, 0xbdaa, 0xad8b, 0x9de8, 0x8dc9,
	0x7c26, 0x6c07, 0x5c64, 0x4c45, 0x3ca2, 0x2c83, 0x1ce0, 0x0cc1,
	0xef1f, 0xff3e, 0xcf5d, 0xdf7c, 0xaf9b, 0xbfba, 0x8fd9, 0x9ff8,
	0x6e17, 0x7e36, 0x4e55, 0x5e74, 0x2e93, 0x3eb2, 0x0ed1, 0x1ef0
};

        /**
        ************************************************************
        * @brief Вычисляет значение порождающего многочлена хеш функции crc16 от последовательности чисел, начиная с 0.
        * @param data_ptr - указатель на последовательность данных
        * @param offset - смещение C-style (начало чтения последовательности с номера 0)
        * @param length - количество элементов в последовательности
        * @param init - начальное значение порождающего многочлена
        * @return uint - значение найденного многочлена
        ************************************************************
        */
        public static uint calc_crc16(byte[] data_ptr, int offset, int length, uint init)
        {
            // Each byte shifts the register left by 8 and folds in the table entry picked by the
            // old high byte XOR the data byte. Zero length returns init unchanged.
            while (length-- != 0)
            {
                // init is a uint, so bits above 16 stay after the shift. The table lookup masks
                // with 0xff, but callers that need 16 bits must mask the result themselves.
                init = crc16_data_table[((init >> 8) ^ data_ptr[offset++]) & 0xff] ^ (init << 8);
            }
            return init;
        }

        /**
        ************************************************************
        * @brief Вычисляет crc16 по заданному блоку памяти как по значениям байтов, начиная с 00.
        * @param data_ptr - указатель на последовательность данных
        * @param offset - смещение C-style (начало подсчета с номера 0)
        * @param length - количество элементов в последовательности
        * @return uint - значение найденного многочлена
        ************************************************************
        */
        public static uint calc_crc16(byte[] data_ptr, int offset, int length)
        {
            // Starts the register from 0, with no preset value.
            return calc_crc16(data_ptr, offset, length, 0);
        }

        /**
        ************************************************************
        * @brief Вычисляет crc16 по заданному блоку памяти как по значениям байтов, начиная с init.
        * @param data_ptr - указатель на последовательность данных
        * @param init - начальное значение многочлена
        * @return uint - значение найденного многочлена
        ************************************************************
        */
        public static uint calc_crc16(byte[] data_ptr, uint init)
        {
            // Passing a previous result as init continues a CRC across several buffers.
            return calc_crc16(data_ptr, 0, data_ptr.Length, init);
        }

        /**
        ************************************************************
        * @brief Вычисляет crc16 по заданному блоку памяти как по значениям байтов(без offset).
        * @param data_ptr - указатель на последовательность данных
        * @return uint - значение найденного многочлена
        ************************************************************
        */

        public static uint calc_crc16(byte[] data_ptr)
        {
            return calc_crc16(data_ptr, 0, data_ptr.Length);
        }

        /**
        ************************************************************
        * @brief Вычисляет crc16 для заданного потока.
        * @param stream - указатель на поток данных
        * @return uint - значение найденного многочлена
        ************************************************************
        */
        public static uint calc_crc16(MemoryStream stream)
        {
            // ToArray copies the whole stream content regardless of Position, so the CRC covers
            // every byte written.
            return calc_crc16(stream.ToArray());
        }

        /**
        ************************************************************
        * @brief Вычисляет crc16 для заданного потока.
        * @param stream - указатель на поток данных
        * @param init - начальные значения
        * @return uint - значение найденного многочлена
        ************************************************************
        */
        public static uint calc_crc16(MemoryStream stream, uint init)
        {
            return calc_crc16(stream.ToArray(), init);
        }

        /**
        ************************************************************
        * @brief Кодирование/декодирование блока данных.
        * @param data_ptr - Указатель на данные с которыми проводятся операции
        * @param iStartIndex - начальный индекс для подсчета
        * @return void
        ************************************************************
        */
        public static void Coder(ref byte[] data_ptr, int iStartIndex)
        {
            // Works in place on 16-bit little-endian words; an odd trailing byte is left
            // unchanged. XOR is its own inverse, so the same call both encodes and decodes.
            for (int i = 0; i < (data_ptr.Length >> 1); ++i)
            {
                ushort a = (ushort)((data_ptr[i << 1]) | (data_ptr[(i << 1) + 1] << 8));
                // Word i is XORed with table entry i + iStartIndex. Encoder and decoder must use
                // the same iStartIndex, and i + iStartIndex must stay below 256.
                a ^= (ushort)(crc16_data_table[i + iStartIndex]);
                data_ptr[(i << 1)] = (byte)a;
                data_ptr[(i << 1) + 1] = (byte)(a >> 8);

            }
        }

        /**
        ************************************************************
        * @brief Конвертирование упакованного значения в локальное время
        * @param infoTime - упакованное значение времени
        * @return DateTime - время
        ************************************************************
        */
        public static DateTime IntToDateTime(uint infoTime)
        {
            // 0 and UInt32.MaxValue are reserved markers and are never unpacked as fields.
            switch (infoTime)
            {
                case 0:
                    return DateTime.MinValue;
                case UInt32.MaxValue:
                    return DateTime.MaxValue;
            }

            // Bit layout: year-1984 in bits 26..31, month 22..25, day 17..21, hour 12..16, minute
            // 6..11, second 0..5.
            uint datetime_time = (infoTime >> 12) & 0x1f;
            uint datetime_min = (infoTime >> 6) & 0x3f;
            uint datetime_sec = (infoTime) & 0x3f;
            // Six bits give years 1984..2047.
            uint datetime_year = (infoTime >> 26) + 1984;
            uint datetime_month = (infoTime >> 22) & 0xf;
            uint datetime_day = (infoTime >> 17) & 0x1f;

            // The DateTime constructor throws if a field is out of range, for example month 0 or
            // second 60.
            return new DateTime((int)datetime_year, (int)datetime_month, (int)datetime_day, (int)datetime_time, (int)datetime_min, (int)datetime_sec);

        }
        /**
        ************************************************************
        * @brief Конвертирование в упакованный формат
        * @param infoTime - время
        * @return uint - упакованное значение
        ************************************************************
        */
        public static uint DateTimeToInt(DateTime infoTime)
        {
            // Example: 2000-01-02 03:04:05 packs to (16<<26)|(1<<22)|(2<<17)|(3<<12)|(4<<6)|5.
            // Years outside 1984..2047 do not fit the layout.
            if (infoTime == DateTime.MinValue) return 0x0; // нет времени
            else if (infoTime == DateTime.MaxValue) return UInt32.MaxValue; // константа времени
            else return (uint)((infoTime.Year - 1984 << 26) | (infoTime.Month << 22) | (infoTime.Day << 17) | (infoTime.Hour << 12) | (infoTime.Minute << 6) | infoTime.Second);
        }

        /**
        ************************************************************
        * @brief Запись значения в формате LittleEndian
        * @param data - массив, в который ведется запись
        * @param offset - смещение записи
        * @param value - запись
        * @return void
        ************************************************************
        */
        public static void WriteLeUInt16(this byte[] data, ref int offset, short value)
        {
            // Low byte first. Both bytes must fit in data at offset.
            data[offset] = (byte)(value & 0xFF);
            data[offset + 1] = (byte)((value >> 8) & 0xFF);
            // Advances offset past the two written bytes so that calls can be chained.
            offset += 2;
        }
        public static void WriteLeUInt16(this byte[] data, ref int offset, UInt16 value)
        {
            data[offset] = (byte)(value & 0xFF);
            data[offset + 1] = (byte)((value >> 8) & 0xFF);
            offset += 2;
        }
        /// <summary>
        /// Writes the value without moving offset.
        /// </summary>
        public static void WriteLeUInt16(this byte[] data, int offset, UInt16 value)
        {
            data[offset] = (byte)(value & 0xFF);
            data[offset + 1] = (byte)((value >> 8) & 0xFF);
        }

        public static void WriteLeUInt16(this Stream stream, ushort value)
        {
            stream.WriteByte((byte)(value));
            stream.WriteByte((byte)(value >> 8));
        }
        /// <summary>
        /// Network order: high byte first.
        /// </summary>
        public static void WriteBeUInt16(this Stream stream, ushort value)
        {
            stream.WriteByte((byte)(value >> 8));
            stream.WriteByte((byte)(value));
        }
        public static void WriteBeUInt32(this Stream stream, UInt32 value)
        {
            stream.WriteByte((byte)(value >> 24));
            stream.WriteByte((byte)(value >> 16));
            stream.WriteByte((byte)(value >> 8));
            stream.WriteByte((byte)(value));
        }

        /**
        ************************************************************
        * @brief переформирует распаковывает 7 битовый стандарт U32
        * формирует массив читаемых значений
        *       MSB                   LSB
        * |   u32   |   u32   |   u32   |   u32   |   u32   - классический пакет
        * | 7 bit | 7 bit | 7 bit | 7 bit | 8 bit - упакованный пакет
        *             World size = 5 Byte
        * @param pBuf - исходный массив
        * @param iIndex - индекс в массиве с которого считывают
        * @param len - возвращает количество скушанных байт
        * @return uint - упакованное значение
        ************************************************************
        */
        public static uint UnPackU32var(byte[] pBuf, int iIndex, out int len)
        {
           // Groups are big-endian, 7 bits each, and a set high bit means another byte follows.
           // Example: 0x82 0x2C gives (2<<7)+0x2C = 300, with len 2.
           len = 0; 
            uint data = (uint)(pBuf[iIndex] & 0x7F);
           
            while ((pBuf[iIndex + len] & 0x80) == 0x80)
            {
                len++;
               // At most 5 bytes are allowed; a continuation bit on the fifth byte throws
               // OverflowException.
               if (len > 4) throw new System.OverflowException();
                data <<= 7;
                data += (uint)(pBuf[iIndex + len] & 0x7F);
             }
            // Counts the final byte, which has its high bit clear.
            len++;
             
            return data;
        }

        /**
      * @brief Массовое вычитывание 7 битовый U32 стандарт
      * @param pBuf - исходный массив
      * @param iIndex - индекс в массиве с которого считывают
      * @return uint - упакованное значение
      *
     */

        public static uint UnPackU32var(byte[] pBuf, ref int iIndex)
        {
            int len;
            // Advances iIndex by the number of bytes consumed.
            var bUnpacked = UnPackU32var(pBuf, iIndex, out len);
            iIndex += len;
            return bUnpacked;
        }

        /**
   ************************************************************
   * @brief преобразование числа u32 в упакованный 7 битовый стандарт U32
   * @param pBuf - исходный массив
   * @param iIndex - индекс в массиве с которого считывают
   * @param u32 value - упаковываемый объект
   * @return uint - количество байт под новое значение
   ************************************************************
     * */

        public static int PackU32var(byte[] pBuf, int iIndex, uint value)
        {
            int len = 0;
            uint temp = value;

            // Counts 7-bit groups. The do-loop makes 0 take one byte. 300 takes 2 bytes, and a
            // full uint takes 5.
            do //ищем размер для трансформации числа
            {
                temp >>= 7;
                len++;
            } while (temp != 0x0);

            temp = value;
            // Fills from the last byte backwards, so the most significant group comes first. Every
            // byte except the last gets the 0x80 continuation bit.
            for (int i = len - 1; i >= 0; i--) //трансформируем число
            {
                pBuf[iIndex + i] = (byte)(temp & 0x7F);
                if (i < (len - 1))
                    pBuf[iIndex + i] |= 0x80;
                temp >>= 7;
            }
            return len;
        }

        /**
 ************************************************************
 * @brief Запись числа u32 в поток в упакованном 7 битовом стандарте U32.
 * @param stream - поток
 * @param value - упаковываемое значение
 * @return int - количество записанных байт
 ************************************************************
 */
        public static int PackU32var(Stream stream, uint value)
        {
            // Five bytes are enough for any uint.
            byte[] bTemp = new byte[5];
            int len = PackU32var(bTemp, 0, value);
            stream.Write(bTemp, 0, len);
            return len;
        }

        /**
     ************************************************************
     * @brief Распаковка знакового числа из 7 битового стандарта S32.
     * @param pBuf - исходный массив
     * @param iIndex - индекс в массиве с которого считывают
     * @param len - возвращает количество скушанных байт
     * @return int - значение
     ************************************************************
     */
        public static int UnPackS32var(byte[] pBuf, int iIndex, out int len)
        {
            // Bit 0x40 of the first byte carries the sign, and the magnitude is stored in the
            // remaining bits.
            int negative = pBuf[iIndex] & 0x40;

            // Clears the sign bit directly in pBuf, so the caller's buffer is modified.
            pBuf[iIndex] &= (byte)(~0x40 & 0xFF);

            int value = (int)UnPackU32var(pBuf, iIndex, out len);

            return (negative != 0) ? (-value) : (value);
        }

        /**
         ************************************************************
         * @brief Запись знакового числа в поток в упакованном 7 битовом стандарте S32.
         * @param stream - поток
         * @param iVal - упаковываемое значение
         * @return void
         ************************************************************
         */

        public static void PackS32var(Stream stream, int iVal)
        {
            // Groups are built right to left into buff, ending at index 4.
            byte[] buff = new byte[5];
            int i = 4;
            int negative;

            if (iVal < 0)
            {
                iVal = -iVal;
                negative = 0x40;
            }
            else
            { negative = 0; }

            buff[i] = (byte)(iVal & 0x7f);

            while ((iVal = iVal >> 7) != 0)
                buff[--i] = (byte)((iVal & 0x7f) | 0x80);

            // If the leading group already uses bit 0x40, it cannot also hold the sign. An extra
            // lead byte 0x80|sign with zero value is then written. Example: 100 (0x64) is written
            // as 0x80 0x64, and -5 as 0x45.
            if ((buff[i] & 0x7f) < 0x40)
                stream.WriteByte((byte)(negative | buff[i]));
            else
            {
                stream.WriteByte((byte)(negative | 0x80));
                stream.WriteByte(buff[i]);
            }
            while ((buff[i] & 0x80) == 0x80) stream.WriteByte(buff[++i]);
        }

        /**
         ************************************************************
         * @brief Распаковка 7 битового U32 с отбрасыванием флагов первого байта.
         * @param pBuf - исходный массив
         * @param iIndex - индекс в массиве с которого считывают
         * @param cMaxFirstByteValue - маска значащих битов первого байта
         * @param len - возвращает количество скушанных байт
         * @return uint - значение
         ************************************************************
         */

        public static uint UnPackU32varWflags(byte[] pBuf, int iIndex, byte cMaxFirstByteValue, out int len)
        { pBuf[iIndex] &= (byte)(cMaxFirstByteValue | 0x80); return UnPackU32var(pBuf, iIndex, out len); }

        /**
            ************************************************************
            * @brief Вычитка из массива байт стандарта LittleEndian
            * @param data - исходный массив
            * @param offset - индекс в массиве с которого считывают
            * @return ushort - значение
            ************************************************************
            */
        public static ushort ReadLeUInt16(this byte[] data, ref int offset)
        {
            ushort res = 0;
            // Reads two bytes, low byte first, and advances offset by 2.
            for (int i = 0; i < 16; i = i + 8)
            {
                res |= (ushort)(data[offset++] << i);
            }
            return res;
        }

        /**
        ************************************************************
        * @brief Вычитка из массива байт стандарта LittleEndian
        * @param data - исходный массив
        * @param offset - индекс в массиве с которого считывают
        * @return ushort - значение
        ************************************************************
        */
        public static ushort ReadLeUInt16(this byte[] data, int offset)
        {
            // Same as the ref version, but the caller's offset is not moved.
            ushort res = 0;
            for (int i = 0; i < 16; i = i + 8)
            {
                res |= (ushort)(data[offset++] << i);
            }
            return res;
        }

        /**
        ************************************************************
        * @brief Вычитка из массива байт стандарта LittleEndian
        * @param data - исходный массив
        * @param offset - индекс в массиве с которого считывают
        * @return uint - значение
        ************************************************************
        */
        public static uint ReadLeUInt32(this byte[] data, ref int offset)
        {
            uint res = 0;
            for (int i = 0; i < 32; i = i + 8)
            {
                res |= (uint)(data[offset++] << i);
            }
            return res;
        }

        /**
        ************************************************************
        * @brief Вычитка 24 битного значения из массива байт стандарта BigEndian
        * @param data - исходный массив
        * @param offset - индекс в массиве с которого считывают
        * @return uint - значение
        ************************************************************
        */
        public static uint ReadBeUInt24(this byte[] data, ref int offset)
        {
            uint res = 0;
            // Reads three bytes, high byte first. Example: 01 02 03 gives 0x010203.
            for (int i = 16; i >= 0; i = i - 8)
            {
                res |= (uint)(data[offset++] << i);
            }
            return res;
        }

        /**
        ************************************************************
        * @brief Вычитка из массива байт стандарта BigEndian
        * @param data - исходный массив
        * @param offset - индекс в массиве с которого считывают
        * @return uint - значение
        ************************************************************
        */
        public static uint ReadBeUInt32(this byte[] data, ref int offset)
        {
            uint res = 0;
            // Reads four bytes, high byte first.
            for (int i = 24; i >= 0; i = i - 8)
            {
                res |= (uint)(data[offset++] << i);
            }
            return res;
        }

        /// <summary>
        /// Same as the ref version, but the caller's offset is not moved.
        /// </summary>
        public static uint ReadBeUInt32(this byte[] data, int offset)
        {
            return ReadBeUInt32(data, ref offset);
        }

        /**
        ************************************************************
        * @brief Вычитка из массива байт стандарта 7битного ASCII
        * @param pBuf - исходный массив
        * @param iIndex - индекс в массиве с которого считывают
        * @return string - строка
        ************************************************************
        */
        public static string UnPackASCII7var(byte[] pBuf, ref int iIndex)
        {
            MemoryStream stream = new MemoryStream();
            
            // Each byte carries 7 bits of text, and the high bit marks that another byte follows.
            // The last byte has its high bit clear.
            do
            {
                byte b = pBuf[iIndex++];
                stream.WriteByte((byte)(b  & 0x7F));
                if ((b & 0x80) == 0) break;
            }
            while (true);
            byte[] data = stream.ToArray();
            // The bytes are decoded as UTF-8 and any NUL padding is trimmed from both ends.
            return UTF8Encoding.UTF8.GetString(data, 0, data.Length).Trim('\0');
        }
        /**
        ************************************************************
        * @brief Сохранение Unicode строки в поток
        * @param stream - стрим
        * @param str - строка
        * @return void
        ************************************************************
        */
        public static void PackUnicodeString(Stream stream, string str)
        { 
            // A character below 128 takes one byte. Any other character takes two: the low 7 bits
            // with 0x80 set, then bits 7..14. Example: U+0416 is written as 0x96 0x08.
            foreach (char c in str)
            {
                short sc = (short)c;

                if (sc < 128)
                {
                    stream.WriteByte((byte)(sc));
                }
                else
                {
                    stream.WriteByte((byte)((sc & 0x7F) | 0x80));
                    // Only 15 bits are kept, so characters at or above 0x8000 cannot be
                    // represented.
                    stream.WriteByte((byte)(sc >> 7));
                }
            }
            // A 0 byte terminates the string, so an embedded U+0000 would end it early on read.
            stream.WriteByte(0);
        }

        /**
        ************************************************************
        * @brief Выгрузка Unicode строки из массива байт
        * @param data - массив
        * @param offset - смещение чтения
        * @return string - строка
        ************************************************************
        */
        public static string UnPackUnicodeString(byte[] data, ref int offset)
        { 
            List<char> res= new List<char>(32); 
            // Stops at the 0 terminator or at the end of data, whichever comes first. The
            // terminator is consumed.
            while (offset < data.Length)
            {
                short v;
                v = data[offset++];
                
                if (v == 0)
                {
                    break;
                }

                // A lead byte of 128 or more is followed by a byte holding bits 7..14.
                if (v >= 128) //два байта
                {
                    v = (short)(  (v & 0x7F) 
                                | ((0xFF & data[offset++]) << 7));
                }

                res.Add((char)v);
            }
            return new string(res.ToArray());
        }


            /// <summary>
        /// Value masks of the first byte of a flagged varint: the bits below the record flags
        /// (0x20 GPS data, 0x40 events) that carry the value.
        /// </summary>
        public static class FirstByteMask
        {
            public const byte Tick = 0x1F;
            public const byte c_GpsTimeMask = 0x1F;
        }

        /// <summary>
        /// Same as the out version, but advances iIndex past the bytes read.
        /// </summary>
        public static uint UnPackU32varWflags(byte[] pBuf, ref int iIndex, byte cMaxFirstByteValue)
        {
            int len;
            var value = UnPackU32varWflags(pBuf, iIndex, cMaxFirstByteValue, out len);
            iIndex += len;
            return value;
        }

        /// <summary>
        /// Writes value as a 7-bit varint whose first byte also carries flags (0x40 marks a
        /// variable reference). The first byte keeps 6 value bits, as in PackS32var: when the
        /// leading group uses bit 0x40, an extra lead byte 0x80|flags with zero value comes first.
        /// </summary>
        public static void PackU32varWflags(Stream stream, uint value, byte flags)
        {
            byte[] buff = new byte[5];
            int i = 4;

            buff[i] = (byte)(value & 0x7f);

            while ((value >>= 7) != 0)
                buff[--i] = (byte)((value & 0x7f) | 0x80);

            if ((buff[i] & 0x7f) < 0x40)
                stream.WriteByte((byte)(flags | buff[i]));
            else
            {
                stream.WriteByte((byte)(flags | 0x80));
                stream.WriteByte(buff[i]);
            }
            while ((buff[i] & 0x80) == 0x80) stream.WriteByte(buff[++i]);
        }

        /// <summary>
        /// Reads two bytes, high byte first, and advances offset by 2.
        /// </summary>
        public static ushort ReadBeUInt16(this byte[] data, ref int offset)
        {
            ushort res = (ushort)((data[offset] << 8) | data[offset + 1]);
            offset += 2;
            return res;
        }

        /// <summary>
        /// Same as the ref version, but the caller's offset is not moved.
        /// </summary>
        public static ushort ReadBeUInt16(this byte[] data, int offset)
        {
            return ReadBeUInt16(data, ref offset);
        }

        /// <summary>
        /// Same as the ref version, but the caller's offset is not moved.
        /// </summary>
        public static uint ReadLeUInt32(this byte[] data, int offset)
        {
            return ReadLeUInt32(data, ref offset);
        }

        public static ushort ReadBeUInt16(this Stream stream)
        {
            return (ushort)ReadBe(stream, 2);
        }

        public static uint ReadBeUInt24(this Stream stream)
        {
            return ReadBe(stream, 3);
        }

        public static uint ReadBeUInt32(this Stream stream)
        {
            return ReadBe(stream, 4);
        }

        /// <summary>
        /// Reads four bytes, low byte first.
        /// </summary>
        public static uint ReadLeUInt32(this Stream stream)
        {
            uint res = 0;
            for (int i = 0; i < 32; i += 8)
            {
                res |= (uint)(byte)stream.ReadByte() << i;
            }
            return res;
        }

        /// <summary>
        /// Reads count bytes, high byte first.
        /// </summary>
        private static uint ReadBe(Stream stream, int count)
        {
            uint res = 0;
            for (int i = 0; i < count; i++)
            {
                res = (res << 8) | (byte)stream.ReadByte();
            }
            return res;
        }

        /// <summary>
        /// Writes the value high byte first without moving offset.
        /// </summary>
        public static void WriteBeUInt16(this byte[] data, int offset, UInt16 value)
        {
            data[offset] = (byte)(value >> 8);
            data[offset + 1] = (byte)value;
        }

        /// <summary>
        /// Writes the low 24 bits high byte first without moving offset.
        /// </summary>
        public static void WriteBeUInt24(this byte[] data, int offset, UInt32 value)
        {
            data[offset] = (byte)(value >> 16);
            data[offset + 1] = (byte)(value >> 8);
            data[offset + 2] = (byte)value;
        }

        /// <summary>
        /// Writes the low 24 bits, high byte first.
        /// </summary>
        public static void WriteBeUInt24(this Stream stream, UInt32 value)
        {
            stream.WriteByte((byte)(value >> 16));
            stream.WriteByte((byte)(value >> 8));
            stream.WriteByte((byte)(value));
        }

        /// <summary>
        /// Writes four bytes, low byte first, and advances offset by 4.
        /// </summary>
        public static void WriteLeUInt32(this byte[] data, ref int offset, UInt32 value)
        {
            for (int i = 0; i < 4; i++)
            {
                data[offset++] = (byte)(value >> (i * 8));
            }
        }

        public static void WriteLeUInt32(this Stream stream, UInt32 value)
        {
            stream.WriteByte((byte)(value));
            stream.WriteByte((byte)(value >> 8));
            stream.WriteByte((byte)(value >> 16));
            stream.WriteByte((byte)(value >> 24));
        }
    }
}
