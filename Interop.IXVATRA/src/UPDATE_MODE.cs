/*
 * Update modes with distinct power-of-two values 1, 2 and 4.
 */
namespace IXVATRA
{
    public enum UPDATE_MODE
    {
        umFIRST = 1,
        umEVERY = 2,
        umDISCARD = 4,
    }
}
