/*
 * Scaling modes numbered from 0, so an unset field of this type defaults to DO_NOT_SCALE.
 */
namespace DevIL
{
    public enum DevILScaleKind
    {
        DO_NOT_SCALE = 0,
        WIDTH_AND_HEIGHT = 1,
        WIDTH_ONLY = 2,
        HEIGHT_ONLY = 3,
        KEEPRATIO_USING_WIDTH = 4,
        KEEPRATIO_USING_HEIGHT = 5,
    }
}
