namespace SellaRen.Enums {
    /// <summary>
    /// Indicates the type of message to write to the log
    /// </summary>
    public enum LogTypes {
        /// <summary>
        /// Values run implicitly from 0, so inserting a member renumbers every later one.
        /// </summary>
        Error,
        Info,
        Debug
    }
}
