/*
 * Declares COM interop interfaces so that managed code can drive a to-do filter object and receive
 * transaction notifications. The runtime supplies every member body through the InternalCall
 * attribute and forwards each call to the underlying COM object. Callers get instances from that
 * object model rather than constructing them. Each member carries a DispId that late-bound callers
 * use to reach it.
 */
namespace QuickBooks
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The flags combine dual and dispatchable. A ComImport interface's vtable
    /// holds only the members declared in it, so this declaration order sets the slot order for
    /// early-bound calls, and reordering breaks them.
    /// </summary>
    [Guid("B0F1E552-7A10-436B-BCE8-F26FF4DAEA2E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IToDosFilter2 : IToDosFilter
    {
        /// <summary>
        /// The result is marshaled as a COM interface pointer. DispIds in this interface run 100,
        /// then 0x65 to 0x68 (101 to 104), next to low values 2 to 9 and 0x33 to 0x35 (51 to 53).
        /// </summary>
        [DispId(100)]
        FilteredList FilteredList { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] get; }

        /// <summary>
        /// The get and set share DispId 0x65, so a late-bound caller tells them apart by the
        /// property-get or property-put invoke kind, not by id.
        /// </summary>
        [DispId(0x65)]
        short View { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)] set; }
        /// <summary>
        /// The string crosses the boundary as a BSTR in both directions.
        /// </summary>
        [DispId(0x66)]
        string SortBy { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)] get; [param: In] [param: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)] set; }
        [DispId(0x67)]
        bool FreeSort { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)] get; [DispId(0x67)] [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(0x68)]
        StateCriteria HiddenCrit { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68)] get; }

        [DispId(2)]
        StateCriteria DoneCrit { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }

        [DispId(3)]
        DateCriteria DateCrit { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(4)]
        TextCriteria DescriptionCrit { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }

        [DispId(8)]
        IApplication Application { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; }

        /// <summary>
        /// Parent comes back as a raw IDispatch, so callers get a late-bound object rather than a
        /// typed interface.
        /// </summary>
        [DispId(9)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; }

        /// <summary>
        /// The creation and modification time filters both use LongCriteria, while DateCrit uses
        /// DateCriteria.
        /// </summary>
        [DispId(0x33)]
        LongCriteria CreationTimeCrit { [DispId(0x33)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x34)]
        LongCriteria ModificationTimeCrit { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x34)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x35)]
        TextCriteria NameContainsCrit { [DispId(0x35)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// This interface is IDispatch-only, so calls go through Invoke by DispId. Unlike the dual
    /// interface above, its member order sets no vtable slots.
    /// </summary>
    [Guid("DD42EA21-F8EF-11D2-9E62-00104BD190D5"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface ITransactionEvents
    {
        /// <summary>
        /// Each event takes no arguments, so a handler learns only which kind of change occurred,
        /// through DispIds 1 to 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void TransactionDeleted();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void TransactionChanged();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void TransactionLinkChanged();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void TransactionPrinted();
    }
}
