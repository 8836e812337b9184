using System;
using USB_Can;

namespace USB_Can.Example
{
    /// <summary>
    /// Takes a frame typed as hex text, four ID bytes then up to eight data bytes, for example
    /// "07 FF 00 00 1 ab 3C", and shows it through ReadWriteDataInfo; then asks for a transfer
    /// rate in the Rate dialog.
    /// </summary>
    internal sealed class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            ReadWriteDataInfo typed = new ReadWriteDataInfo();
            typed.SID0 = args[0];
            typed.SID1 = args[1];
            typed.SID2 = args[2];
            typed.SID3 = args[3];
            typed.SDataLen = (args.Length - 4).ToString();
            string[] sdata = new string[8];
            Array.Copy(args, 4, sdata, 0, args.Length - 4);
            typed.SData = sdata;
            Console.WriteLine("Standard ID : " + typed.AllID);
            typed.Mode = true;
            Console.WriteLine("Extended ID : " + typed.AllID);
            Console.WriteLine("Data        : " + typed.GetStringDataFromString());

            ReadWriteDataInfo received = new ReadWriteDataInfo();
            received.ID0 = typed.ID0;
            received.ID1 = typed.ID1;
            received.ID2 = typed.ID2;
            received.ID3 = typed.ID3;
            received.DataLen = typed.DataLen;
            received.Data = typed.Data;
            Console.WriteLine("From bytes  : " + received.AllID + "  " + received.GetStringDataFromByte());

            Rate rate = new Rate();
            rate.TransferRate = 100;
            rate.ShowDialog();
            Console.WriteLine("TransferRate : " + rate.TransferRate + " ms");
        }
    }
}
