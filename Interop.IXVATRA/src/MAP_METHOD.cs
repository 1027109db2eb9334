/*
 * Five mapping choices, implicitly numbered from mbABORT = 0 to 4.
 */
namespace IXVATRA
{
    public enum MAP_METHOD
    {
        mbABORT,
        mbPOSITION,
        mbNAME,
        mbNONE,
        mbDUPLICATE_SOURCE_LAYOUT,
    }
}
