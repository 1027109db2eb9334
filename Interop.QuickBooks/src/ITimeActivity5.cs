/*
 * Declares the next version of the COM time-activity interface, which derives from ITimeActivity4
 * under its own IID, so a cast to it succeeds only on objects that expose this version. It repeats
 * every ITimeActivity4 member with the same DispIds. Four new fields follow at the end of the
 * vtable: activity type, override flag, timesheet entry ID and workers' comp code. As in the base,
 * each call is an InternalCall stub dispatched to the native object.
 */
namespace QuickBooks
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("2E637487-872F-40D6-A725-4B4B9E25D1C0")]
    public interface ITimeActivity5 : ITimeActivity4
    {
        /// <summary>
        /// The repeated members keep DispIds 1 through 0x36 (54) and their slot order. Adding,
        /// dropping or moving any of them shifts every later slot, including the new members below.
        /// </summary>
        [DispId(1)]
        DateTime Date { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In] set; }

        /// <summary>
        /// Job, Name, Item, PayrollItem and Class each use a get_/set_ pair on one DispId. The
        /// reason is that the getter is typed as an interface while the setter takes a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        IName get_Job();
        [DispId(2), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_Job([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(3), SpecialName]
        IName get_Name();
        [DispId(3), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_Name([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.Interface)]
        IItem get_Item();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(4)]
        void set_Item([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(5), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        IPayrollItem get_PayrollItem();
        [SpecialName, DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void set_PayrollItem([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(6)]
        int Duration { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In] set; }

        [return: MarshalAs(UnmanagedType.Interface)] [SpecialName, DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        IClass get_Class();
        [DispId(7), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_Class([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(8)]
        string Note { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(9)]
        int CreationID { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(10)]
        int ModificationID { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; }

        [DispId(11)]
        int RecordNumber { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void Edit();

        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void Validate();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        int Save();

        [DispId(15)]
        bool Locked { [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] get; }

        [DispId(0x10)]
        TimeActivityBillingStatus BillingStatus { [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)] [param: In] set; }

        [DispId(0x11)]
        IApplication Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Parent is typed object because it crosses as a bare IDispatch pointer.
        /// </summary>
        [DispId(0x12)]
        object Parent { [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        void Abort();

        [DispId(0x33), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        [DispId(0x34)]
        string SDKUniqueID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x34), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall)]
        void VerifySDKUniqueID([In, MarshalAs(UnmanagedType.BStr)] string uniqueID);

        [DispId(0x36)]
        TimeActivityAcceptedStatus AcceptedStatus { [DispId(0x36), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x36)] [param: In] set; }

        /// <summary>
        /// The new members must stay after AcceptedStatus so that the inherited slots keep their
        /// positions. Their DispIds continue the sequence: 0x37 is 55, 0x38 is 56, 0x39 is 57 and
        /// 0x3a is 58. ActivityType crosses as its enum's underlying integer.
        /// </summary>
        [DispId(0x37)]
        QBTimeActivityType ActivityType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)] [param: In] set; }

        /// <summary>
        /// UserOverridden has no MarshalAs, so the COM interface default applies and the bool
        /// crosses as a VARIANT_BOOL.
        /// </summary>
        [DispId(0x38)]
        bool UserOverridden { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x38)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x38)] [param: In] set; }

        /// <summary>
        /// Unlike CreationID and RecordNumber, TimesheetEntryID declares a setter as well as a
        /// getter.
        /// </summary>
        [DispId(0x39)]
        int TimesheetEntryID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x39)] get; [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// The getter is marshalled as an interface pointer but typed as WorkersCompCode. Like the
        /// other reference fields, it is set through a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x3a), SpecialName]
        WorkersCompCode get_WorkersCompCode();
        /// <summary>
        /// The setter shares DispId 0x3a with the getter, so late-bound callers see a single
        /// WorkersCompCode property.
        /// </summary>
        [DispId(0x3a), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_WorkersCompCode([In, MarshalAs(UnmanagedType.Struct)] object pVal);
    }
}
