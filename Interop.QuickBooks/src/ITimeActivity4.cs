/*
 * Declares the managed view of a COM time-activity object that extends ITimeActivity3. Each member
 * is an InternalCall stub, so a call goes through the runtime's COM bridge to the native object
 * and runs no managed code. The base members are redeclared here in native vtable order, and each
 * member carries the DispId that late-bound IDispatch callers use.
 */
namespace QuickBooks
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual interface: FDispatchable plus FDual, so it can be
    /// called through its vtable or through IDispatch. The Guid is the IID queried when a COM
    /// object is cast to this type, so it must not change.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("DA1174B3-DBA1-4E29-92FD-71058C08CD56")]
    public interface ITimeActivity4 : ITimeActivity3
    {
        /// <summary>
        /// The runtime builds a COM interface's slots only from that interface's own declarations.
        /// These members must therefore keep this order and these signatures, or vtable calls land
        /// on the wrong native method. DateTime crosses as an OLE Automation DATE.
        /// </summary>
        [DispId(1)]
        DateTime Date { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In] set; }

        /// <summary>
        /// The getter returns an IName interface pointer and the setter takes a VARIANT, and no
        /// single C# property type can express both. They are declared as a get_/set_ pair sharing
        /// DispId 2 instead.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        IName get_Job();
        /// <summary>
        /// The Struct marshalling wraps pVal in a VARIANT, so the compiler does not restrict it to
        /// IName.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2), SpecialName]
        void set_Job([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(3), SpecialName, MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        IName get_Name();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(3)]
        void set_Name([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.Interface)]
        IItem get_Item();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void set_Item([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.Interface)]
        IPayrollItem get_PayrollItem();
        [SpecialName, DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void set_PayrollItem([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(6)]
        int Duration { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In] set; }

        [return: MarshalAs(UnmanagedType.Interface)] [DispId(7), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        IClass get_Class();
        [DispId(7), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_Class([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Note crosses as a BSTR both ways. [In] on the setter marshals the string only toward the
        /// native side.
        /// </summary>
        [DispId(8)]
        string Note { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(9)]
        int CreationID { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(10)]
        int ModificationID { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; }

        [DispId(11)]
        int RecordNumber { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void Edit();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void Validate();

        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        int Save();

        [DispId(15)]
        bool Locked { [DispId(15), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// DispIds switch to hex here: 0x10 is 16, 0x11 is 17 and 0x12 is 18, following Locked's
        /// 15.
        /// </summary>
        [DispId(0x10)]
        TimeActivityBillingStatus BillingStatus { [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)] [param: In] set; }

        [DispId(0x11)]
        IApplication Application { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Parent crosses as a bare IDispatch typed as object, so using it needs late binding or a
        /// cast.
        /// </summary>
        [DispId(0x12)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)] get; }

        /// <summary>
        /// Abort uses DispId 50, and the numbering then resumes at 0x33 (51) through 0x36 (54).
        /// Late-bound callers depend on these exact numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        void Abort();

        [DispId(0x33), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        [DispId(0x34)]
        string SDKUniqueID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x34), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Without PreserveSig, a failing HRESULT from this call surfaces as an exception.
        /// </summary>
        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall)]
        void VerifySDKUniqueID([In, MarshalAs(UnmanagedType.BStr)] string uniqueID);

        [DispId(0x36)]
        TimeActivityAcceptedStatus AcceptedStatus { [DispId(0x36), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x36)] [param: In] set; }
    }
}
