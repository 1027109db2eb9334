/*
 * Binds the COM object registered under the GUID below as a managed class, and each extern member
 * forwards through the runtime to it. Besides connect, disconnect and feature queries, it keeps a
 * list of update fields that is cleared and appended to by name. It also exposes indexed Tables
 * and Databases properties that are read one entry at a time.
 */
namespace IXVATRA
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [
        ComImport(),
        Guid("E2ED7236-0900-11D3-BC59-0090279AB966"),
        TypeLibType(TypeLibTypeFlags.FCanCreate),
        ClassInterface(ClassInterfaceType.None)
    ]
    public class TargetClass : ITarget, Target
    {
        /// <summary>
        /// DispId values are the object's COM dispatch identifiers, so they must match the object's
        /// own. They need not follow declaration order, as 18 coming after 23 below shows.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ClearUpdateFields();

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void AddUpdateField([In][MarshalAs(UnmanagedType.BStr)] string fldname);

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Connect();

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Disconnect();

        /// <summary>
        /// Takes an OUTPUT_MODE value and returns whether the object reports that mode as
        /// supported.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool SupportsMode([In] OUTPUT_MODE mode);

        [DispId(21)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Tables([In] int index);

        [DispId(23)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Databases([In] int index);

        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Supports([In] SPOKE_FEATURE fc);
    }
}
