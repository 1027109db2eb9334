/*
 * Declares a creatable COM class that gives read-only, index-based access to pairs of value and
 * description strings. Both getters forward the same int index to the native object, and each
 * returns its string as a BSTR.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IXVATRA
{
    [Guid("2157A412-0900-11D3-BC99-0090279AB966")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class OptionAllowableValuesClass : IOptionAllowableValues, OptionAllowableValues
    {
        /// <summary>
        /// Value and Description use separate DispIds (3 and 4), so reading both strings for one
        /// index takes two COM calls.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Value([In] int index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Description([In] int index);
    }
}
