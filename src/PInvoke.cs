namespace ViewSettings
{
    using System;
    using System.Text;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Various flags that can be passed to SystemParametersInfo.
    /// </summary>
    internal enum SystemParametersInfoActions
    {
        SPI_GETPLATFORMTYPE = 0x0101,
    };

    /// <summary>
    /// Helper class to wrap calls to pinvoke methods as cleanly as possible. This is designed
    /// to work on both the full and compact frameworks, so pay great attention to the flags 
    /// passed to any methods.
    /// </summary>
    /// <remarks>
    /// API calls that do not have to deal with the horrors of marshalling are probably able to 
    /// be used without any modification. Also remember that system function parameters should be 
    /// passed as values, not pointers.
    /// </remarks>
    internal class PInvoke
    {
        /// <summary>
        /// The wide-character entry point is bound explicitly so strings marshal as Unicode.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "SystemParametersInfoW", CharSet = CharSet.Unicode)]
        static extern int SystemParametersInfo4Strings(uint uiAction, uint uiParam, StringBuilder pvParam, uint fWinIni);

        /// <summary>
        /// Gets the platform type.
        /// </summary>
        /// <returns></returns>
        static public string GetPlatformType()
        {
            // The capacity of 50 characters is the buffer size handed to the native call below.
            StringBuilder winType = new StringBuilder(50);

            //You always need to use the unicode version of SystemParametersInfo
            if (SystemParametersInfo4Strings(
                   (uint)SystemParametersInfoActions.SPI_GETPLATFORMTYPE
                  ,(uint)winType.Capacity //if pvParam points to a string, size of string in bytes (wchar*2)
                  ,winType
                  ,0) == 0)
            {
                // A zero return means the call failed; the buffer contents are not used then.
                throw new Exception("Error getting platform type.");
            }

            // Copies the text out as a string so callers never hold the marshalled buffer.
            return winType.ToString(); //We cannot return the stringbuilder as builders use character pointers (unsafe).
        }
    }
}
