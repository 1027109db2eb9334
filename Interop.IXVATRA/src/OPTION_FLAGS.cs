/*
 * Option flags; ofCHANGES_LAYOUT is bit 1, the only value defined.
 */
namespace IXVATRA
{
    public enum OPTION_FLAGS
    {
        ofCHANGES_LAYOUT = 0x1, // 0x00000001
    }
}
