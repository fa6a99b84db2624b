/*
 * Hover regions; CameraPtz.StartMoving sends commands only for the eight pan and tilt values, not
 * Zoom or None.
 */
namespace SellaRen.Enums
{
    public enum PtzHoverRegion
    {
        TiltUp,
        TiltDown,
        PanRight,
        PanLeft,
        PanRightTiltUp,
        PanLeftTiltUp,
        PanRightTiltDown,
        PanLeftTiltDown,
        Zoom,
        None
    }
}
