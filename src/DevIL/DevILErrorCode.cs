namespace DevIL
{
    /// <summary>
    /// Values are passed to and from the native library, so they must not be renumbered.
    /// </summary>
    public enum DevILErrorCode
    {
        OK                      = 0,

        /// <summary>
        /// Sits below the native range starting at 0x501.
        /// </summary>
        ILU_DLL_NOT_FOUND	    = 1,

        INVALID_ENUM		    = 1281, // 0x501
        OUT_OF_MEMORY		    = 1282, // 0x502
        FORMAT_NOT_SUPPORTED	= 1283, // 0x503
        INTERNAL_ERROR			= 1284, // 0x504
        INVALID_VALUE			= 1285, // 0x505
        ILLEGAL_OPERATION		= 1286, // 0x506
        ILLEGAL_FILE_VALUE		= 1287, // 0x507
        INVALID_FILE_HEADER		= 1288, // 0x508
        INVALID_PARAM           = 1289, // 0x509
        COULD_NOT_OPEN_FILE		= 1290, // 0x50A
        INVALID_EXTENSION		= 1291, // 0x50B
        FILE_ALREADY_EXISTS		= 1292, // 0x50C
        OUT_FORMAT_SAME			= 1293, // 0x50D
        STACK_OVERFLOW          = 1294, // 0x50E
        STACK_UNDERFLOW         = 1295, // 0x50F
        INVALID_CONVERSION		= 1296, // 0x510
        BAD_DIMENSIONS			= 1297, // 0x511
        FILE_READ_ERROR         = 1298, // 0x512
        FILE_WRITE_ERROR        = 1298,

        /// <summary>
        /// Errors reported by the format-specific codec libraries use a separate block starting at
        /// 0x5E1.
        /// </summary>
        LIB_GIF_ERROR			= 1505, // 0x5E1
        LIB_JPEG_ERROR			= 1506, // 0x5E2
        LIB_PNG_ERROR			= 1507, // 0x5E3
        LIB_TIFF_ERROR			= 1508, // 0x5E4
        LIB_MNG_ERROR			= 1509, // 0x5E5

        UNKNOWN_ERROR			= 1535  // 0x5FF
    }
}
