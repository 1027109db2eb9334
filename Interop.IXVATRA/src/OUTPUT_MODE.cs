/*
 * Five output modes, numbered from omREPLACE = 0 to omDELETEREC = 4.
 */
namespace IXVATRA
{
    public enum OUTPUT_MODE
    {
        omREPLACE,
        omAPPEND,
        omUPDATE,
        omDELAPPEND,
        omDELETEREC,
    }
}
