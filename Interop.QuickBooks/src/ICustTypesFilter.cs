/*
 * Declares a COM customer-type list filter that managed code calls through a runtime-callable
 * wrapper. It exposes the filter's criteria objects, its view and sort settings, a FilteredList
 * getter, and links back to the application and parent object. Every member is a property whose
 * accessors run inside the COM object. Each accessor carries the DispId used for late-bound calls.
 */
namespace QuickBooks {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The flags mark the interface as dual and dispatchable, so callers can bind either through
    /// the vtable or late through IDispatch by DispId.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]    
    [Guid("FA5F4670-36C2-11D2-9E2B-006097E0FCE5")]
    [ComImport]
    public interface ICustTypesFilter : IListFilter {
        /// <summary>
        /// Declaration order fixes the vtable slot of each accessor for early-bound calls.
        /// Inserting or reordering members would shift every later slot even though the DispIds
        /// stay the same.
        /// </summary>
        [DispId(100)]
        FilteredList FilteredList {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(100)]
            get; 
        }
                
        [DispId(101)]
        short View {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(101)]
            get; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(101)]
            set; 
        }
                
        /// <summary>
        /// SortBy crosses the boundary as a BSTR in both directions, and [In] on the setter means
        /// the value is not marshaled back to the caller.
        /// </summary>
        [DispId(102)]
        string SortBy {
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
        bool FreeSort {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(103)]
            get; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(103)]
            set; 
        }
                
        /// <summary>
        /// The criteria properties are get-only, so callers adjust the filter by changing the
        /// returned criteria object rather than by assigning a new one.
        /// </summary>
        [DispId(104)]
        StateCriteria HiddenCrit {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(104)]
            get; 
        }
                
        [DispId(2)]
        ICustTypeCriteria CustTypeCrit {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get; 
        }
                
        [DispId(3)]
        TextCriteria NameContainsCrit {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get; 
        }
                
        [DispId(7)]
        IApplication Application {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            get; 
        }
                
        /// <summary>
        /// Parent is marshaled as IDispatch, so it arrives as a plain object that the caller must
        /// cast or call late-bound. Application, by contrast, comes back typed as IApplication.
        /// </summary>
        [DispId(8)]
        object Parent {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            get; 
        }
    }
}
