namespace ViewSettings
{
    /// <summary>
    /// Tells which kind of Windows CE platform the program runs on.
    /// </summary>
    internal class PlatformDetection
    {
        /// <summary>
        /// True when the platform type reported by the system is a Pocket PC.
        /// </summary>
        static public bool IsPocketPC()
        {
            return PInvoke.GetPlatformType() == "PocketPC";
        }
    }
}
