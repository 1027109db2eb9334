namespace IXVATRA
{
    /// <summary>
    /// stsSOURCE is 0 and stsTARGET is 1.
    /// </summary>
    public enum SRC_TRG_SELECTOR
    {
        stsSOURCE,
        stsTARGET,
    }
}
