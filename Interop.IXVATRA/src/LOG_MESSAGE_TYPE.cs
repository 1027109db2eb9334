/*
 * Log levels, each a distinct bit: 1, 2, 4, 8, 16.
 */
namespace IXVATRA
{
    public enum LOG_MESSAGE_TYPE
    {
        lmtINFO = 1,
        lmtWARN = 2,
        lmtERROR = 4,
        lmtSEVERE = 8,
        lmtDEBUG = 0x10, // 0x00000010
    }
}
