/*
 * Scaling filter choices, each written in hex with its decimal value alongside, running
 * consecutively from 0x2601 to 0x2609.
 */
namespace DevIL
{
    public enum DevILScaleFilter
    {
        NEAREST	  = 0x2601, // 9729
        LINEAR	  = 0x2602, // 9730
        BILINEAR  = 0x2603, // 9731
        BOX		  = 0x2604, // 9732
        TRIANGLE  = 0x2605, // 9733
        BELL	  = 0x2606, // 9734
        BSPLINE	  = 0x2607, // 9735
        LANCZOS3  = 0x2608, // 9736
        MITCHELL  = 0x2609  // 9737
    }

}
