/*
 * Declares a dual COM interface over a set of entries, each carrying type, description and value
 * strings. Entries are read and written by integer index through three indexed properties, while
 * Add and Remove work by name. Each getter and setter pair shares one DispId, so late-bound
 * clients see one read-write property per pair.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IXVATRA
{
    [Guid("C28C5A03-0900-11D4-BE8E-0080C71B8C82")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface IVariables
    {
        /// <summary>
        /// get_type and set_type both use DispId 3 and together form one indexed property; the
        /// index is forwarded unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_type([In] int idx);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [SpecialName]
        void set_type([In] int idx, [In][MarshalAs(UnmanagedType.BStr)] string pVal);

        [SpecialName]
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Description([In] int idx);

        [DispId(4)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Description([In] int idx, [In][MarshalAs(UnmanagedType.BStr)] string pVal);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Value([In] int idx);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(5)]
        void set_Value([In] int idx, [In][MarshalAs(UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// Arguments are passed by position as BSTRs, so this order of name, type, desc and Value
        /// must match the native method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Add(
            [In][MarshalAs(UnmanagedType.BStr)] string name,
            [In][MarshalAs(UnmanagedType.BStr)] string type,
            [In][MarshalAs(UnmanagedType.BStr)] string desc,
            [In][MarshalAs(UnmanagedType.BStr)] string Value);

        /// <summary>
        /// Entries are removed by name, unlike the index-based accessors above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void Remove([In][MarshalAs(UnmanagedType.BStr)] string name);
    }
}
