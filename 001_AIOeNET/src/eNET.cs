/*
 * Declares the P/Invoke bindings from managed code to the native AIOeNET.DLL, all using the cdecl
 * calling convention, together with the range and calibration-mode codes those functions take. A
 * session starts with Connect. Its UIntPtr result is the uClientRef handle that every import other
 * than the scan and connect functions takes, and Disconnect ends the session with it. Most imports
 * return a UInt32 status. Several C# names bind to one export through EntryPoint, and the
 * overloads of DAC_Output, ADC_ImmediateGetData and ADC_AcquireGetData each pick their export from
 * the argument types. The imports are internal, so only code in the same assembly can call them.
 */
using System;
using System.Runtime.InteropServices;

namespace AIOeNET
{
    /// <summary>
    /// Static-only holder: it has no instance state, and every member is a constant, a nested enum
    /// or an extern import.
    /// </summary>
    public class eNET
    {
        /// <summary>
        /// Zero status value, named after the Win32 ERROR_SUCCESS convention, for comparing the
        /// UInt32 results of the imports.
        /// </summary>
        public const uint ERROR_SUCCESS = 0;
        /// <summary>
        /// All 32 bits set, the same numeric value as Range.NoChange.
        /// </summary>
        public const uint ciAll = 0xFFFFFFFF;

        /// <summary>
        /// Crosses the native boundary as a plain 32-bit uint. An out Range can therefore hold any
        /// value the DLL writes, including one with no named member.
        /// </summary>
        public enum Range : uint
        {
            /// <summary>
            /// Code0 to Code7 are small indices. They stay in the lowest byte and never collide
            /// with the packed four-character codes below.
            /// </summary>
            Code0 = 0,
            Code1 = 1,
            Code2 = 2,
            Code3 = 3,
            Code4 = 4,
            Code5 = 5,
            Code6 = 6,
            Code7 = 7,

            /// <summary>
            /// uint.MaxValue, so it cannot equal a Code index or any of the packed codes listed
            /// here.
            /// </summary>
            NoChange = uint.MaxValue,
            /// <summary>
            /// Each packed code puts its first character in the lowest byte and each later byte 8
            /// bits higher. For example, 'U'(0x55) + '0'(0x30)&lt;&lt;8 + '1'(0x31)&lt;&lt;16 +
            /// '0'(0x30)&lt;&lt;24 gives 0x30313055.
            /// </summary>
            Unipolar10 = (uint)'U' + ((uint)'0' << 8) + ((uint)'1' << 16) + ((uint)'0' << 24),
            Unipolar5 = (uint)'U' + ((uint)'0' << 8) + ((uint)'0' << 16) + ((uint)'5' << 24),
            Unipolar2 = (uint)'U' + ((uint)'0' << 8) + ((uint)'0' << 16) + ((uint)'2' << 24),
            Unipolar1 = (uint)'U' + ((uint)'0' << 8) + ((uint)'0' << 16) + ((uint)'1' << 24),
            /// <summary>
            /// Every Bipolar code shares 'B' in byte 0 and 0xE1 in byte 1, so only the upper two
            /// bytes tell them apart.
            /// </summary>
            Bipolar24 = (uint)'B' + (0xE1u << 8) + ((uint)'2' << 16) + ((uint)'4' << 24),
            Bipolar20 = (uint)'B' + (0xE1u << 8) + ((uint)'2' << 16) + ((uint)'0' << 24),
            Bipolar12 = (uint)'B' + (0xE1u << 8) + ((uint)'1' << 16) + ((uint)'2' << 24),
            Bipolar10 = (uint)'B' + (0xE1u << 8) + ((uint)'1' << 16) + ((uint)'0' << 24),
            Bipolar5 = (uint)'B' + (0xE1u << 8) + ((uint)'0' << 16) + ((uint)'5' << 24),
            /// <summary>
            /// Here and in Bipolar1_25 the top byte is a raw value rather than a digit character,
            /// so this code can't be rebuilt from a digit string.
            /// </summary>
            Bipolar2_5 = (uint)'B' + (0xE1u << 8) + ((uint)'2' << 16) + (0xBDu << 24),
            Bipolar2 = (uint)'B' + (0xE1u << 8) + ((uint)'0' << 16) + ((uint)'2' << 24),
            Bipolar1_25 = (uint)'B' + (0xE1u << 8) + ((uint)'1' << 16) + (0xBCu << 24),
            Bipolar1 = (uint)'B' + (0xE1u << 8) + ((uint)'0' << 16) + ((uint)'1' << 24),
            Bipolar_625 = (uint)'B' + (0xE1u << 8) + ((uint)'5' << 16) + ((uint)'8' << 24),
            Bipolar_3125 = (uint)'B' + (0xE1u << 8) + ((uint)'1' << 16) + ((uint)'3' << 24),
            Current420 = (uint)'I' + ((uint)'4' << 8) + ((uint)'2' << 16) + ((uint)'0' << 24),
        };

        /// <summary>
        /// Passed by value as a uint to ADC_SetCalMode. Only these five values are named.
        /// </summary>
        public enum TCalMode : uint
        {
            cmRealData = 0,
            cmUnipolarGround = 1,
            cmUnipolarReference = 3,
            cmBipolarGround = 5,
            cmBipolarReference = 7,
        };

        #region Device discovery, connection, server errors
        /// <summary>
        /// EntryPoint binds this name to the ScanForDevicesW export, so it and ScanForDevicesW
        /// below call the same native function. CharSet.Unicode marshals the char array as UTF-16.
        /// </summary>
        [DllImport("AIOeNET.DLL", EntryPoint = "ScanForDevicesW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        internal extern static UInt32 ScanForDevices(UInt32 NameListChAvailable, [Out] char[] pNameList, out UInt32 NameListCh);
        /// <summary>
        /// CharSet.Ansi marshals the same char array as 8-bit characters, so the filled buffer
        /// differs from the W form's in width.
        /// </summary>
        [DllImport("AIOeNET.DLL", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal extern static UInt32 ScanForDevicesA(UInt32 NameListChAvailable, [Out] char[] pNameList, out UInt32 NameListCh);
        /// <summary>
        /// [Out] on a char array copies what the native side writes back into the managed array
        /// after the call. The caller must allocate it first.
        /// </summary>
        [DllImport("AIOeNET.DLL", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        internal extern static UInt32 ScanForDevicesW(UInt32 NameListChAvailable, [Out] char[] pNameList, out UInt32 NameListCh);

        /// <summary>
        /// SetLastError = true keeps the native last-error code, so Marshal.GetLastWin32Error can
        /// read it right after a failed Connect. Like ScanForDevices, this aliases the W export.
        /// </summary>
        [DllImport("AIOeNET.DLL", EntryPoint = "ConnectW", SetLastError = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UIntPtr Connect(char[] Host, Int32 Index);
        [DllImport("AIOeNET.DLL", SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UIntPtr ConnectA(char[] Host, Int32 Index);
        [DllImport("AIOeNET.DLL", SetLastError = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UIntPtr ConnectW(char[] Host, Int32 Index);

        /// <summary>
        /// Ends the session the handle refers to. Keep no uClientRef for later calls once this has
        /// been called on it.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 Disconnect(UIntPtr uClientRef);

        /// <summary>
        /// Bound to the ChangeDeviceHostnameW export, so this and ChangeDeviceHostnameW are two
        /// names for one call.
        /// </summary>
        [DllImport("AIOeNET.DLL", EntryPoint = "ChangeDeviceHostnameW", SetLastError = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ChangeDeviceHostname(UIntPtr uClientRef, [Out] char[] NewHostname);
        /// <summary>
        /// The A form marks its buffer [In], so the string is marshalled to native code and nothing
        /// is copied back.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ChangeDeviceHostnameA(UIntPtr uClientRef, [In] char[] NewHostname);
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ChangeDeviceHostnameW(UIntPtr uClientRef, [Out] char[] NewHostname);

        /// <summary>
        /// Fills pFeatures with raw bytes. CharSet doesn't apply to a byte array, so the caller
        /// must decode the bytes.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 GetDeviceFeatures(UIntPtr uClientRef, UInt32 FeatureBytes, [Out] byte[] pFeatures);

        /// <summary>
        /// The out parameters come back as separate values, and the message text fills pText as
        /// UTF-16 characters.
        /// </summary>
        [DllImport("AIOeNET.DLL", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 GetLastServerErrorW(UIntPtr uClientRef, out byte MID, out UInt16 DID, out UInt32 Stage, out UInt32 ErrorCode, out UInt32 Info, UInt32 TextChAvailable, [Out] char[] pText, out UInt32 TextCh);
        /// <summary>
        /// Unlike the W form, the text arrives in a byte array, so no character conversion happens
        /// during marshalling.
        /// </summary>
        [DllImport("AIOeNET.DLL", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 GetLastServerErrorA(UIntPtr uClientRef, out byte MID, out UInt16 DID, out UInt32 Stage, out UInt32 ErrorCode, out UInt32 Info, UInt32 TextChAvailable, [Out] byte[] pText, out UInt32 TextCh);
        #endregion

        #region General info and functions
        /// <summary>
        /// The model text arrives as raw bytes in pModel, with ModelSize as an out count. The
        /// caller turns the bytes into a string.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 BRD_GetModel(UIntPtr uClientRef, UInt32 BufSize, [Out] byte[] pModel, out UInt32 ModelSize);

        /// <summary>
        /// The count comes back in a single byte, so it can express 0 to 255.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 BRD_GetNumberOfAdcChannels(UIntPtr uClientRef, out Byte Count);

        [DllImport("AIOeNET.DLL", SetLastError = false, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 BRD_GetNumberOfSubmuxes(UIntPtr uClientRef, out Byte Count);

        /// <summary>
        /// Scale and offset move as whole UInt32 values per Index byte. Any fixed-point meaning is
        /// left to the caller.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 BRD_GetSubmuxScale(UIntPtr uClientRef, Byte Index, out UInt32 Scale);

        [DllImport("AIOeNET.DLL", SetLastError = false, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 BRD_SetSubmuxScale(UIntPtr uClientRef, Byte Index, UInt32 Scale);

        [DllImport("AIOeNET.DLL", SetLastError = false, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 BRD_GetSubmuxOffset(UIntPtr uClientRef, Byte Index, out UInt32 Offset);

        [DllImport("AIOeNET.DLL", SetLastError = false, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 BRD_SetSubmuxOffset(UIntPtr uClientRef, Byte Index, UInt32 Offset);

        /// <summary>
        /// Takes the timeout as a signed Int32, unlike most of the unsigned parameters here.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 SetTimeout(UIntPtr uClientRef, Int32 TimeoutMS);
        #endregion

        #region DIO
        /// <summary>
        /// pDataBytes is passed by reference, so the DLL can both read it and write it back. [In,
        /// Out] copies both arrays to native code and back afterwards.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 DIO_Configure(UIntPtr uClientRef, ref UInt32 pDataBytes, [In, Out] byte[] pData, [In, Out] byte[] pDirection);

        /// <summary>
        /// Like DIO_ReadAll, the direction bytes are copied back into pData, and pDataBytes may be
        /// rewritten.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 DIO_ReadDirection(UIntPtr uClientRef, ref UInt32 pDataBytes, [Out] byte[] pData);

        /// <summary>
        /// [In] only: pData is sent to native code and is not copied back, though pDataBytes is
        /// still by reference.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 DIO_WriteAll(UIntPtr uClientRef, ref UInt32 pDataBytes, [In] byte[] pData);

        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 DIO_ReadAll(UIntPtr uClientRef, ref UInt32 pDataBytes, [Out] byte[] pData);
        #endregion

        #region DAC
        #region eDAC
        /// <summary>
        /// Returns the range code and both voltage limits for one DAC in a single call, through out
        /// parameters.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 DAC_GetRange(UIntPtr uClientRef, UInt32 iDAC, out Range RangeCode, out double MinV, out double MaxV);

        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 DAC_Enable(UIntPtr uClientRef); // EnableDac

        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 DAC_Disable(UIntPtr uClientRef); // DisableDac

        /// <summary>
        /// Overload resolution picks the export. A double argument reaches DAC_OutputV and a UInt16
        /// reaches DAC_OutputCounts. An in-range int constant such as DAC_Output(h, 0, 100)
        /// converts to UInt16, which C# ranks better than double, so it goes to the counts export.
        /// Write 100.0 to send volts, since a non-constant int variable converts only to double.
        /// </summary>
        [DllImport("AIOeNET.DLL", EntryPoint = "DAC_OutputV", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 DAC_Output(UIntPtr uClientRef, UInt32 Ch, double Volts); // DacOutputV

        [DllImport("AIOeNET.DLL", EntryPoint = "DAC_OutputCounts", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 DAC_Output(UIntPtr uClientRef, UInt32 Ch, UInt16 Counts); // DacOutputCounts

        /// <summary>
        /// The array overloads pass a Channels count separately from the array itself. [In] means
        /// the values are sent and never copied back.
        /// </summary>
        [DllImport("AIOeNET.DLL", EntryPoint = "DAC_OutputNV", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 DAC_Output(UIntPtr uClientRef, UInt32 Channels, [In] double[] Volts); // DacOutputNV

        [DllImport("AIOeNET.DLL", EntryPoint = "DAC_OutputNCounts", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 DAC_Output(UIntPtr uClientRef, UInt32 Channels, [In] UInt16[] Counts); // DacOutputNCounts

        /// <summary>
        /// Named alias of the same DAC_OutputV export as the double overload of DAC_Output above.
        /// Either name makes the identical native call.
        /// </summary>
        [DllImport("AIOeNET.DLL", EntryPoint = "DAC_OutputV", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 DAC_OutputV(UIntPtr uClientRef, UInt32 Ch, double Volts);

        [DllImport("AIOeNET.DLL", EntryPoint = "DAC_OutputCounts", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 DAC_OutputCounts(UIntPtr uClientRef, UInt32 Ch, UInt16 Counts);

        /// <summary>
        /// Only this name and DAC_OutputNFrac reach the Frac exports. A Frac double passed to
        /// DAC_Output would go to the volts export instead.
        /// </summary>
        [DllImport("AIOeNET.DLL", EntryPoint = "DAC_OutputFrac", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 DAC_OutputFrac(UIntPtr uClientRef, UInt32 Ch, double Frac);

        [DllImport("AIOeNET.DLL", EntryPoint = "DAC_OutputNV", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 DAC_OutputNV(UIntPtr uClientRef, UInt32 Channels, [In] double[] Volts);

        [DllImport("AIOeNET.DLL", EntryPoint = "DAC_OutputNCounts", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 DAC_OutputNCounts(UIntPtr uClientRef, UInt32 Channels, [In] UInt16[] Counts);

        [DllImport("AIOeNET.DLL", EntryPoint = "DAC_OutputNFrac", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 DAC_OutputNFrac(UIntPtr uClientRef, UInt32 Channels, [In] double[] Frac);
        #endregion
        #endregion

        #region ADC
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_Reset(UIntPtr uClientRef);

        /// <summary>
        /// Accepts either a Code index or a packed Range value, since both travel as the same
        /// 32-bit uint.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_SetRange(UIntPtr uClientRef, UInt32 Ch, Range RangeCode);

        /// <summary>
        /// The flag travels as a Byte rather than a bool, so the caller picks the numeric value
        /// sent.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_SetDifferential(UIntPtr uClientRef, UInt32 Ch, Byte bDifferential);

        /// <summary>
        /// Both channel bounds are passed as UInt32 values in a single call.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_SetChScan(UIntPtr uClientRef, UInt32 FirstCh, UInt32 LastCh);

        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_SetOversample(UIntPtr uClientRef, UInt32 Oversample);

        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_SetRate(UIntPtr uClientRef, double Rate);

        /// <summary>
        /// ref rather than out, so the caller must initialise Rate before the call, and the DLL
        /// writes the result back into it.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_GetRate(UIntPtr uClientRef, ref double Rate);


        /// <summary>
        /// The four ADC_ImmediateGetData overloads split by signature. Three arrays select the
        /// scan-in-volts export, and a lone UInt32 array selects the raw scan. Adding a leading
        /// channel number selects the single-sample forms.
        /// </summary>
        [DllImport("AIOeNET.DLL", EntryPoint = "ADC_ImmediateGetScanV", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_ImmediateGetData(UIntPtr uClientRef, [Out] double[] pData, [Out] UInt16[] pStatus, [Out] UInt16[] pTimestamp);

        [DllImport("AIOeNET.DLL", EntryPoint = "ADC_ImmediateGetScanRaw", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_ImmediateGetData(UIntPtr uClientRef, [Out] UInt32[] pDataRaw);

        /// <summary>
        /// The voltage for one channel still arrives in an array, while status and timestamp come
        /// back as single out values.
        /// </summary>
        [DllImport("AIOeNET.DLL", EntryPoint = "ADC_ImmediateGetSampleV", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_ImmediateGetData(UIntPtr uClientRef, UInt32 Ch, [Out] double[] pData, out UInt16 pStatus, out UInt16 pTimestamp);

        [DllImport("AIOeNET.DLL", EntryPoint = "ADC_ImmediateGetSampleRaw", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_ImmediateGetData(UIntPtr uClientRef, UInt32 Ch, [Out] UInt32[] pDataRaw);


        // Short names using overloaded DLL entry points
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_ImmediateGetScanV(UIntPtr uClientRef, [Out] double[] pData, [Out] UInt16[] pStatus, [Out] UInt16[] pTimestamp);

        /// <summary>
        /// Calls the same export as the one-array ADC_ImmediateGetData overload, but by its
        /// exported name without an EntryPoint.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_ImmediateGetScanRaw(UIntPtr uClientRef, [Out] UInt32[] pDataRaw);

        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_ImmediateGetSampleV(UIntPtr uClientRef, UInt32 Ch, [Out] double[] pData, out UInt16 pStatus, out UInt16 pTimestamp);

        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_ImmediateGetSampleRaw(UIntPtr uClientRef, UInt32 Ch, [Out] UInt32[] pDataRaw);


        /// <summary>
        /// The C# compiler inserts the default at the call site, so ADC_SetCalMode(h) sends
        /// cmRealData.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_SetCalMode(UIntPtr uClientRef, TCalMode CalMode = TCalMode.cmRealData);

        /// <summary>
        /// With both defaults, ADC_SetRangeCal(h, code) sends a scale of 1 and an offset of 0 for
        /// that range.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_SetRangeCal(UIntPtr uClientRef, Range RangeCode, double ScaleFactor = 1, double OffsetCounts = 0);

        /// <summary>
        /// The 0x15 default is supplied by the compiler at each call that omits TriggerMode.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_AcquireBegin(UIntPtr uClientRef, Byte TriggerMode = 0x15);

        [DllImport("AIOeNET.DLL", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_AcquireEnd(UIntPtr uClientRef);

        /// <summary>
        /// The sample count is passed by reference, so the DLL can replace it when it returns. The
        /// raw and volts overloads split on the same types as the immediate overloads.
        /// </summary>
        [DllImport("AIOeNET.DLL", EntryPoint = "ADC_AcquireGetDataRaw", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_AcquireGetData(UIntPtr uClientRef, ref UInt32 pDataSamples, [Out] UInt32[] pDataRaw);

        [DllImport("AIOeNET.DLL", EntryPoint = "ADC_AcquireGetDataV", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_AcquireGetData(UIntPtr uClientRef, ref UInt32 pDataSamples, [Out] double[] pData, [Out] UInt16[] pStatus, [Out] UInt16[] pTimestamp);

        [DllImport("AIOeNET.DLL", EntryPoint = "ADC_AcquireGetDataRaw", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_AcquireGetDataRaw(UIntPtr uClientRef, ref UInt32 pDataSamples, [Out] UInt32[] pDataRaw);

        [DllImport("AIOeNET.DLL", EntryPoint = "ADC_AcquireGetDataV", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt32 ADC_AcquireGetDataV(UIntPtr uClientRef, ref UInt32 pDataSamples, [Out] double[] pData, [Out] UInt16[] pStatus, [Out] UInt16[] pTimestamp);

        /// <summary>
        /// Returns a bare native pointer rather than filling a managed array. Reading the data
        /// needs Marshal methods, and the buffer stays under the DLL's control.
        /// </summary>
        [DllImport("AIOeNET.DLL", SetLastError = false, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ADC_AcquireGetDataPtr(UIntPtr uClientRef);
        #endregion
    };
}
