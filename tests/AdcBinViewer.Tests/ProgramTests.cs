/*
 * Tests the AdcBinViewer console program end to end. Each test writes uint32 words to a temporary
 * file, runs the program's entry point on that file with Console.Out redirected, and compares the
 * printed lines. Each row gives a 1-based index, channel, flags, gain code, 16-bit counts and
 * volts.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace AdcBinViewer.Tests
{
    public class ProgramTests
    {
        private const string Header = "Index\tCh\tFlags\tGain\tCounts\tVolts";

        // Runs the program's own Main, as `dotnet run` does, with the console captured.
        private static (int Code, string[] Lines) Run(params string[] args)
        {
            var output = new StringWriter();
            var saved = Console.Out;
            Console.SetOut(output);
            try
            {
                // The args array is wrapped in an object[] so that it reaches Main as its single
                // string[] parameter; the cast requires Main to return int.
                int code = (int)Assembly.Load("AdcBinViewer").EntryPoint.Invoke(null, new object[] { args });
                return (code, output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
            }
            finally
            {
                Console.SetOut(saved);
            }
        }

        private static string WriteFile(uint[] words, int trailingBytes = 0)
        {
            string path = Path.GetTempFileName();
            using (var bw = new BinaryWriter(File.Create(path)))
            {
                foreach (uint word in words)
                    bw.Write(word);
                // Zero bytes that don't fill a whole word; the default of 0 adds nothing.
                bw.Write(new byte[trailingBytes]);
            }
            return path;
        }

        [Fact]
        public void DumpsEachSampleAsARow()
        {
            // The second word has channel 1 in bits 20–26 and counts 0xC000, which on the bipolar
            // ±10 V scale is (49152 − 32768) / 32768 × 10 = 5 V.
            var (code, lines) = Run(WriteFile(new uint[] { 0x4800_8000, 0x4810_C000 }));

            Assert.Equal(0, code);
            Assert.Equal(new[] { Header,
                "     1\t 0\tSB\t0\t0x8000\t0.000000",
                "     2\t 1\tSB\t0\t0xC000\t5.000000" }, lines);
        }

        /// <summary>
        /// Bit 30 prints S and bit 27 prints B (U otherwise), while bits 28–29 hold the gain code,
        /// whose full scale is 10, 5, 2.5 or 1 V. The unipolar scale divides by 65535, so 0x8000
        /// reads 32768 / 65535 × 10 = 5.000076 V.
        /// </summary>
        [Theory]
        [InlineData(0x4800_0000u, "     1\t 0\tSB\t0\t0x0000\t-10.000000")] // bipolar, offset binary
        [InlineData(0x4000_FFFFu, "     1\t 0\tSU\t0\t0xFFFF\t10.000000")]  // unipolar, 0..10 V
        [InlineData(0x5000_FFFFu, "     1\t 0\tSU\t1\t0xFFFF\t5.000000")]   // gain code 1: 5 V
        [InlineData(0x6000_FFFFu, "     1\t 0\tSU\t2\t0xFFFF\t2.500000")]   // gain code 2: 2.5 V
        [InlineData(0x7800_0000u, "     1\t 0\tSB\t3\t0x0000\t-1.000000")]  // gain code 3: 1 V
        [InlineData(0x07F0_8000u, "     1\t127\t-U\t0\t0x8000\t5.000076")] // channel 127, differential
        public void DecodesChannelFlagsGainAndVolts(uint word, string row)
        {
            Assert.Equal(new[] { Header, row }, Run(WriteFile(new[] { word })).Lines);
        }

        [Fact]
        public void SkipsInvalidWordsAndTrailingBytesButCountsTheIndex()
        {
            // 0xC800_1234 has its top two bits set and prints no row, yet it still uses index 1,
            // so the valid word after it is index 2; the 3 trailing bytes are too few for a word.
            var (code, lines) = Run(WriteFile(new uint[] { 0xC800_1234, 0x4800_8000 }, trailingBytes: 3));

            Assert.Equal(0, code);
            Assert.Equal(new[] { Header, "     2\t 0\tSB\t0\t0x8000\t0.000000" }, lines);
        }

        [Fact]
        public void StopsPrintingAt200Samples()
        {
            // 201 words give the header, rows 1 to 200 and one closing line, 202 lines in all.
            var lines = Run(WriteFile(Enumerable.Repeat(0x4800_8000u, 201).ToArray())).Lines;

            Assert.Equal(202, lines.Length);
            Assert.StartsWith("   200\t", lines[200]);
            Assert.Equal("... (more samples not shown)", lines[201]);
        }

        [Fact]
        public void WithoutAFileArgumentPrintsUsage()
        {
            var (code, lines) = Run();

            Assert.Equal(1, code);
            Assert.Equal(new[] { "Usage: AdcBinViewer <file.bin>" }, lines);
        }

        [Fact]
        public void AMissingFileIsReportedAsAnError()
        {
            var (code, lines) = Run(Path.Combine(Path.GetTempPath(), "no-such-file.bin"));

            Assert.Equal(1, code);
            Assert.StartsWith("Error: FileNotFoundException: ", Assert.Single(lines));
        }
    }
}
