/*
 * Extends the customer-type filter with creation-time and modification-time criteria while keeping
 * every earlier member callable on the same object. It repeats the base interface's properties,
 * marked new, in the same order and with the same DispIds, then appends the two time criteria. An
 * early-bound caller therefore finds the older slots first and the added ones after them. The
 * distinct GUID lets a caller query for this interface separately from ICustTypesFilter.
 */
namespace QuickBooks {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]    
    [Guid("1362FB33-DD24-4048-9C28-D0FBA30CF117")]
    [ComImport]
    public interface ICustTypesFilter2 : ICustTypesFilter {
        /// <summary>
        /// COM interop does not carry inherited members into a derived ComImport interface's
        /// vtable, so the base properties are declared again here. The new keyword only suppresses
        /// the hiding warning and leaves each DispId unchanged.
        /// </summary>
        [DispId(100)]
        new FilteredList FilteredList {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(100)]
            get; 
        }
                
        [DispId(101)]
        new short View {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(101)]
            get; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(101)]
            set; 
        }
                
        /// <summary>
        /// Each redeclared accessor keeps the marshaling of its base counterpart, here a BSTR each
        /// way. A mismatch would make this interface pass the value in a different form than the
        /// base interface declares.
        /// </summary>
        [DispId(102)]
        new string SortBy {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(102)]
            get; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(102)]
            set; 
        }
                
        [DispId(103)]
        new bool FreeSort {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(103)]
            get; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(103)]
            set; 
        }
                
        [DispId(104)]
        new StateCriteria HiddenCrit {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(104)]
            get; 
        }
                
        [DispId(2)]
        new ICustTypeCriteria CustTypeCrit {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get; 
        }
                
        [DispId(3)]
        new TextCriteria NameContainsCrit {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get; 
        }
                
        [DispId(7)]
        new IApplication Application {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            get; 
        }
                
        [DispId(8)]
        new object Parent {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            get; 
        }
                
        /// <summary>
        /// Both time criteria use LongCriteria. DispIds 51 and 52 do not collide with any DispId
        /// declared earlier in this interface (100 to 104, 2, 3, 7 and 8).
        /// </summary>
        [DispId(51)]
        LongCriteria CreationTimeCrit {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(51)]
            get; 
        }
                
        /// <summary>
        /// Further members belong after this one, because placing them earlier would shift slots
        /// that existing early-bound callers rely on.
        /// </summary>
        [DispId(52)]
        LongCriteria ModificationTimeCrit {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(52)]
            get; 
        }
    }
}
