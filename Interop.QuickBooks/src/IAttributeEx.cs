/*
 * Lets .NET code read and write one typed value held by a COM object. The read-only properties
 * give the value's name, owner id and data type, and typed setter and getter pairs cover int,
 * amount, string, date and blob values. Read-only timestamps and status flags come after them.
 * Every access is a call into the COM object, which keeps the value, and the server decides which
 * setter fits the stored data type. The amount and blob setters take a VARIANT, while the amount
 * getter returns an IAmount pointer, so one pair moves data in two different shapes.
 */
namespace QuickBooks {
    /// <summary>
    /// Dual interface. The typed Set and Get pairs occupy fixed slots by declaration order,
    /// so they must stay in sequence with the server.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DB82BE84-3A10-4ADE-82D4-A99B3FCB5EEF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAttributeEx {
        
        /// <summary>
        /// After the seven IUnknown and IDispatch slots, Name's getter is slot 7, ownerId's is 8
        /// and DataType's is 9. SetLongValue therefore lands at slot 10, GetBlobValue at 19 and
        /// Dummy at 26. DispIds 1 and 2 are not given to any member here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        string Name {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(4)]
        string ownerId {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// DataType comes back as the enum's underlying integer and is cast to QBAttributeDataType
        /// with no range check, so a number the enum does not name still arrives unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        QBAttributeDataType DataType {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// val crosses as a 32-bit integer, the size of a COM LONG. This declaration does not check
        /// whether the stored data type takes an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLongValue([System.Runtime.InteropServices.In()] int val);
        
        /// <summary>
        /// val is turned into a VARIANT from its runtime type, so a decimal becomes VT_DECIMAL and
        /// a double becomes VT_R8. Reading the value back goes through GetAmountValue, which
        /// returns an IAmount pointer instead of a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetAmountValue([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object val);
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetStringValue([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string val);
        
        /// <summary>
        /// By default a DateTime marshals as an OLE Automation DATE, which is a double count of
        /// days. It has no time-zone field, so DateTime.Kind is not carried across, and
        /// GetDateValue returns a value of unspecified kind.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDateValue([System.Runtime.InteropServices.In()] System.DateTime val);
        
        /// <summary>
        /// bytes is marshaled by its runtime type, so a byte[] becomes a SAFEARRAY of unsigned
        /// bytes inside the VARIANT. GetBlobValue hands back a VARIANT as object, which must be
        /// cast to the expected array type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetBlobValue([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object bytes);
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetLongValue();
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IAmount GetAmountValue();
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetStringValue();
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.DateTime GetDateValue();
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetBlobValue();

        /// <summary>
        /// CreateTimeStamp and ModTimeStamp are read-only 32-bit ints; nothing in this code gives
        /// them a unit, so their scale is whatever the server uses.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        int CreateTimeStamp {
            [System.Runtime.InteropServices.DispIdAttribute(16)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(17)]
        int ModTimeStamp {
            [System.Runtime.InteropServices.DispIdAttribute(17)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// IsDirty and IsLocked are read-only VARIANT_BOOLs read from the COM object at each
        /// access. A value once read is a snapshot that later Set or reference calls can change.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        bool IsDirty {
            [System.Runtime.InteropServices.DispIdAttribute(18)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(19)]
        bool IsLocked {
            [System.Runtime.InteropServices.DispIdAttribute(19)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// AddRefAttrib and ReleaseAttrib are ordinary dispatched methods at DispIds 20 and 21.
        /// They are separate from IUnknown's AddRef and Release, which the runtime calls itself to
        /// manage the wrapper's lifetime.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddRefAttrib();
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ReleaseAttrib();
        
        /// <summary>
        /// Dummy returns one value of each of the four attribute enum types through out parameters.
        /// The caller must supply four variables, and none of them is assigned if the call throws.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Dummy(out QBAttributeDataType pArg1, out QBAttributeControlFlag pArg2, out QBAttributeListAccessFlag pArg3, out QBAttributeTxnAccessFlag pArg4);
    }
}
