/*
 * DXT compression variants, whose values step by two from 0x706 to 0x70A.
 */
namespace DevIL
{
    public enum DxtFormat
    {
        DXT1 = 0x706, //1798
        DXT3 = 0x708, //1800
        DXT5 = 0x70A, //1802
    }
}
