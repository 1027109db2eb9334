/*
 * Declares COM interfaces for item records, item search criteria, item quantity and value figures,
 * and item sites, so that managed code can call an external COM server through runtime-callable
 * wrappers. Each interface is dual. Early-bound calls use vtable slots in the order the members
 * are declared here, while late-bound IDispatch calls find members by DispId. IItem8 and IItemSite
 * redeclare inherited members with new because a ComImport interface's vtable does not take in the
 * base interface's slots. Reordering, adding or removing any of these lines shifts every later
 * slot. Setters take object, marshaled as a VARIANT.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;

namespace QuickBooks
{
    // IItem8 - item interface extending IItem7
    [ComImport]
    [Guid("1932ED67-D922-453F-A322-684FCEF0E078")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IItem8 : IItem7
    {
        /// <summary>
        /// The lifecycle calls are redeclared from IItem7 at the head of IItem8 so that they occupy
        /// its leading vtable slots. Their DispIds must match the server's numbering, because
        /// late-bound callers use only those numbers and never the managed names.
        /// </summary>
        [DispId(9)]
        new void Edit();
        [DispId(10)]
        new void Delete();
        [DispId(11)]
        new void Abort();
        [DispId(12)]
        new void Save();
        [DispId(13)]
        new void Validate();
        [DispId(14)]
        new void Clear();
        /// <summary>
        /// The argument and the result travel as BSTRs. The marshaler allocates the outgoing BSTR
        /// for the call and frees it afterwards, and it turns the returned BSTR into a managed
        /// string.
        /// </summary>
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetProperties([In, MarshalAs(UnmanagedType.BStr)] string propString);
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetPropertyTitles([In, MarshalAs(UnmanagedType.BStr)] string propString);

        // Property accessors
        [DispId(53)] [return: MarshalAs(UnmanagedType.Interface)] new IAmount get_SalesPrice();
        /// <summary>
        /// Each property is a get_/set_ method pair that shares one DispId. A late-bound caller
        /// tells the pair apart by invoke kind, property get versus property put, and not by
        /// number. Each setter's VARIANT parameter lets a caller pass any value the server will
        /// convert.
        /// </summary>
        [DispId(53)] new void set_SalesPrice([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(54)] [return: MarshalAs(UnmanagedType.Interface)] new IAccount get_SalesAccount();
        [DispId(54)] new void set_SalesAccount([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(56)] [return: MarshalAs(UnmanagedType.Interface)] new IAmount get_Cost();
        [DispId(56)] new void set_Cost([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(57)] [return: MarshalAs(UnmanagedType.Interface)] new IAccount get_InventoryAccount();
        [DispId(57)] new void set_InventoryAccount([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(58)] [return: MarshalAs(UnmanagedType.Interface)] new IAccount get_COGSAccount();
        [DispId(58)] new void set_COGSAccount([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(62)] [return: MarshalAs(UnmanagedType.Interface)] new IAmount get_ReorderPoint();
        [DispId(62)] new void set_ReorderPoint([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(65)] [return: MarshalAs(UnmanagedType.Interface)] new IName get_PreferredVendor();
        [DispId(65)] new void set_PreferredVendor([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(66)] [return: MarshalAs(UnmanagedType.Interface)] new IPayMethod get_PaymentMethod();
        [DispId(66)] new void set_PaymentMethod([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(69)] [return: MarshalAs(UnmanagedType.Interface)] new IName get_TaxAgency();
        [DispId(69)] new void set_TaxAgency([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Indexed accessors such as GroupItem, GroupQuantity and the assembly component pairs take
        /// a short index, marshaled as a 16-bit integer. An index above 32767 cannot be passed.
        /// </summary>
        [DispId(74)] [return: MarshalAs(UnmanagedType.Interface)] new IItem get_GroupItem([In] short index);
        [DispId(74)] new void set_GroupItem([In] short index, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(75)] [return: MarshalAs(UnmanagedType.Interface)] new IItem get_ParentItem();
        [DispId(75)] new void set_ParentItem([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(201)] [return: MarshalAs(UnmanagedType.Interface)] new ISalesTaxCode get_SalesTaxCode();
        [DispId(201)] new void set_SalesTaxCode([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(205)] [return: MarshalAs(UnmanagedType.Interface)] new IAmount get_GroupQuantity([In] short index);
        [DispId(205)] new void set_GroupQuantity([In] short index, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(303)] [return: MarshalAs(UnmanagedType.Interface)] new IItem get_AssemblyComponentItem([In] short index);
        [DispId(303)] new void set_AssemblyComponentItem([In] short index, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(304)] [return: MarshalAs(UnmanagedType.Interface)] new IAmount get_AssemblyComponentQuantity([In] short index);
        [DispId(304)] new void set_AssemblyComponentQuantity([In] short index, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(305)] [return: MarshalAs(UnmanagedType.Interface)] new IAmount get_AssemblyBuildPoint();
        [DispId(305)] new void set_AssemblyBuildPoint([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// This accessor has no setter. Its DateTime argument is converted by default COM
        /// marshaling into an OLE Automation date for the call.
        /// </summary>
        [DispId(307)] [return: MarshalAs(UnmanagedType.Interface)] new IAmount get_MaxAssemblyQtyCanBeBuilt([In] DateTime Date);
        [DispId(353)] [return: MarshalAs(UnmanagedType.Interface)] new ISalesTaxCode get_PurchaseTaxCode();
        [DispId(353)] new void set_PurchaseTaxCode([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(355)] [return: MarshalAs(UnmanagedType.Interface)] new IAmount get_GrossPrice();
        [DispId(355)] new void set_GrossPrice([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(356)] [return: MarshalAs(UnmanagedType.Interface)] new IAmount get_GrossCost();
        [DispId(356)] new void set_GrossCost([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Unlike its neighbours, this getter returns the UnitOfMeasure type directly instead of an
        /// I-prefixed interface, but it is still marshaled as an interface pointer.
        /// </summary>
        [DispId(402)] [return: MarshalAs(UnmanagedType.Interface)] new UnitOfMeasure get_UnitOfMeasureSet();
        /// <summary>
        /// After this pair comes MergeAndSave at DispId 405. It is the only member of IItem8 not
        /// marked new, and it takes its target record argument as a VARIANT.
        /// </summary>
        [DispId(402)] new void set_UnitOfMeasureSet([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        // Methods
        [DispId(405)]
        void MergeAndSave([In] [MarshalAs(UnmanagedType.Struct)] object toRecNum);
    }

    // IItemCriteria interface
    [ComImport]
    [Guid("9C61D310-2802-11D2-9E1F-006097E0FCE5")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IItemCriteria
    {
        /// <summary>
        /// Item is declared as an explicit getter and setter that share DispId 1, not as a
        /// property. This lets the setter accept a VARIANT while the getter returns a typed IItem.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IItem get_Item();
        [DispId(1)]
        void set_Item([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// These flags are plain bools, which COM interop marshals as VARIANT_BOOL by default: true
        /// travels as -1 and false as 0.
        /// </summary>
        [DispId(3)]
        bool MustBeEmpty { [DispId(3)] get; [DispId(3)] [param: In] set; }
        [DispId(4)]
        bool MustBeUsed { [DispId(4)] get; [DispId(4)] [param: In] set; }
        [DispId(5)]
        bool MayBeEmpty { [DispId(5)] get; [DispId(5)] [param: In] set; }
        [DispId(6)]
        bool Exclusive { [DispId(6)] get; [DispId(6)] [param: In] set; }
        /// <summary>
        /// Application and Parent have getters only. Parent comes back as object through IDispatch,
        /// so the caller must cast it or use late binding.
        /// </summary>
        [DispId(8)]
        IApplication Application { [DispId(8)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(9)]
        object Parent { [DispId(9)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }

    // IItemQtyValueInfo interface
    [ComImport]
    [Guid("C523AD55-4026-4A63-8AB4-5A1B931A8314")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IItemQtyValueInfo
    {
        /// <summary>
        /// Every member here is a get-only IAmount property. Each figure can be read through this
        /// interface but not assigned.
        /// </summary>
        [DispId(1)]
        IAmount QtyOnHand { [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        IAmount QtyOnSalesOrder { [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(3)]
        IAmount ValueOnHand { [DispId(3)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(4)]
        IAmount AvgerageCost { [DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(5)]
        IAmount QtyOnOrder { [DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    // IItemSite interface
    [ComImport]
    [Guid("97DA6345-ABED-4DF1-8794-E05102AC158F")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IItemSite : IListElement
    {
        /// <summary>
        /// IItemSite repeats the lifecycle and property-string members of IListElement under the
        /// same DispIds that IItem8 uses, and it declares no members of its own.
        /// </summary>
        [DispId(9)]
        new void Edit();
        [DispId(10)]
        new void Delete();
        [DispId(11)]
        new void Abort();
        [DispId(12)]
        new void Save();
        [DispId(13)]
        new void Validate();
        [DispId(14)]
        new void Clear();
        /// <summary>
        /// As in IItem8, the property string goes in and comes back as a BSTR that the marshaler
        /// converts to and from a managed string.
        /// </summary>
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetProperties([In, MarshalAs(UnmanagedType.BStr)] string propString);
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetPropertyTitles([In, MarshalAs(UnmanagedType.BStr)] string propString);
    }
}
