/*
 * Wraps a creatable COM class that holds macros, each with a value and a description. Name-based
 * calls (FindItem, CreateMacro, DeleteMacro) take macro names as BSTRs. The value, description and
 * classification queries take an integer index instead. The runtime forwards every call to the
 * native object, which it matches by DispId.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IXVATRA
{
    [ComImport]
    [Guid("E09D26FB-0900-43A4-998D-22A91432A362")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class MacrosClass : IMacros, Macros
    {
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int FindItem([In][MarshalAs(UnmanagedType.BStr)] string macro);

        /// <summary>
        /// Name, value and description are passed by position in that order, and the native side
        /// returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern int CreateMacro(
            [In][MarshalAs(UnmanagedType.BStr)] string macro,
            [In][MarshalAs(UnmanagedType.BStr)] string Value,
            [In][MarshalAs(UnmanagedType.BStr)] string Description);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern bool DeleteMacro([In][MarshalAs(UnmanagedType.BStr)] string macro);

        /// <summary>
        /// The result comes back as a new BSTR converted to a managed string; the input string is
        /// left as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Expand([In][MarshalAs(UnmanagedType.BStr)] string Text);

        /// <summary>
        /// Value (DispId 7) and Description (DispId 8) are read-only indexed properties, since this
        /// class declares no setters for them.
        /// </summary>
        [DispId(7)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Value([In] int index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Description([In] int index);

        /// <summary>
        /// IsReserved, IsEnvironmentMacro and IsUserDefined take the same int index as the getters
        /// and each return a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern bool IsReserved([In] int index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool IsEnvironmentMacro([In] int index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern bool IsUserDefined([In] int index);

        /// <summary>
        /// The file path crosses as a BSTR, and Clear as a COM boolean by default interop rules.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool LoadMacroFile([In][MarshalAs(UnmanagedType.BStr)] string File, [In] bool Clear);
    }
}
