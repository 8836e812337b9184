/*
 * Holds one CAN message row: four ID bytes, a data length and up to eight data bytes, each kept
 * both as a byte and as a hex string. The ID and DataLen setters update the matching string, and
 * the SID and SDataLen setters update the matching byte. Data and SData are not kept in step
 * automatically; they are converted only when GetStringDataFromByte or GetStringDataFromString is
 * called. AllID joins the four ID strings, and Period, Count, Trigger, StartFlag and Index hold
 * per-row values with no logic here.
 */
using System;


namespace USB_Can
{
    public class ReadWriteDataInfo
    {
        /// <summary>
        /// When false, AllID returns only three hex digits; when true, it returns all eight.
        /// </summary>
        bool mode;
        private byte _id0;
        private byte _id1;
        private byte _id2;
        private byte _id3;
        private byte _datalen;
        private byte[] _data; 

        private string _sid0 = "";
        private string _sid1 = "";
        private string _sid2 = "";
        private string _sid3 = "";
        
        private string[] _sdata;

        private string _sdatalen = "";
        private int _index;
        int period;
        int count;
        string trigger = "";
        bool startflag;
        
        public bool Mode { get{return mode;} set{mode = value;}}
        public byte ID0
        {
            get
            {
                return _id0;
            }
            set
            {
                // For example, ID0 = 0x0A stores "0A".
                _id0 = value;
                _sid0 = ByteToHexString(_id0).ToUpper();
            }
        }
        public byte ID1
        {
            get
            {
                return _id1;
            }
            set
            {
                _id1 = value;
                _sid1 = ByteToHexString(_id1).ToUpper();
            }
        }
        public byte ID2
        {
            get
            {
                return _id2;
            }
            set
            {
                _id2 = value;
                _sid2= ByteToHexString(_id2).ToUpper();
            }

        }
        public byte ID3
        {
            get
            {
                return _id3;
            }
            set
            {
                _id3 = value;
                _sid3= ByteToHexString(_id3).ToUpper();
            }
        }       
        public byte DataLen
        {
            get
            {
                return _datalen;
            }
            set
            {
                _datalen = value;
                // Stored as a decimal string, for example 8 gives "8".
                _sdatalen = _datalen.ToString();
            }
        }
        public byte[] Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }

        /// <summary>
        /// Builds the display text: each of the first _datalen bytes as two upper-case hex digits
        /// followed by eight spaces. For data {0x01, 0xAB} with length 2, it returns "01        AB
        /// ". It also refreshes SData, creating an 8-slot array when none exists. Any exception,
        /// such as a null _data or a length past the array end, is swallowed and the text built so
        /// far is returned.
        /// </summary>
        public string GetStringDataFromByte()
        {
            string strdata = "" ;
            try
            {                            
                for (int i = 0; i < _datalen; i++)
                {
                    strdata = strdata+ByteToHexString(_data[i]).ToUpper()+"        ";
                }
                if (_sdata == null)
                {
                    _sdata = new string[8];
                }
                FillStringDataFromByte();
            }
            catch { }
            return strdata;
        }

        /// <summary>
        /// Needs _sdata to be allocated already; only GetStringDataFromByte creates it.
        /// </summary>
        public void FillStringDataFromByte()
        {
            for (int i=0;i< _datalen;i++)
            {
                _sdata[i] = ByteToHexString(_data[i]).ToUpper();
            }
        }
        private string ByteToHexString(byte data)
        {
            // Convert gives lower case with no leading zero, so 10 becomes "a" and then "0a";
            // callers upper-case the result.
            return Convert.ToString(data, 16).PadLeft(2, '0');
        }    
        
        /// <summary>
        /// A one-character value is padded, so "A" becomes "0A" and gives 10. Only the first two
        /// characters become the byte, but the whole string is kept; an empty string makes
        /// StringToByteValue throw.
        /// </summary>
        public string SID0{ get{return _sid0; }set {_sid0 = value.Length == 1 ? "0" + value : value;_id0= StringToByteValue(_sid0);}}
        public string SID1{ get {return _sid1;} set {_sid1 = value.Length == 1 ? "0" + value : value;_id1 = StringToByteValue(_sid1);} }
        public string SID2{ get {return _sid2;} set {_sid2 = value.Length == 1 ? "0" + value : value;_id2 = StringToByteValue(_sid2);} }
        public string SID3{ get {return _sid3;} set {_sid3 = value.Length == 1 ? "0" + value : value;_id3 = StringToByteValue(_sid3);} }
        /// <summary>
        /// Parsed as decimal, so "8" gives 8; non-numeric text throws a FormatException.
        /// </summary>
        public string SDataLen{ get {return _sdatalen;} set {_sdatalen = value;_datalen = Convert.ToByte(_sdatalen);} }
        public string[] SData
        {
            get
            {
                return _sdata;
            }
            set
            {
                _sdata = value;
            }
        }

        /// <summary>
        /// The reverse of GetStringDataFromByte, with no exception handling. One-character entries
        /// are padded in place, the spaced display text is built, an 8-byte buffer is created if
        /// needed, and the entries are parsed into it. For SData {"1", "ab"} with length "2", SData
        /// becomes {"01", "ab"}, the text is "01        AB        " and Data gets {0x01, 0xAB}.
        /// </summary>
        public string GetStringDataFromString()
        {
            string strdata = "";
            for (int i = 0; i < Convert.ToInt32(_sdatalen); i++)
            {
                if (_sdata[i].Length == 1)
                {
                    _sdata[i] = "0" + _sdata[i].ToUpper();
                    strdata = strdata + _sdata[i].ToUpper() + "        ";
                }
                else
                {
                    strdata = strdata + _sdata[i].ToUpper() + "        ";
                }
            }
            if (_data == null)
            {
                _data = new byte[8];
            }
            FillByteDataFromString();
            return strdata ;
        }
        public void FillByteDataFromString()
        {
            for (int i = 0; i < Convert.ToInt32(_sdatalen); i++)
            {
                _data[i] = StringToByteValue(_sdata[i]);
            }
        }
        private byte StringToByteValue(string s)
        {            
           // Only the first two characters are read as hex, so "7FF" gives 0x7F; a one-character
           // string throws.
           return Convert.ToByte(s.Substring(0, 2),16);
        }
        public string AllID 
        { get{
                if (mode == false)
                {
                    // Drops the first hex digit and keeps the next three, so ID0 = 0x07 and ID1 =
                    // 0xFF give "07FF0000" and then "7FF". Fewer than four characters in total
                    // throws.
                    return (_sid0+_sid1+_sid2+_sid3).Substring(1,3);
                }
                else
                {
                    return (_sid0+_sid1+_sid2+_sid3);
                }
            }
        }
                
        /// <summary>
        /// Plain per-row values; no logic in this class reads them.
        /// </summary>
        public int Index { get { return _index; } set { _index = value; } }
        public int Period { get { return period; } set { period = value; } }
        public int Count {get { return count; } set { count = value; } }
        public string Trigger {get { return trigger; } set { trigger = value; } }
        public bool StartFlag { get { return startflag; } set { startflag = value; } }
    }
}
