/*
 * Runs one pass over a board: lists devices, connects to the host given as the second argument or
 * else the first one found, and prints the board's model and ADC channel count. It then
 * round-trips the digital I/O bytes, sets DAC 0 to 2.5 V, and saves one raw ADC acquisition to the
 * file named by the first argument. Each call's status goes through Check, so the first failure
 * ends the run with exit code 1.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using AIOeNET;

namespace Example
{
    internal class Program
    {
        // Any status other than ERROR_SUCCESS is printed with the call's name and ends the run.
        private static void Check(string call, uint status)
        {
            if (status != eNET.ERROR_SUCCESS)
            {
                Console.WriteLine("Error in " + call + " (" + status + ")");
                Environment.Exit(1);
            }
        }

        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("Usage: example <OUT.bin> [HOST]");
                return 1;
            }

            char[] names = new char[1024];
            Check("ScanForDevices", eNET.ScanForDevices((uint)names.Length, names, out _));
            // The buffer comes back as newline-separated names ended by a NUL, so "a\nb\0" splits
            // into { "a", "b" }.
            string[] found = new string(names, 0, Array.IndexOf(names, '\0')).Split('\n');
            Console.WriteLine("Found: " + string.Join(", ", found));
            string host = args.Length > 1 ? args[1] : found[0];

            // Connect reports failure as a zero handle rather than a status, so Check can't be
            // used here.
            UIntPtr client = eNET.Connect((host + "\0").ToCharArray(), 0);
            if (client == UIntPtr.Zero)
            {
                Console.WriteLine("Can't connect to " + host);
                return 1;
            }

            byte[] model = new byte[64];
            Check("BRD_GetModel", eNET.BRD_GetModel(client, (uint)model.Length, model, out uint modelSize));
            Check("BRD_GetNumberOfAdcChannels", eNET.BRD_GetNumberOfAdcChannels(client, out byte adcChannels));
            Console.WriteLine("Model: " + Encoding.ASCII.GetString(model, 0, (int)modelSize) + ", " + adcChannels + " ADC channels");

            byte[] dio = { 0x01, 0x23, 0x45, 0x67 };
            uint dioBytes = (uint)dio.Length;
            // dioBytes carries the byte count in and back out, and the same count then sizes the
            // read; the fresh array means the printed bytes come only from DIO_ReadAll.
            Check("DIO_WriteAll", eNET.DIO_WriteAll(client, ref dioBytes, dio));
            dio = new byte[dio.Length];
            Check("DIO_ReadAll", eNET.DIO_ReadAll(client, ref dioBytes, dio));
            Console.WriteLine("DIO: " + BitConverter.ToString(dio, 0, (int)dioBytes));

            Check("DAC_OutputV", eNET.DAC_OutputV(client, 0, 2.5));
            Console.WriteLine("DAC 0: 2.5 V");

            uint[] samples = new uint[64];
            uint sampleCount = (uint)samples.Length;
            Check("ADC_SetChScan", eNET.ADC_SetChScan(client, 0, 3));
            Check("ADC_SetRange", eNET.ADC_SetRange(client, eNET.ciAll, eNET.Range.Code1));
            Check("ADC_AcquireBegin", eNET.ADC_AcquireBegin(client));
            // sampleCount goes in as the capacity (64) and comes back as the number of words
            // filled, which bounds what is written below; Begin, GetDataRaw and End must run in
            // that order.
            Check("ADC_AcquireGetDataRaw", eNET.ADC_AcquireGetDataRaw(client, ref sampleCount, samples));
            Check("ADC_AcquireEnd", eNET.ADC_AcquireEnd(client));
            // Little-endian uint32 words, the file that AdcBinViewer reads.
            using (var writer = new BinaryWriter(File.Create(args[0])))
                foreach (uint sample in samples.Take((int)sampleCount))
                    writer.Write(sample);
            Console.WriteLine(sampleCount + " samples written to " + args[0]);

            Check("Disconnect", eNET.Disconnect(client));
            return 0;
        }
    }
}
