/*
 * Binds the COM object registered under the GUID below, and each extern member forwards to it
 * through the runtime. Variables are added with a name, type, description and value, and removed
 * by name. Their type, Description and Value are read and written as indexed properties keyed by
 * an integer.
 */
namespace IXVATRA
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [
        ComImport(),
        Guid("C28C5A04-0900-11D4-BE8E-0080C71B8C82"),
        TypeLibType(TypeLibTypeFlags.FCanCreate),
        ClassInterface(ClassInterfaceType.None)
    ]
    public class VariablesClass : IVariables, Variables
    {
        [DispId(3)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_type([In] int idx);

        /// <summary>
        /// The getter and setter share DispId 3, which is how COM pairs them as one read-write type
        /// property. Changing one id without the other would split the property in two.
        /// </summary>
        [DispId(3)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_type([In] int idx, [In][MarshalAs(UnmanagedType.BStr)] string pVal);

        [DispId(4)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Description([In] int idx);

        [DispId(4)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_Description([In] int idx, [In][MarshalAs(UnmanagedType.BStr)] string pVal);

        [DispId(5)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Value([In] int idx);

        [DispId(5)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_Value([In] int idx, [In][MarshalAs(UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// The four managed strings are marshalled as BSTRs in the order name, type, desc, Value,
        /// so this order must match the object's own signature.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Add([In][MarshalAs(UnmanagedType.BStr)] string name, [In][MarshalAs(UnmanagedType.BStr)] string type, [In][MarshalAs(UnmanagedType.BStr)] string desc, [In][MarshalAs(UnmanagedType.BStr)] string Value);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Remove([In][MarshalAs(UnmanagedType.BStr)] string name);
    }
}
