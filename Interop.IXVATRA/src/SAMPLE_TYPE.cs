namespace IXVATRA
{
    /// <summary>
    /// Starts at zero in declaration order: stALL, stRANGE, stEVERY_NTH.
    /// </summary>
    public enum SAMPLE_TYPE
    {
        stALL,
        stRANGE,
        stEVERY_NTH,
    }
}
