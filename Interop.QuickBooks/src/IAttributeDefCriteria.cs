/*
 * Lets .NET code read and write a COM object's criteria values: an attribute definition, an
 * integer Types value, four Boolean switches, and read-only links to the application and parent
 * objects. Every property read or write is a call into the COM object, which stores the value, so
 * no managed copy exists to drift out of step. The IUnknown and IDispatch slots come first, so
 * get_AttributeDef sits at vtable slot 7. The accessors below then take one slot each in order,
 * and Parent's getter lands at slot 20.
 */
namespace QuickBooks {
    /// <summary>
    /// This is a dual interface, so the declaration order of the accessors below
    /// defines the vtable and must not change.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("79C5DB55-6A65-4922-A41C-14F7E54B00BF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAttributeDefCriteria {
        
        /// <summary>
        /// The getter and setter are separate methods because their types differ: the getter
        /// returns a typed IAttributeDef pointer, while the setter takes any object marshaled as a
        /// VARIANT, and a C# property can have only one type. Both carry DispId 1, and IDispatch
        /// callers tell them apart by the invoke kind of the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IAttributeDef get_AttributeDef();
        
        /// <summary>
        /// The marshaler builds the VARIANT from pVal's runtime type. A COM object wrapper crosses
        /// as an interface-pointer VARIANT, and the server decides whether any other kind of value
        /// is accepted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_AttributeDef([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Types is a plain int. The property and both of its accessors carry DispId 2, yet each
        /// accessor still takes its own vtable slot: 9 for get and 10 for set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int Types {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// A bool on a COM interface method marshals by default as a VARIANT_BOOL, so true crosses
        /// as -1 and false as 0. The same holds for MustBeUsed, MayBeEmpty and Exclusive below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool MustBeEmpty {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(4)]
        bool MustBeUsed {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(5)]
        bool MayBeEmpty {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(6)]
        bool Exclusive {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Application and Parent are read-only, so each has only a getter slot, 19 and 20.
        /// Application returns a typed interface pointer, while Parent returns an IDispatch pointer
        /// held as object, so callers must cast it or use late binding on it. DispId 7 is skipped
        /// between Exclusive and Application.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        IApplication Application {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(9)]
        object Parent {
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
    }
}
