/*
 * Checks the eNET declarations against the device list held in the AIOENET_DEVICES environment
 * variable. Each test connects to a listed host, drives one area of the API and disconnects.
 * Rejected calls are expected to return set statuses: 87 for bad arguments or a wrong call order,
 * and 122 for a buffer that is too short.
 */
using System;
using System.Linq;
using System.Text;
using AIOeNET;
using Xunit;

namespace Device.Tests
{
    public class eNETTests
    {
        // Connects through eNET's declarations, as the example does, with dev-a and dev-b listed.
        private static UIntPtr Connect(string host)
        {
            // This is set before each connect because the environment is process-wide and other
            // tests change it.
            Environment.SetEnvironmentVariable("AIOENET_DEVICES", "dev-a\ndev-b");
            // A host that isn't in the list gets a zero handle.
            return eNET.Connect((host + "\0").ToCharArray(), 0);
        }

        [Fact]
        public void FindsAndConnectsListedHostsOnly()
        {
            UIntPtr client = Connect("dev-b");
            char[] names = new char[64];

            Assert.Equal(eNET.ERROR_SUCCESS, eNET.ScanForDevices((uint)names.Length, names, out _));
            Assert.Equal("dev-a\ndev-b", new string(names, 0, Array.IndexOf(names, '\0')));
            Assert.NotEqual(UIntPtr.Zero, client);
            Assert.Equal(UIntPtr.Zero, Connect("dev-c"));
            Assert.Equal(eNET.ERROR_SUCCESS, eNET.Disconnect(client));
            // Once it has been disconnected, the handle is dead, so a second Disconnect and any
            // board call both fail.
            Assert.NotEqual(eNET.ERROR_SUCCESS, eNET.Disconnect(client));
            Assert.NotEqual(eNET.ERROR_SUCCESS, eNET.BRD_GetNumberOfAdcChannels(client, out byte count));
        }

        [Fact]
        public void ReadsBoardInfoWritesDioAndDac()
        {
            UIntPtr client = Connect("dev-a");
            byte[] model = new byte[64];
            byte[] dio = { 0x01, 0x23, 0x45, 0x67 };
            byte[] readBack = new byte[4];
            uint dioBytes = 4;
            uint tooMany = 5;

            Assert.Equal(eNET.ERROR_SUCCESS, eNET.BRD_GetModel(client, (uint)model.Length, model, out uint modelSize));
            Assert.Contains("stand-in", Encoding.ASCII.GetString(model, 0, (int)modelSize));
            // With room for only 4 bytes the model isn't returned.
            Assert.Equal(122u, eNET.BRD_GetModel(client, 4, model, out modelSize));
            Assert.Equal(eNET.ERROR_SUCCESS, eNET.BRD_GetNumberOfAdcChannels(client, out byte adcChannels));
            Assert.Equal(16, adcChannels);

            Assert.Equal(eNET.ERROR_SUCCESS, eNET.DIO_WriteAll(client, ref dioBytes, dio));
            Assert.Equal(eNET.ERROR_SUCCESS, eNET.DIO_ReadAll(client, ref dioBytes, readBack));
            Assert.Equal(dio, readBack);
            // DIO spans 4 bytes: 4 bytes round-trip unchanged, while 5 are rejected.
            Assert.Equal(87u, eNET.DIO_WriteAll(client, ref tooMany, new byte[5]));

            Assert.Equal(eNET.ERROR_SUCCESS, eNET.DAC_OutputV(client, 0, 2.5));
            Assert.Equal(87u, eNET.DAC_OutputV(client, 99, 2.5));
            eNET.Disconnect(client);
        }

        [Fact]
        public void AcquiresTheScannedChannelsInTurnWithTheirRange()
        {
            UIntPtr client = Connect("dev-a");
            uint[] words = new uint[6];
            uint count = (uint)words.Length;

            // A scan whose start exceeds its end is rejected, but 2 to 4 is accepted.
            Assert.Equal(87u, eNET.ADC_SetChScan(client, 4, 2));
            Assert.Equal(87u, eNET.ADC_SetRange(client, 0, eNET.Range.Bipolar10));
            Assert.Equal(eNET.ERROR_SUCCESS, eNET.ADC_SetChScan(client, 2, 4));
            Assert.Equal(eNET.ERROR_SUCCESS, eNET.ADC_SetRange(client, eNET.ciAll, eNET.Range.Code1));
            // The call for channel 3 comes after ciAll, so channel 3 keeps code 6 while channels 2
            // and 4 keep code 1.
            Assert.Equal(eNET.ERROR_SUCCESS, eNET.ADC_SetRange(client, 3, eNET.Range.Code6));
            // Reading before AcquireBegin is rejected, and so is ending an acquisition twice.
            Assert.Equal(87u, eNET.ADC_AcquireGetDataRaw(client, ref count, words));
            Assert.Equal(eNET.ERROR_SUCCESS, eNET.ADC_AcquireBegin(client));
            Assert.Equal(eNET.ERROR_SUCCESS, eNET.ADC_AcquireGetDataRaw(client, ref count, words));
            Assert.Equal(eNET.ERROR_SUCCESS, eNET.ADC_AcquireEnd(client));
            Assert.Equal(87u, eNET.ADC_AcquireEnd(client));

            Assert.Equal(6u, count);
            // The six words walk the scan 2, 3, 4 twice; bits 20–26 hold the channel, bits 27–29
            // the range code, and the top two bits are 01.
            Assert.Equal(new uint[] { 2, 3, 4, 2, 3, 4 }, words.Select(w => (w >> 20) & 0x7F));
            Assert.Equal(new uint[] { 1, 6, 1, 1, 6, 1 }, words.Select(w => (w >> 27) & 7));
            Assert.All(words, w => Assert.Equal(0x4000_0000u, w & 0xC000_0000u));
            eNET.Disconnect(client);
        }

        [Fact]
        public void ReadsOneSampleInVoltsWithItsStatusAndTimestamp()
        {
            UIntPtr client = Connect("dev-a");
            double[] volts = new double[1];

            Assert.Equal(eNET.ERROR_SUCCESS, eNET.ADC_SetRange(client, 5, eNET.Range.Code1));
            Assert.Equal(eNET.ERROR_SUCCESS, eNET.ADC_ImmediateGetData(client, 5, volts, out ushort status, out ushort timestamp));
            Assert.Equal(eNET.ERROR_SUCCESS, eNET.ADC_ImmediateGetSampleV(client, 5, volts, out status, out timestamp));

            Assert.Equal(-9.6875, volts[0]);
            // The status matches a raw word's upper 16 bits: 0x4850 has bit 14 set, range code 1
            // in bits 11–13 and channel 5 in bits 4–10.
            Assert.Equal(0x4850, status);  // single-ended, range code 1, channel 5
            Assert.Equal(1, timestamp);
            eNET.Disconnect(client);
        }
    }
}
