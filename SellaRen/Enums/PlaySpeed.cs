namespace SellaRen.Enums
{
    /// <summary>
    /// Defines the speed and direct to move the video. Negative direction moves the video in reverse, positive moves forward. Example: -2
    /// indicates play at 2X speed in reverse
    /// </summary>
    public enum PlaySpeed
    {
        /// <summary>
        /// Only powers of two up to 16 each way. The PLUS_ and MINUS_ resource strings list the
        /// same five steps.
        /// </summary>
        Reverse16X = -16,
        Reverse8X = -8,
        Reverse4X = -4,
        Reverse2X = -2,
        Reverse1X = -1,
        Stop = 0,
        Forward1X = 1,
        Forward2X = 2,
        Forward4X = 4,
        Forward8X = 8,
        Forward16X = 16
    }

    /// <summary>
    /// Indicates the state of a video
    /// </summary>
    public enum PlayState
    {
        /// <summary>
        /// Values run implicitly from 0, so a default PlayState is Playing.
        /// </summary>
        Playing,
        Paused,
        Stopped
    }
}
