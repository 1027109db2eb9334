/*
 * Five option data types, implicitly numbered 0 (odtBOOLEAN) to 4 (odtFILE).
 */
namespace IXVATRA
{
    public enum OPTION_DATATYPE
    {
        odtBOOLEAN,
        odtENUM,
        odtNUMBER,
        odtTEXT,
        odtFILE
    }
}
