/*
 * Holds one ISDU parameter's description and its current value as text, and converts between that
 * text and the byte form used on the wire. SerializeValue picks an encoding by the data type
 * string and either returns the bytes directly or ORs them bit by bit into a larger record at
 * iBitOffset_m. DeserializeValue runs the reverse path: it first cuts the bits out of a record
 * when the parameter is part of one, then decodes them into coValue_m by data type. Both
 * directions share iLength_m and iBitOffset_m, so they must match the record layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IOLW_Master_GUI
{
    public class IsduParameter
    {      
        #region Attributes
        public string                      coName_m;
        public UInt16                      u16Index_m;
        public byte                        u8Subindex_m;
        public bool                        boIsRead_m;
        public bool                        boIsWrite_m;
        public bool                        boDataStorage_m;
        /// <summary>
        /// Selects the encoding branch in both conversion methods; any string other than the eight
        /// recognised type names gets no encoding at all.
        /// </summary>
        public string                      coDataType_m;
        /// <summary>
        /// Length of the value in bits, not bytes; the byte count is this rounded up to a whole
        /// byte.
        /// </summary>
        public int                         iLength_m;
        /// <summary>
        /// Value kept as text: decimal for integer, time and float types, colon-separated hex pairs
        /// for octet strings, "true" or "1" for booleans.
        /// </summary>
        public string                      coValue_m;
        public bool                        boAllowSubIndexAccess_m;
        /// <summary>
        /// Bit position of the value's least significant bit inside a record, counted from bit 0 of
        /// the record's last byte upwards.
        /// </summary>
        public int                         iBitOffset_m;
        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor for the class IsduParameter.
        /// </summary>
        public IsduParameter()
        {
            coName_m        = string.Empty;
            u16Index_m      = 0;
            u8Subindex_m    = 0;
            boIsRead_m      = false;
            boIsWrite_m     = false;
            // Data storage and subindex access default to true, while read and write access
            // default to false.
            boDataStorage_m = true;
            iLength_m       = 0;
            coDataType_m    = string.Empty;
            coValue_m       = string.Empty;
            iBitOffset_m    = 0;
            boAllowSubIndexAccess_m = true;
        }
        /// <summary>
        /// Parameterized constructor for the class IsduParameter.
        /// </summary>
        /// <param name="u16Index">Index of the parameter.</param>
        /// <param name="u8Subindex">Subindex of the parameter.</param>
        /// <param name="boIsRead">Readability of the parameter.</param>
        /// <param name="boIsWrite">Writability of the Parameter.</param>
        /// <param name="boDataStorage">SI.</param>
        /// <param name="coDataType">Datatype of the Parameter.</param>
        /// <param name="iLength">Length of the value of the parameter.</param>
        /// <param name="coValue">Value.</param>
        public IsduParameter(string coName, UInt16 u16Index, byte u8Subindex, 
                             bool boIsRead, bool boIsWrite, bool boDataStorage, 
                             string coDataType, int iLength, string coValue,
                             bool boAllowSubIndexAccess, int iBitOffset)
        {
            coName_m         = coName;
            u16Index_m       = u16Index;
            u8Subindex_m     = u8Subindex;
            boIsRead_m       = boIsRead;
            boIsWrite_m      = boIsWrite;
            boDataStorage_m  = boDataStorage;
            iLength_m        = iLength;
            coDataType_m     = coDataType;
            coValue_m        = coValue;
            iBitOffset_m     = iBitOffset;
            boAllowSubIndexAccess_m = boAllowSubIndexAccess;
        }
        /// <summary>
        /// Copy Constructor for the class IsduParameter.
        /// </summary>
        /// <param name="coParam">Object of the class IsduParameter.</param>
        public IsduParameter(IsduParameter coParam)
        {
            // Strings are immutable, so sharing them with the source still leaves the copy
            // independent of later changes to it.
            coName_m        = coParam.coName_m;
            u16Index_m      = coParam.u16Index_m;
            u8Subindex_m    = coParam.u8Subindex_m;
            boIsRead_m      = coParam.boIsRead_m;
            boIsWrite_m     = coParam.boIsWrite_m;
            boDataStorage_m = coParam.boDataStorage_m;
            iLength_m       = coParam.iLength_m;
            coDataType_m    = coParam.coDataType_m;
            coValue_m       = coParam.coValue_m;
            boAllowSubIndexAccess_m = coParam.boAllowSubIndexAccess_m;
            iBitOffset_m    = coParam.iBitOffset_m;
        }
        #endregion

        public void SerializeValue(ref byte[] au8Value, bool boPartOfCollection)
        {
            // Stays null when coDataType_m matches no branch; without a collection, au8Value is
            // then set to null.
            byte[] au8TempValue = null;

            #region String
            if (coDataType_m == "StringT")
            {
                var coEncoder = new ASCIIEncoding();
                au8TempValue = coEncoder.GetBytes(coValue_m);
            }
            #endregion
            #region OctetString
            else if (coDataType_m == "OctetStringT")
            {
                // Each hex pair becomes one byte, e.g. "0a:ff" gives {0x0A, 0xFF}; Convert.ToByte
                // throws for any pair above ff.
                string[] coValue = coValue_m.Split(':');
                if (coValue.Count() != 0)
                {
                    List<byte> coByteList = new List<byte>();
                    foreach (string value in coValue)
                    {
                        coByteList.Add(Convert.ToByte(Convert.ToInt32(value, 16)));
                    }
                    au8TempValue = coByteList.ToArray();
                }
            }
            #endregion
            #region Boolean
            else if (coDataType_m == "BooleanT")
            {
                // The comparison is case-sensitive, so any other text, including "True", encodes
                // as 0.
                if (coValue_m.Equals("true") || coValue_m.Equals("1"))
                {
                    au8TempValue = new byte[1];
                    au8TempValue[0] = 1;
                }
                else
                {
                    au8TempValue = new byte[1];
                    au8TempValue[0] = 0;
                }
            }
            #endregion 
            #region Unsigned Integer
            else if (coDataType_m == "UIntegerT")
            {
                // Bytes are written most significant first; for iLength_m 12 and value "2748"
                // (0xABC) the array has 2 bytes, i=11 stores 0xBC at index 1, then i=3 stores 0x0A
                // at index 0.
                int iArraySize = iLength_m / 8;
                if (iLength_m % 8 != 0)
                {
                    iArraySize++;
                }
                au8TempValue = new byte[iArraySize];

                UInt64 u64Value;
                // A failed parse leaves u64Value at 0, so unparsable text encodes as zero rather
                // than raising an error.
                UInt64.TryParse(coValue_m, out u64Value);
                for (int i = iLength_m - 1; i >= 0; i = i - 8)
                {
                    au8TempValue[i / 8] = (byte)(u64Value);
                    u64Value >>= 8;
                } 
            }
            #endregion
            #region Integer
            else if (coDataType_m == "IntegerT")
            {
                int iArraySize = iLength_m / 8;
                if (iLength_m % 8 != 0)
                {
                    iArraySize++;
                }
                au8TempValue = new byte[iArraySize];

                Int64 i64Value;
                // The arithmetic shift keeps the sign, so a negative value fills the upper bits of
                // a short field with ones, e.g. "-1" with 12 bits gives {0xFF, 0xFF}.
                Int64.TryParse(coValue_m, out i64Value);
                for (int i = iLength_m - 1; i >= 0; i = i - 8)
                {
                    au8TempValue[i / 8] = (byte)(i64Value);
                    i64Value >>= 8;
                }
            }
            #endregion
            #region Float32
            else if (coDataType_m == "Float32T")
            {
                float fValue;
                float.TryParse(coValue_m, out fValue);
                au8TempValue = BitConverter.GetBytes(fValue);
                // BitConverter uses host order, so reversing on little-endian hosts yields
                // big-endian bytes.
                if (BitConverter.IsLittleEndian)
                    Array.Reverse(au8TempValue);
            }
            #endregion
            #region Time
            else if (coDataType_m == "TimeT")
            {
                au8TempValue = new byte[8];
                UInt64 u64Value;
                UInt64.TryParse(coValue_m, out u64Value);
                // GetBytes returns a new 8-byte array in host byte order, which replaces the array
                // allocated just above.
                au8TempValue = BitConverter.GetBytes(u64Value);
                 
            }
            #endregion
            #region TimeSpan
            else if (coDataType_m == "TimeSpanT")
            {
                au8TempValue = new byte[8];
                UInt64 u64Value;
                UInt64.TryParse(coValue_m, out u64Value);
                au8TempValue = BitConverter.GetBytes(u64Value);
            }
            #endregion

            // In a record, au8Value is not replaced but receives the bits in place, so it must
            // already be sized for the whole record.
            if (boPartOfCollection) 
            {                
                int iArraySize = iLength_m / 8;

                if (iLength_m % 8 != 0)
                    iArraySize++;

                // Get the offset of the least significant byte in au8Value 
                int iIndexCollection = au8Value.Length - (iBitOffset_m / 8);
                if (iBitOffset_m % 8 != 0)
                    iIndexCollection--;

                // Get the offset of the least significant byte in au8TempValue 
                int iIndexValue = iArraySize;

                int iBitComp = 0;
                // Copies bit by bit so fields need not be byte aligned; continuing the example
                // with a 4-bit value, bits 10..13 land in bits 2..5 of au8Value[2], and a byte
                // boundary in the record (i%8==0) moves one byte toward the front.
                for (int i = iBitOffset_m; i < iBitOffset_m + iLength_m; i++)
                {
                    if ((iBitComp % 8) == 0)
                        iIndexValue--;

                    if ((i % 8) == 0)
                        iIndexCollection--;

                    // Bits are added rather than ORed, so the target bits are expected to be zero
                    // beforehand or carries would spill into neighbouring bits.
                    au8Value[iIndexCollection] += (byte)(((au8TempValue[iIndexValue] >> (iBitComp % 8)) & 0x01) << (i % 8));

                    iBitComp++;
                }
            }
            else 
            {
                au8Value = au8TempValue;
            }


        }
        /// <summary>
        /// Decodes au8Value into coValue_m and returns the value's size in whole bytes.
        /// </summary>
        public int DeserializeValue(byte[] au8Value, bool boPartOfCollection)
        {
            int iArraySize = iLength_m / 8;
            if (iLength_m % 8 != 0)
                iArraySize++;

            byte[] au8TempValue = null;

            if (boPartOfCollection)
            {
                #region Strip the Value from the received Array.
                // Uses the same index arithmetic as SerializeValue, so a value packed there with a
                // given offset and length is read back from the same bits.
                int iStartIndexValue = au8Value.Length - (iBitOffset_m / 8);
                if (iBitOffset_m % 8 != 0)
                    iStartIndexValue--;

                int iIndexCollection = iArraySize;
                int iBitComp = 0;

                // A fresh zeroed array lets the += below act like an OR.
                au8TempValue = new byte[iArraySize];
                for (int i = iBitOffset_m; i < iBitOffset_m + iLength_m; i++)
                {
                    if ((iBitComp % 8) == 0)
                        iIndexCollection--;

                    if ((i % 8) == 0)
                        iStartIndexValue--;

                    au8TempValue[iIndexCollection] += (byte)(((au8Value[iStartIndexValue] >> (i % 8)) & 0x01) << (iBitComp % 8));

                    iBitComp++;
                }
                #endregion
            }
            else
            {
                // Without a record, the received array is decoded as is, so its length decides how
                // many string or octet bytes are read.
                au8TempValue = au8Value;
            }

            #region String
            if (coDataType_m == "StringT")
            {
                ASCIIEncoding coEncoder = new ASCIIEncoding();
                coValue_m = coEncoder.GetString(au8TempValue);
            }
            #endregion
            #region OctetString
            else if (coDataType_m == "OctetStringT")
            {
                coValue_m = string.Empty;
                foreach (byte value in au8TempValue)
                {
                    if (coValue_m != string.Empty)
                        coValue_m += ":";

                    // Produces lowercase hex pairs joined by colons, the same form SerializeValue
                    // accepts.
                    coValue_m += String.Format("{0:x2}", value);
                }
            }
            #endregion
            #region Boolean
            else if (coDataType_m == "BooleanT")
            {
                // Only the byte value 1 reads as "true"; any other value, including 2, reads as
                // "false".
                if (au8TempValue[0] == 1)
                    coValue_m = "true";
                else
                    coValue_m = "false";
            }
            #endregion
            #region Unsigned Integer
            else if (coDataType_m == "UIntegerT")
            {
                UInt64 value = 0;
                for (int i = iArraySize - 1; i >= 0; i--)
                {
                    // Rebuilds the value from big-endian bytes: the last byte gets shift 0, the
                    // one before shift 8, and so on.
                    value += (ulong)((ulong)(au8TempValue[i]) << ((iArraySize - 1 - i) * 8));
                }
                coValue_m = value.ToString();
            }
            #endregion
            #region Integer
            else if (coDataType_m == "IntegerT")
            {
                Int64 value = 0;
                for (int i = iArraySize - 1; i >= 0; i--)
                {
                    value += (long)((long)(au8TempValue[i]) << ((iArraySize - 1 - i) * 8));
                }

                // Sign extension: for iLength_m 12 and bytes {0x0F, 0xFF} the raw value is 4095,
                // bit 11 is set, so ORing with ~0xFFF gives -1; a 64-bit value needs no extension.
                Int64 iSignCheck = 1L << (iLength_m - 1);
                if ((value & iSignCheck) != 0 && iLength_m < 64)
                {
                    Int64 iNegMask = ~((1L << iLength_m) - 1);
                    value = value | iNegMask;
                }
                coValue_m = value.ToString(); 
            }
            #endregion
            #region Float32
            else if (coDataType_m == "Float32T")
            {
                // Only the first four bytes are used, reversed on little-endian hosts to undo the
                // big-endian order.
                byte[] au8Float = au8TempValue.Take(4).ToArray();
                if (BitConverter.IsLittleEndian)
                    Array.Reverse(au8Float);
                // Both parsing and formatting use the current culture, so the decimal separator
                // follows the machine's settings.
                coValue_m = BitConverter.ToSingle(au8Float, 0).ToString();
            }
            #endregion
            #region Time
            else if (coDataType_m == "TimeT")
            {
                // Reads eight bytes in host order, matching SerializeValue, so at least eight
                // bytes must be present.
                coValue_m = (BitConverter.ToUInt64(au8TempValue, 0)).ToString();
            }
            #endregion
            #region TimeSpan
            else if (coDataType_m == "TimeSpanT")
            {
                coValue_m = (BitConverter.ToUInt64(au8TempValue, 0)).ToString();
            }
            #endregion

            // The count is derived from iLength_m alone, even for string and octet types where the
            // decoded text may come from a different number of bytes.
            return iArraySize;
        }
    }
}
