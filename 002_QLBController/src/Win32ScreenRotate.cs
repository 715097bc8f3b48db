/*
 * Declares the native calls and numeric codes for reading and changing display orientation and
 * desktop layout through GenericVideoRotation.dll. Each entry point is a static extern method that
 * passes device names as null-terminated UTF-16 strings and unsigned values as 32-bit integers.
 * Each returns an int that this class leaves for callers to interpret.
 */
using System.Runtime.InteropServices;

namespace QLBController
{
    public static class Win32ScreenRotate
    {
        /// <summary>
        /// These codes are static readonly rather than const, so they cannot be used as switch case
        /// labels; compare them with equality checks instead.
        /// </summary>
        public static readonly int IDSERR_NONE = 0;
        public static readonly int IDSERR_BAD_DISPLAY_MODE = 1;
        public static readonly int IDSERR_NO_ROTATION = 2;
        public static readonly int IDSERR_NEED_RESTART = 3;
        public static readonly int IDSERR_UNSUPPORTED_MODE = 4;
        public static readonly int IDSERR_FAILED = 5;
        public static readonly int IDSERR_LOW_RES = 6;

        /// <summary>
        /// Unlike every other field here this one lacks readonly, so any code can reassign it at
        /// runtime.
        /// </summary>
        public static int MAX_NO_DISPLAY_SUPPORTED = 6;


        /// <summary>
        /// Each topology value is a separate bit (1, 2, 4, 8), so a combined value can be tested
        /// with a bitwise AND.
        /// </summary>
        public static readonly int DISPLAY_TOPOLOGY_PRIMARY = 0x00000001;
        public static readonly int DISPLAY_TOPOLOGY_DUPLICATE = 0x00000002;
        public static readonly int DISPLAY_TOPOLOGY_EXTEND = 0x00000004;
        public static readonly int DISPLAY_TOPOLOGY_SECONDARY = 0x00000008;

        /// <summary>
        /// These values are sequential, not bits: EXTEND is 3, which equals SINGLE | DUPLICATE, so
        /// test them by equality rather than by masking.
        /// </summary>
        public static readonly int DESKTOP_CFG_SINGLE = 0x00000001;
        public static readonly int DESKTOP_CFG_DUPLICATE = 0x00000002;
        public static readonly int DESKTOP_CFG_EXTEND = 0x00000003;
        public static readonly int DESKTOP_CFG_INVALID = 0x000000FF; //<! Invalid cfg

        [DllImport("GenericVideoRotation.dll", CharSet = CharSet.Unicode)]
        public static extern int hpqGatherAllDisplayDevicesInfo();

        /// <summary>
        /// DspFound is passed by ref, so the caller must initialise it and the native side may
        /// overwrite it.
        /// </summary>
        [DllImport("GenericVideoRotation.dll", CharSet = CharSet.Unicode)]
        public static extern int hpqGetDisplayLocation(
            [MarshalAs(UnmanagedType.LPWStr)] string sDevName,
            ref uint DspFound
        );

        /// <summary>
        /// Because CurrentOrientation is out, the caller's prior value is never sent to the native
        /// side.
        /// </summary>
        [DllImport("GenericVideoRotation.dll", CharSet = CharSet.Unicode)]
        public static extern int hpqGetDisplayOrientation(
            [MarshalAs(UnmanagedType.LPWStr)] string sDevName,
            out uint CurrentOrientation
        );

        [DllImport("GenericVideoRotation.dll", CharSet = CharSet.Unicode)]
        public static extern int hpqSetDisplayOrientation(
            [MarshalAs(UnmanagedType.LPWStr)] string sDevName,
            [MarshalAs(UnmanagedType.U4)] uint OrientationMode
        );

        /// <summary>
        /// The bool is marshalled as a 4-byte Win32 BOOL, so true arrives as 1 and false as 0.
        /// </summary>
        [DllImport("GenericVideoRotation.dll", CharSet = CharSet.Unicode)]
        public static extern int hpqSetDisplayOrientation_1(
            [MarshalAs(UnmanagedType.LPWStr)] string sDevName,
            [MarshalAs(UnmanagedType.U4)] uint OrientationMode,
            [MarshalAs(UnmanagedType.Bool)] bool bForce
        );

        [DllImport("GenericVideoRotation.dll", CharSet = CharSet.Unicode)]
        public static extern int hpqGetPrimaryDisplayDev(ref uint DspFound);

        [DllImport("GenericVideoRotation.dll", CharSet = CharSet.Unicode)]
        public static extern int hpqSetExtendedDesktop(
            [MarshalAs(UnmanagedType.U4)] uint OrientationMode
        );

        [DllImport("GenericVideoRotation.dll", CharSet = CharSet.Unicode)]
        public static extern int hpqRotateDisplay(
            [MarshalAs(UnmanagedType.U4)] uint DisplayTopology,
            [MarshalAs(UnmanagedType.U4)] uint Orientation
        );

        [DllImport("GenericVideoRotation.dll", CharSet = CharSet.Unicode)]
        public static extern int hpqGetDesktopDisplayMode();


        [DllImport("GenericVideoRotation.dll", CharSet = CharSet.Unicode)]
        public static extern int hpqGetSecondaryDisplayDev(ref uint DspFound);
    }
}
