/*
 * Declares a dual COM interface whose methods the runtime forwards to the underlying COM object
 * instead of running managed code. Because the interface is dual, the order of members here sets
 * the vtable slots used for early-bound calls, so reordering or inserting members changes which
 * native method runs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IXVATRA
{
    [Guid("E2ED7226-0900-11D3-BC59-0090279AB966")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface ITarget
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void ClearUpdateFields();

        /// <summary>
        /// The field name is marshalled as a BSTR, so a null string arrives on the native side as a
        /// null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void AddUpdateField([In][MarshalAs(UnmanagedType.BStr)] string fldname);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        void Connect();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        void Disconnect();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        bool SupportsMode([In] OUTPUT_MODE mode);

        /// <summary>
        /// The get_ prefix with SpecialName makes this an indexed property getter, and the index
        /// goes to COM unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Tables([In] int index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(23)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Databases([In] int index);

        /// <summary>
        /// The enum crosses as its underlying int; for example, sfSQL is sent as 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        bool Supports([In] SPOKE_FEATURE fc);
    }
}
