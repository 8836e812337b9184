using USB_Can;
using Xunit;

namespace USB_Can.Tests
{
    public class ReadWriteDataInfoTests
    {
        [Fact]
        public void StringsFillBytesPaddingOneDigitBytes()
        {
            ReadWriteDataInfo frame = new ReadWriteDataInfo();
            frame.SID0 = "07";
            frame.SID1 = "FF";
            frame.SID2 = "00";
            frame.SID3 = "00";
            frame.SDataLen = "3";
            // SData may be shorter than eight entries. SDataLen gives the count.
            frame.SData = new string[] { "1", "ab", "3C" };

            // Each byte is two hex digits padded to ten characters. The one-digit "1" is written
            // back into SData as "01".
            Assert.Equal("01        AB        3C        ", frame.GetStringDataFromString());
            Assert.Equal("01", frame.SData[0]);
            Assert.Equal(new byte[] { 0x01, 0xAB, 0x3C, 0, 0, 0, 0, 0 }, frame.Data);
            Assert.Equal(new byte[] { 0x07, 0xFF, 0x00, 0x00, 3 }, new byte[] { frame.ID0, frame.ID1, frame.ID2, frame.ID3, frame.DataLen });
            // The standard ID is the last three hex digits of ID0 ID1: 07 FF gives 7FF.
            Assert.Equal("7FF", frame.AllID);
            frame.Mode = true;
            Assert.Equal("07FF0000", frame.AllID);
        }

        [Fact]
        public void BytesFillUppercaseStrings()
        {
            ReadWriteDataInfo frame = new ReadWriteDataInfo();
            frame.ID0 = 0x12;
            frame.ID1 = 0x34;
            frame.ID2 = 0x0A;
            frame.ID3 = 0xBC;
            frame.DataLen = 2;
            frame.Data = new byte[] { 0x05, 0xAB };

            Assert.Equal("12340ABC", frame.SID0 + frame.SID1 + frame.SID2 + frame.SID3);
            Assert.Equal("2", frame.SDataLen);
            Assert.Equal("05        AB        ", frame.GetStringDataFromByte());
            // Slots past DataLen stay null.
            Assert.Equal(new string[] { "05", "AB", null, null, null, null, null, null }, frame.SData);
            // 12 34 gives 234, the leading digit dropped.
            Assert.Equal("234", frame.AllID);
            frame.Mode = true;
            Assert.Equal("12340ABC", frame.AllID);
        }
    }
}
