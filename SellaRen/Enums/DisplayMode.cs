namespace SellaRen.Enums
{
    /// <summary>
    /// Identifies the available display modes
    /// </summary>
    public enum DisplayMode
    {
        /// <summary>
        /// Values run implicitly from 0, so inserting a member renumbers every later one.
        /// </summary>
        LiveVideo,
        ReplayRecordedVideo,
        RecordedVideoClip,
        Configuration,
        RecordedVideo
    }
}
