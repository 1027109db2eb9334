namespace IXVATRA
{
    /// <summary>
    /// Ordered from none to error, so a larger value means a more severe level.
    /// </summary>
    public enum WARN_LEVEL
    {
        wlNONE = 0,
        wlWARN = 1,
        wlERROR = 2,
    }
}
