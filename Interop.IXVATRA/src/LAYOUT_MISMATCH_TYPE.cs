/*
 * Three layout-mismatch choices, implicitly numbered 0, 1 and 2.
 */
namespace IXVATRA
{
    public enum LAYOUT_MISMATCH_TYPE
    {
        lmABORT,
        lmSPEC,
        lmTARGET,
    }
}
