/*
 * Reads a binary file of packed 32-bit ADC samples, named on the command line, and prints the
 * decoded samples as a tab-separated table. Main passes the path to DumpFile, which reads
 * little-endian words until fewer than four bytes remain and hands each word to DecodeSample.
 * DecodeSample splits the word into flag, gain, channel and count fields, then calls
 * CountsToVolts, which scales the counts by the full-scale range from MaxRangeVolts. Only valid
 * samples are printed, up to 200 by default.
 */
using System;
using System.IO;
using System.Linq;

namespace AdcBinViewer
{
    internal class Program
    {
        // ==== Decoding helpers ====
        private struct AdcSample
        {
            public ulong Index;   // sample number (1-based)
            public bool  Inv;     // valid (0) / invalid (1)
            public bool  SE;      // single-ended (1)
            public byte  GainCode;// 2 bits (GS1:GS0)
            public bool  Bipolar; // 1 = bipolar (+-), 0 = unipolar (0..Vmax)
            public byte  Channel; // 7-bit
            public ushort Counts; // 16-bit
            public double Volts;  // converted
        }

        /// <summary>
        /// Maps the two gain-select bits to full-scale volts; masking to the low two bits means
        /// codes 0 to 3 cover every input.
        /// </summary>
        private static double MaxRangeVolts(byte gainCode)
        {
            switch (gainCode & 0b11)
            {
                case 0b00: return 10.0;
                case 0b01: return  5.0;
                case 0b10: return  2.5;
                default:   return  1.0;
            }
        }

        /// <summary>
        /// Bipolar example: counts 0xC000 (49152) with gain code 0 give (49152-32768)*10/32768 =
        /// 5.0 V; unipolar example: 0xFFFF with gain code 1 gives exactly 5.0 V.
        /// </summary>
        private static double CountsToVolts(ushort counts, byte gainCode, bool bipolar)
        {
            double vmax = MaxRangeVolts(gainCode);
            if (bipolar)
            {
                // offset binary centered at 0x8000: full scale spans [-2^15, 2^15-1]
                return (counts - 32768) * (vmax / 32768.0);
            }
            else
            {
                // unipolar 0..Vmax
                return counts * (vmax / 65535.0);
            }
        }

        private static AdcSample DecodeSample(uint value, ulong index)
        {
            var s = new AdcSample
            {
                Index    = index,
                Inv      = (value & 0x8000_0000u) != 0,  // bit 31
                SE       = (value & 0x4000_0000u) != 0,  // bit 30
                GainCode = (byte)((value >> 28) & 0b11), // bits 29..28
                Bipolar  = (value & 0x0800_0000u) != 0,  // bit 27
                Channel  = (byte)((value >> 20) & 0x7F), // bits 26..20
                Counts   = (ushort)(value & 0xFFFF)      // bits 15..0
            };
            // Invalid samples get NaN rather than a voltage, so they cannot pass for real
            // readings.
            s.Volts = s.Inv ? double.NaN : CountsToVolts(s.Counts, s.GainCode, s.Bipolar);
            return s;
        }

        private static void DumpFile(string path, int maxToShow = 200)
        {
            using var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            using var br = new BinaryReader(fs);

            // Each sample is 4 bytes, little-endian (uint32); read until EOF.
            Console.WriteLine("Index\tCh\tFlags\tGain\tCounts\tVolts");
            ulong index = 0;
            int shown = 0;

            // A trailing fragment of one to three bytes is left unread.
            while (fs.Position + 4 <= fs.Length)
            {
                uint val = br.ReadUInt32();
                // Index advances for every word, including skipped invalid ones, so printed
                // indices keep each sample's position in the file.
                index++;
                var s = DecodeSample(val, index);

                if (!s.Inv && shown < maxToShow)
                {
                    shown++;
                    string flags = $"{(s.SE ? "S" : "-")}{(s.Bipolar ? "B" : "U")}";
                    Console.WriteLine($"{s.Index,6}\t{s.Channel,2}\t{flags}\t{s.GainCode}\t0x{s.Counts:X4}\t{s.Volts:0.000000}");
                }
            }

            if (shown == maxToShow)
                Console.WriteLine("... (more samples not shown)");
        }

        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("Usage: AdcBinViewer <file.bin>");
                return 1;
            }
            try
            {
                DumpFile(args[0]);
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing file, becomes a one-line message and exit code
                // 1.
                Console.WriteLine("Error: " + ex.GetType().Name + ": " + ex.Message);
                return 1;
            }
        }
    }
}
