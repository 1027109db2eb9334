/*
 * Declares a creatable COM class that exposes one read-write indexed property of strings. The
 * runtime forwards both accessors to the native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IXVATRA
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("E2ED7237-0900-11D3-BC59-0090279AB966")]
    [ComImport]
    public class MapExpressionsClass : IMapExpressions, MapExpressions
    {
        /// <summary>
        /// DispId 0 marks the default member, so late-bound callers can index the object directly;
        /// get_item and set_item share it.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_item([In] int index);

        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_item([In] int index, [In][MarshalAs(UnmanagedType.BStr)] string pVal);
    }
}
