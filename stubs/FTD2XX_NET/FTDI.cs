// Stand-in for FTDI's managed D2XX wrapper (FTD2XX_NET.dll). Neither the native D2XX driver nor
// a USB device can be had here, so this holds only the members the project calls. The attached
// devices are read from the text file named by the environment variable FTDI_DEVICES (see
// stubs/devices.txt); bytes written to an open device are printed on standard output.
using System;
using System.Collections.Generic;
using System.IO;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR
        }

        public class FT_DEVICE_INFO_NODE
        {
            public uint ID;
            public uint LocId;
            public string Description;
        }

        // Index of the open device, or -1 while none is open.
        int openIndex = -1;

        /// <summary>
        /// One node a device line: ID in hex, location id in hex, then the description. Lines
        /// that are empty or start with '#' are skipped. No variable or no file: no device.
        /// </summary>
        static List<FT_DEVICE_INFO_NODE> ReadDevices()
        {
            List<FT_DEVICE_INFO_NODE> devices = new List<FT_DEVICE_INFO_NODE>();
            string path = Environment.GetEnvironmentVariable("FTDI_DEVICES");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return devices;
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
                    continue;
                string[] parts = line.Trim().Split(new char[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                FT_DEVICE_INFO_NODE node = new FT_DEVICE_INFO_NODE();
                node.ID = Convert.ToUInt32(parts[0], 16);
                node.LocId = parts.Length > 1 ? Convert.ToUInt32(parts[1], 16) : 0;
                node.Description = parts.Length > 2 ? parts[2].Trim() : "";
                devices.Add(node);
            }
            return devices;
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = (uint)ReadDevices().Count;
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Fills the caller's array, one node a device, as far as it reaches.
        /// </summary>
        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            List<FT_DEVICE_INFO_NODE> devices = ReadDevices();
            for (int i = 0; i < devicelist.Length && i < devices.Count; i++)
                devicelist[i] = devices[i];
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// A device that is not attached is not found; one reporting ID 0 is held by another
        /// program and cannot be opened.
        /// </summary>
        public FT_STATUS OpenByIndex(uint index)
        {
            List<FT_DEVICE_INFO_NODE> devices = ReadDevices();
            if (index >= devices.Count)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            if (devices[(int)index].ID == 0)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            openIndex = (int)index;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            numBytesWritten = 0;
            if (openIndex < 0)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            Console.WriteLine("FTDI device " + openIndex + " write: " + BitConverter.ToString(dataBuffer, 0, numBytesToWrite).Replace("-", " "));
            numBytesWritten = (uint)numBytesToWrite;
            return FT_STATUS.FT_OK;
        }
    }
}
