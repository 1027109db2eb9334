/*
 * Binds a COM class to managed code: creating SourceClass asks COM for the object registered under
 * the GUID below, and each extern member forwards through the runtime to it. It offers connect and
 * disconnect calls, a feature query and an indexed read of database names.
 */
namespace IXVATRA
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [
        ComImport(),
        Guid("E2ED7235-0900-11D3-BC59-0090279AB966"),
        TypeLibType(TypeLibTypeFlags.FCanCreate),
        ClassInterface(ClassInterfaceType.None)
    ]
    public class SourceClass : ISource, Source
    {
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Connect();

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Disconnect();

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Supports([In] SPOKE_FEATURE fc);

        /// <summary>
        /// SpecialName with the get_ prefix makes this the getter of an indexed Databases property,
        /// and the returned BSTR comes back as a managed string.
        /// </summary>
        [DispId(11)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Databases([In] int index);
    }
}
