namespace IXVATRA
{
    /// <summary>
    /// Starts at 1 and counts up, so these values are not bit flags and cannot be combined.
    /// </summary>
    public enum SPOKE_FEATURE
    {
        sfTables = 0x1, // 0x00000001
        sfSQL = 0x2, // 0x00000002
        sfMultipleSDLayouts = 0x3, // 0x00000003
        sfMultipleUDLayouts = 0x4, // 0x00000004
        sfExternalDictionary = 0x5, // 0x00000005
    }
}
