using System;
using FTD2XX_NET;

namespace USB_Can
{
    /// <summary>
    /// Drives the CAN adapter over one FTDI device: opens it, resets the adapter and writes its
    /// init command.
    /// </summary>
    public class Canbus
    {
        const byte CMD_HW_RESET = 0x01;
        const byte CMD_INIT = 0x02;
        FTDI ftdi = new FTDI();
        int deviceindex;

        public int DeviceIndex
        {
            get
            {
                return deviceindex;
            }
            set
            {
                deviceindex = value;
            }
        }
        public FTDI.FT_STATUS _WM_OPEN(uint index)
        {
            return ftdi.OpenByIndex(index);
        }
        public FTDI.FT_STATUS _WM_HW_RESET()
        {
            return Write(new byte[] { CMD_HW_RESET });
        }
        /// <summary>
        /// One command: the command byte, the 4 acceptance-code bytes, the timing byte, the 4 mask
        /// bytes and the mode byte.
        /// </summary>
        public FTDI.FT_STATUS _WM_INIT(byte[] code, byte timing, byte[] mask, byte mode)
        {
            byte[] command = new byte[11];
            command[0] = CMD_INIT;
            Array.Copy(code, 0, command, 1, 4);
            command[5] = timing;
            Array.Copy(mask, 0, command, 6, 4);
            command[10] = mode;
            return Write(command);
        }
        FTDI.FT_STATUS Write(byte[] data)
        {
            uint written = 0;
            return ftdi.Write(data, data.Length, ref written);
        }
    }
}
