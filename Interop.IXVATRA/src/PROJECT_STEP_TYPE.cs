/*
 * Twelve step kinds, implicitly numbered from pstSTART = 0 to pstDOCVALIDATOR = 11; inserting a
 * member renumbers every member after it.
 */
namespace IXVATRA
{
    public enum PROJECT_STEP_TYPE
    {
        pstSTART,
        pstEND,
        pstEXPRESSION,
        pstAPPLICATION,
        pstDECISION,
        pstSQL,
        pstDTS,
        pstCONVERSION,
        pstPROJECT,
        pstSENDMESSAGE,
        pstRECEIVEMESSAGE,
        pstDOCVALIDATOR,
    }
}
