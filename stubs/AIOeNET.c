/*
 * Stand-in for the vendor's native AIOeNET.DLL and the eNET device behind it, so that the programs
 * and tests build and run on Linux. It is not the vendor's library and sends nothing over a network:
 * the devices it finds are the host names listed, one a line, in the setting AIOENET_DEVICES.
 * Build: make -C stubs (writes stubs/AIOeNET.DLL); load it with LD_LIBRARY_PATH=stubs.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define ERROR_SUCCESS             0
#define ERROR_INVALID_HANDLE      6
#define ERROR_INVALID_PARAMETER   87
#define ERROR_INSUFFICIENT_BUFFER 122

#define MAX_CLIENTS  8
#define ADC_CHANNELS 16
#define DIO_BYTES    4
#define DAC_CHANNELS 4
#define ALL_CHANNELS 0xFFFFFFFFu /* eNET.ciAll */
#define RANGE_CODES  8           /* eNET.Range.Code0 to Code7 */
#define SCAN_WAIT_US 200000      /* how long a scan waits for answers */

typedef uint16_t WCHAR;

/* The device behind a handle: handle n is devices[n - 1]. */
typedef struct
{
    int open;
    uint8_t dio[DIO_BYTES];
    double dac[DAC_CHANNELS];
    uint32_t range[ADC_CHANNELS];
    uint32_t firstCh, lastCh;
    int acquiring;
    uint32_t sample;
} Device;

static Device devices[MAX_CLIENTS];

/* Declares d, the device of an open handle, or returns ERROR_INVALID_HANDLE. */
#define OPEN_DEVICE(client) \
    Device *d = (client) >= 1 && (client) <= MAX_CLIENTS && devices[(client) - 1].open ? &devices[(client) - 1] : NULL; \
    if (d == NULL) \
        return ERROR_INVALID_HANDLE

/* The device list of AIOENET_DEVICES, read at each call; *length leaves out trailing line breaks. */
static const char *DeviceList(uint32_t *length)
{
    const char *list = getenv("AIOENET_DEVICES");
    if (list == NULL)
        list = "";
    *length = (uint32_t)strlen(list);
    while (*length > 0 && list[*length - 1] == '\n')
        (*length)--;
    return list;
}

/*
 * Writes the host names joined by '\n', NUL-terminated; NameListCh gets the characters needed.
 * Like a scan of the network, it first waits a moment for the devices to answer.
 */
uint32_t ScanForDevicesW(uint32_t NameListChAvailable, WCHAR *pNameList, uint32_t *NameListCh)
{
    uint32_t length, i;
    const char *list = DeviceList(&length);

    usleep(SCAN_WAIT_US);
    *NameListCh = length + 1;
    if (length + 1 > NameListChAvailable)
        return ERROR_INSUFFICIENT_BUFFER;
    for (i = 0; i < length; i++)
        pNameList[i] = (unsigned char)list[i];
    pNameList[length] = 0;
    return ERROR_SUCCESS;
}

/* Whether Host, NUL-terminated, is one of the lines of AIOENET_DEVICES. */
static int HostListed(const WCHAR *Host)
{
    uint32_t length, start, end, i;
    const char *list = DeviceList(&length);

    for (start = 0; start < length; start = end + 1)
    {
        for (end = start; end < length && list[end] != '\n'; end++)
            ;
        for (i = 0; start + i < end && Host[i] == (unsigned char)list[start + i]; i++)
            ;
        if (start + i == end && Host[i] == 0 && end > start)
            return 1;
    }
    return 0;
}

/* A non-zero handle for a listed host, 0 for any other or when every handle is taken. */
uintptr_t ConnectW(const WCHAR *Host, int32_t Index)
{
    uintptr_t client;

    if (Host == NULL || !HostListed(Host))
        return 0;
    for (client = 1; client <= MAX_CLIENTS; client++)
    {
        Device *d = &devices[client - 1];
        if (!d->open)
        {
            memset(d, 0, sizeof *d);
            d->open = 1;
            d->lastCh = ADC_CHANNELS - 1;
            return client;
        }
    }
    return 0;
}

uint32_t Disconnect(uintptr_t uClientRef)
{
    OPEN_DEVICE(uClientRef);
    d->open = 0;
    return ERROR_SUCCESS;
}

/* Writes the model text without a NUL; ModelSize gets its length. */
uint32_t BRD_GetModel(uintptr_t uClientRef, uint32_t BufSize, char *pModel, uint32_t *ModelSize)
{
    static const char model[] = "eNET stand-in (no device)";
    OPEN_DEVICE(uClientRef);
    *ModelSize = sizeof model - 1;
    if (BufSize < sizeof model - 1)
        return ERROR_INSUFFICIENT_BUFFER;
    memcpy(pModel, model, sizeof model - 1);
    return ERROR_SUCCESS;
}

uint32_t BRD_GetNumberOfAdcChannels(uintptr_t uClientRef, uint8_t *Count)
{
    OPEN_DEVICE(uClientRef);
    *Count = ADC_CHANNELS;
    return ERROR_SUCCESS;
}

/* Both DIO calls move the first *pDataBytes bytes, 1 to DIO_BYTES. */
uint32_t DIO_WriteAll(uintptr_t uClientRef, uint32_t *pDataBytes, const uint8_t *pData)
{
    OPEN_DEVICE(uClientRef);
    if (*pDataBytes == 0 || *pDataBytes > DIO_BYTES)
        return ERROR_INVALID_PARAMETER;
    memcpy(d->dio, pData, *pDataBytes);
    return ERROR_SUCCESS;
}

uint32_t DIO_ReadAll(uintptr_t uClientRef, uint32_t *pDataBytes, uint8_t *pData)
{
    OPEN_DEVICE(uClientRef);
    if (*pDataBytes == 0 || *pDataBytes > DIO_BYTES)
        return ERROR_INVALID_PARAMETER;
    memcpy(pData, d->dio, *pDataBytes);
    return ERROR_SUCCESS;
}

uint32_t DAC_OutputV(uintptr_t uClientRef, uint32_t Ch, double Volts)
{
    OPEN_DEVICE(uClientRef);
    if (Ch >= DAC_CHANNELS)
        return ERROR_INVALID_PARAMETER;
    d->dac[Ch] = Volts;
    return ERROR_SUCCESS;
}

uint32_t ADC_SetChScan(uintptr_t uClientRef, uint32_t FirstCh, uint32_t LastCh)
{
    OPEN_DEVICE(uClientRef);
    if (FirstCh > LastCh || LastCh >= ADC_CHANNELS)
        return ERROR_INVALID_PARAMETER;
    d->firstCh = FirstCh;
    d->lastCh = LastCh;
    return ERROR_SUCCESS;
}

/* Takes the plain codes 0 to 7 alone, for one channel or, with ALL_CHANNELS, for every one. */
uint32_t ADC_SetRange(uintptr_t uClientRef, uint32_t Ch, uint32_t RangeCode)
{
    uint32_t i;
    OPEN_DEVICE(uClientRef);
    if (RangeCode >= RANGE_CODES || (Ch >= ADC_CHANNELS && Ch != ALL_CHANNELS))
        return ERROR_INVALID_PARAMETER;
    for (i = 0; i < ADC_CHANNELS; i++)
        if (Ch == ALL_CHANNELS || Ch == i)
            d->range[i] = RangeCode;
    return ERROR_SUCCESS;
}

uint32_t ADC_AcquireBegin(uintptr_t uClientRef, uint8_t TriggerMode)
{
    OPEN_DEVICE(uClientRef);
    if (d->acquiring)
        return ERROR_INVALID_PARAMETER;
    d->acquiring = 1;
    d->sample = 0;
    return ERROR_SUCCESS;
}

/*
 * The word of channel ch at the current sample: bit 30 single-ended, bits 29..27 the channel's
 * range code, bits 26..20 the channel, bits 15..0 a ramp of counts.
 */
static uint32_t Word(const Device *d, uint32_t ch)
{
    return 0x40000000u | d->range[ch] << 27 | ch << 20 | (uint16_t)(d->sample * 0x400);
}

/*
 * One sample of channel Ch in volts at its range code (gain = code >> 1, bipolar = code & 1); its
 * status is the upper half of its word, its timestamp the sample's number.
 */
uint32_t ADC_ImmediateGetSampleV(uintptr_t uClientRef, uint32_t Ch, double *pData, uint16_t *pStatus, uint16_t *pTimestamp)
{
    static const double maxVolts[] = { 10.0, 5.0, 2.5, 1.0 };
    uint32_t word;
    double vmax;
    OPEN_DEVICE(uClientRef);
    if (Ch >= ADC_CHANNELS)
        return ERROR_INVALID_PARAMETER;
    word = Word(d, Ch);
    vmax = maxVolts[d->range[Ch] >> 1];
    *pData = d->range[Ch] & 1 ? ((double)(word & 0xFFFF) - 32768) * vmax / 32768 : (word & 0xFFFF) * vmax / 65535;
    *pStatus = (uint16_t)(word >> 16);
    *pTimestamp = (uint16_t)d->sample++;
    return ERROR_SUCCESS;
}

/* Fills *pDataSamples words, going through the scanned channels in turn. */
uint32_t ADC_AcquireGetDataRaw(uintptr_t uClientRef, uint32_t *pDataSamples, uint32_t *pDataRaw)
{
    uint32_t i, ch;
    OPEN_DEVICE(uClientRef);
    if (!d->acquiring)
        return ERROR_INVALID_PARAMETER;
    for (i = 0; i < *pDataSamples; i++, d->sample++)
    {
        ch = d->firstCh + d->sample % (d->lastCh - d->firstCh + 1);
        pDataRaw[i] = Word(d, ch);
    }
    return ERROR_SUCCESS;
}

uint32_t ADC_AcquireEnd(uintptr_t uClientRef)
{
    OPEN_DEVICE(uClientRef);
    if (!d->acquiring)
        return ERROR_INVALID_PARAMETER;
    d->acquiring = 0;
    return ERROR_SUCCESS;
}
