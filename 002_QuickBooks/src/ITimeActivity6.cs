namespace QuickBooks
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This is the third IID in the chain. Casting to it queries this Guid, so an object that
    /// implements only ITimeActivity5 is rejected.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("F341D8E2-B756-4E33-AC5F-58D7B3C36CB9")]
    public interface ITimeActivity6 : ITimeActivity5
    {
        /// <summary>
        /// The members redeclared here keep the DispIds they had in ITimeActivity5, so a late-bound
        /// call by id reaches the same member whichever version the caller holds.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)]
        IName get_Job();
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

        [DispId(7), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        IClass get_Class();
        [DispId(7), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_Class([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Edit, Validate, Save, Abort and Delete keep ids 12, 13, 14, 50 and 0x33. Changing one
        /// would make late-bound calls invoke a different member.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void Edit();

        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void Validate();

        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        int Save();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        void Abort();

        [DispId(0x33), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall)]
        void VerifySDKUniqueID([In, MarshalAs(UnmanagedType.BStr)] string uniqueID);

        [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3a), SpecialName]
        WorkersCompCode get_WorkersCompCode();
        [SpecialName, DispId(0x3a), MethodImpl(MethodImplOptions.InternalCall)]
        void set_WorkersCompCode([In, MarshalAs(UnmanagedType.Struct)] object pVal);
    }
}
