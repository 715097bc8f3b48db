/*
 * Checks the screen-rotation calls on a machine expected to have two displays, with device 1 as
 * primary and device 2 as secondary. The first test reads the topology and the desktop mode. The
 * second sets orientations and shows three things: repeating a set fails unless it is forced,
 * rotating by topology changes only the targeted display, and switching to an extended desktop
 * applies one orientation to both displays.
 */
using Xunit;
using R = QLBController.Win32ScreenRotate;

namespace Tests
{
    public class Win32ScreenRotateTests
    {
        private const string Display1 = @"\\.\DISPLAY1";
        private const string Display2 = @"\\.\DISPLAY2";

        private static uint Orientation(string device)
        {
            uint orientation;
            // Any status other than IDSERR_NONE fails the calling test before the orientation
            // value is used.
            Assert.Equal(R.IDSERR_NONE, R.hpqGetDisplayOrientation(device, out orientation));
            return orientation;
        }

        [Fact]
        public void QueryGivesTheDisplaysTheirLocationAndTheDesktopMode()
        {
            uint primary = 0, secondary = 0, location = 0;
            Assert.Equal(R.IDSERR_NONE, R.hpqGatherAllDisplayDevicesInfo());
            Assert.Equal(R.IDSERR_NONE, R.hpqGetPrimaryDisplayDev(ref primary));
            Assert.Equal(R.IDSERR_NONE, R.hpqGetSecondaryDisplayDev(ref secondary));
            Assert.Equal(1u, primary);
            Assert.Equal(2u, secondary);
            Assert.Equal(R.IDSERR_NONE, R.hpqGetDisplayLocation(Display2, ref location));
            Assert.Equal((uint)R.DISPLAY_TOPOLOGY_SECONDARY, location);
            Assert.Contains(R.hpqGetDesktopDisplayMode(), new[] { R.DESKTOP_CFG_DUPLICATE, R.DESKTOP_CFG_EXTEND });
        }

        [Fact]
        public void RotationSetsForcesAndRotatesByTopology()
        {
            // Orientations wrap within 0 to 3, so a current value of 3 gives 0. The new value
            // always differs from the current one, so the set call really rotates the display.
            uint next = (Orientation(Display1) + 1) % 4;
            Assert.Equal(R.IDSERR_NONE, R.hpqSetDisplayOrientation(Display1, next));
            Assert.Equal(next, Orientation(Display1));
            // Setting the orientation that is already in place returns IDSERR_NO_ROTATION when the
            // third argument is false, and succeeds when it is true.
            Assert.Equal(R.IDSERR_NO_ROTATION, R.hpqSetDisplayOrientation_1(Display1, next, false));
            Assert.Equal(R.IDSERR_NONE, R.hpqSetDisplayOrientation_1(Display1, next, true));

            uint other = (next + 1) % 4;
            Assert.Equal(R.IDSERR_NONE, R.hpqRotateDisplay((uint)R.DISPLAY_TOPOLOGY_SECONDARY, other));
            Assert.Equal(other, Orientation(Display2));
            Assert.Equal(next, Orientation(Display1));

            Assert.Equal(R.IDSERR_NONE, R.hpqSetExtendedDesktop(3));
            Assert.Equal(R.DESKTOP_CFG_EXTEND, R.hpqGetDesktopDisplayMode());
            Assert.Equal(3u, Orientation(Display1));
            Assert.Equal(3u, Orientation(Display2));
        }
    }
}
