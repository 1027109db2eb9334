/*
 * Binds the COM object registered under the GUID below. Its properties are looked up by a string
 * name and read or written as either a 32-bit integer or a double.
 */
namespace IXVATRA
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [
        ComImport(),
        ClassInterface(ClassInterfaceType.None),
        TypeLibType(TypeLibTypeFlags.FCanCreate),
        Guid("76A4FC4F-0900-4E37-88AD-BD45FFCDA456")
    ]
    public class messageClass : IMessage, message
    {
        /// <summary>
        /// Get and set share DispId 4, which forms one named property. pName is passed as a BSTR,
        /// and the int maps to a COM 32-bit long.
        /// </summary>
        [DispId(4)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int get_LongProperty([MarshalAs(UnmanagedType.BStr)] string pName);

        [DispId(4)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_LongProperty([MarshalAs(UnmanagedType.BStr)] string pName, [In] int pVal);

        /// <summary>
        /// Shares DispId 5 with the setter below, so both access one double-valued property per
        /// name.
        /// </summary>
        [DispId(5)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern double get_DoubleProperty([MarshalAs(UnmanagedType.BStr)] string pName);

        [DispId(5)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_DoubleProperty([MarshalAs(UnmanagedType.BStr)] string pName, [In] double pVal);
    }
}
