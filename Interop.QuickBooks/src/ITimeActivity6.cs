/*
 * Declares the newest version of a dual COM interface for a time-activity record: date, duration,
 * note, linked references, read-only ids, lock and status values, and the Edit, Validate, Save,
 * Abort and Delete operations. Every accessor is an InternalCall stub, so the runtime forwards
 * each call to the wrapped COM object, either through its vtable slot or by DispId through
 * IDispatch. Compared with ITimeActivity5, the declared member list is identical and only the Guid
 * differs.
 */
namespace QuickBooks
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This is the third IID in the chain. Casting to it queries this Guid, so an object that
    /// implements only ITimeActivity5 is rejected.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("F341D8E2-B756-4E33-AC5F-58D7B3C36CB9")]
    public interface ITimeActivity6 : ITimeActivity5
    {
        /// <summary>
        /// Every ITimeActivity5 member is redeclared here in the same order, because this
        /// interface's vtable holds only what it declares. They keep the DispIds they had in
        /// ITimeActivity5, so a late-bound call by id reaches the same member whichever version the
        /// caller holds.
        /// </summary>
        [DispId(1)]
        DateTime Date { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In] set; }

        /// <summary>
        /// Job and Name both return IName, so on this interface the two are told apart only by
        /// their DispIds, 2 and 3, and by their slot positions, never by type.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)]
        IName get_Job();
        /// <summary>
        /// The VARIANT parameter is typed object, so the C# compiler accepts any argument. A value
        /// the marshaller cannot turn into a VARIANT, or one the COM object rejects, fails only at
        /// run time.
        /// </summary>
        [SpecialName, DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void set_Job([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(3), SpecialName, MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        IName get_Name();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_Name([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [SpecialName, DispId(4)]
        IItem get_Item();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(4)]
        void set_Item([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [SpecialName]
        IPayrollItem get_PayrollItem();
        [DispId(5), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_PayrollItem([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// A plain 32-bit int is blittable, so the marshaller passes it in both directions without
        /// any conversion.
        /// </summary>
        [DispId(6)]
        int Duration { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In] set; }

        [DispId(7), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        IClass get_Class();
        [DispId(7), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_Class([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Under standard BSTR marshalling, assigning null sends a null BSTR rather than an empty
        /// string, so the COM side may treat null and "" differently.
        /// </summary>
        [DispId(8)]
        string Note { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(9)]
        int CreationID { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(10)]
        int ModificationID { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; }

        [DispId(11)]
        int RecordNumber { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Edit, Validate, Save, Abort and Delete keep ids 12, 13, 14, 50 and 0x33. Changing one
        /// would make late-bound calls invoke a different member.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void Edit();

        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void Validate();

        /// <summary>
        /// Unlike Edit and Validate, Save returns an int. Its meaning comes from the COM object,
        /// not from anything declared here.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        int Save();

        /// <summary>
        /// Locked has no setter, so through this interface a caller can read the lock state but
        /// never change it.
        /// </summary>
        [DispId(15)]
        bool Locked { [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] get; }

        [DispId(0x10)]
        TimeActivityBillingStatus BillingStatus { [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)] [param: In] set; }

        [DispId(0x11)]
        IApplication Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x12)]
        object Parent { [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        void Abort();

        [DispId(0x33), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        /// <summary>
        /// SDKUniqueID is get-only, and the string crosses as a BSTR. VerifySDKUniqueID below takes
        /// a string of the same type as input.
        /// </summary>
        [DispId(0x34)]
        string SDKUniqueID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x34), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall)]
        void VerifySDKUniqueID([In, MarshalAs(UnmanagedType.BStr)] string uniqueID);

        [DispId(0x36)]
        TimeActivityAcceptedStatus AcceptedStatus { [DispId(0x36), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x36)] [param: In] set; }

        /// <summary>
        /// ActivityType, UserOverridden, TimesheetEntryID and the WorkersCompCode pair came in with
        /// ITimeActivity5 and stay last here too. Inserting members above them would shift these
        /// slots.
        /// </summary>
        [DispId(0x37)]
        QBTimeActivityType ActivityType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)] [param: In] set; }

        [DispId(0x38)]
        bool UserOverridden { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x38)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x38)] [param: In] set; }

        [DispId(0x39)]
        int TimesheetEntryID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x39)] get; [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// With UnmanagedType.Interface, the returned COM pointer is wrapped in a runtime callable
        /// wrapper typed as WorkersCompCode. If the object cannot supply that interface, the call
        /// fails at run time instead of returning a raw pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3a), SpecialName]
        WorkersCompCode get_WorkersCompCode();
        [SpecialName, DispId(0x3a), MethodImpl(MethodImplOptions.InternalCall)]
        void set_WorkersCompCode([In, MarshalAs(UnmanagedType.Struct)] object pVal);
    }
}
