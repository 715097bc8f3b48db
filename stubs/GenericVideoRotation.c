/*
 * Stand-in for the native display helper GenericVideoRotation.dll, a device library that can't be
 * had here. Built with gcc into libGenericVideoRotation.so so that Win32ScreenRotate's DllImports
 * load it under Mono. Two displays and the desktop mode, kept in memory for the life of the process.
 */
#include <stdint.h>

enum { NONE = 0, NO_ROTATION = 2, UNSUPPORTED_MODE = 4, FAILED = 5 };
enum { TOPOLOGY_PRIMARY = 1, TOPOLOGY_DUPLICATE = 2, TOPOLOGY_EXTEND = 4, TOPOLOGY_SECONDARY = 8 };
enum { CFG_DUPLICATE = 2, CFG_EXTEND = 3 };

static struct { const char *name; unsigned location; unsigned orientation; } displays[] = {
    { "\\\\.\\DISPLAY1", TOPOLOGY_PRIMARY, 0 },
    { "\\\\.\\DISPLAY2", TOPOLOGY_SECONDARY, 0 },
};
enum { COUNT = sizeof displays / sizeof displays[0] };
static int desktopMode = CFG_DUPLICATE;

/* Index of the display whose name the UTF-16 string gives, or -1. */
static int find(const uint16_t *name)
{
    for (int d = 0; d < COUNT && name; d++) {
        int i = 0;
        while (displays[d].name[i] && name[i] == (unsigned char)displays[d].name[i]) i++;
        if (!displays[d].name[i] && !name[i]) return d;
    }
    return -1;
}

static int number(unsigned location, unsigned *found)
{
    for (int d = 0; d < COUNT; d++)
        if (displays[d].location == location) { *found = d + 1; return NONE; }
    return FAILED;
}

int hpqGatherAllDisplayDevicesInfo(void) { return NONE; }
int hpqGetPrimaryDisplayDev(unsigned *found) { return number(TOPOLOGY_PRIMARY, found); }
int hpqGetSecondaryDisplayDev(unsigned *found) { return number(TOPOLOGY_SECONDARY, found); }
int hpqGetDesktopDisplayMode(void) { return desktopMode; }

int hpqGetDisplayLocation(const uint16_t *name, unsigned *location)
{
    int d = find(name);
    if (d < 0) return FAILED;
    *location = displays[d].location;
    return NONE;
}

int hpqGetDisplayOrientation(const uint16_t *name, unsigned *orientation)
{
    int d = find(name);
    if (d < 0) return FAILED;
    *orientation = displays[d].orientation;
    return NONE;
}

int hpqSetDisplayOrientation_1(const uint16_t *name, unsigned orientation, int32_t force)
{
    int d = find(name);
    if (d < 0) return FAILED;
    if (orientation > 3) return UNSUPPORTED_MODE;
    if (displays[d].orientation == orientation && !force) return NO_ROTATION;
    displays[d].orientation = orientation;
    return NONE;
}

int hpqSetDisplayOrientation(const uint16_t *name, unsigned orientation)
{
    return hpqSetDisplayOrientation_1(name, orientation, 0);
}

int hpqRotateDisplay(unsigned topology, unsigned orientation)
{
    int rotated = 0;
    if (orientation > 3) return UNSUPPORTED_MODE;
    if (topology & (TOPOLOGY_DUPLICATE | TOPOLOGY_EXTEND)) topology |= TOPOLOGY_PRIMARY | TOPOLOGY_SECONDARY;
    for (int d = 0; d < COUNT; d++)
        if (topology & displays[d].location) { displays[d].orientation = orientation; rotated = 1; }
    return rotated ? NONE : FAILED;
}

int hpqSetExtendedDesktop(unsigned orientation)
{
    if (orientation > 3) return UNSUPPORTED_MODE;
    desktopMode = CFG_EXTEND;
    return hpqRotateDisplay(TOPOLOGY_EXTEND, orientation);
}
