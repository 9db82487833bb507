/*
 * Stand-in for the vendor's native AIOeNET.DLL and the eNET device behind it, so that the programs
 * and tests build and run on Linux. It is not the vendor's library and sends nothing over a network:
 * the devices it finds are the host names listed, one a line, in the setting AIOENET_DEVICES.
 * Build: make -C stubs (writes stubs/AIOeNET.DLL); load it with LD_LIBRARY_PATH=stubs.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define ERROR_SUCCESS             0
#define ERROR_INSUFFICIENT_BUFFER 122

typedef uint16_t WCHAR;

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

/* Writes the host names joined by '\n', NUL-terminated; NameListCh gets the characters needed. */
uint32_t ScanForDevicesW(uint32_t NameListChAvailable, WCHAR *pNameList, uint32_t *NameListCh)
{
    uint32_t length, i;
    const char *list = DeviceList(&length);

    *NameListCh = length + 1;
    if (length + 1 > NameListChAvailable)
        return ERROR_INSUFFICIENT_BUFFER;
    for (i = 0; i < length; i++)
        pNameList[i] = (unsigned char)list[i];
    pNameList[length] = 0;
    return ERROR_SUCCESS;
}
