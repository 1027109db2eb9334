/*
 * Predecessor conditions, numbered pcFALSE = 0, pcTRUE = 1, pcCOMPLETE = 2.
 */
namespace IXVATRA
{
    public enum PRE_CONDITION
    {
        pcFALSE,
        pcTRUE,
        pcCOMPLETE,
    }
}
