/*
 * Gives .NET code a typed way to call a COM object that defines attributes. No method has a
 * managed body: the runtime forwards each call through the interface pointer, builds BSTRs for
 * string arguments, and turns a failing HRESULT into an exception. The methods are named for an
 * edit cycle (edit, delete, abort, save, validate, clear), text queries over properties, and two
 * Initialize forms that take a name, an owner id, a data type and integer flag sets. Each flag set
 * has a matching Clear and Reset call. Nothing is kept on the managed side; the COM object holds
 * all the state.
 */
namespace QuickBooks {
    /// <summary>
    /// The flags mark this as a dual, dispatchable interface. Calls can go through the
    /// vtable or through IDispatch by DispId, so both the member order and the DispIds must match
    /// the server's type library.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("AEEE37A1-4692-4E73-9F82-F8388B59341D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAttributeDef3 : IAttributeDef2 {
        
        /// <summary>
        /// .NET does not place inherited members in the vtable of a derived COM interface. Edit is
        /// therefore this interface's first slot after the seven IUnknown and IDispatch slots, that
        /// is, slot 7, and inserting any member above it shifts every later slot by one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Edit();
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Abort();
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Validate();
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// propString goes in as a BSTR that the marshaler builds for the call and frees
        /// afterwards, and the returned BSTR becomes a managed string; the server, not this
        /// declaration, defines the text format. DispId 15 is skipped between Clear (14) and this
        /// method (16). Late-bound callers look members up by number, so gaps do no harm, but each
        /// number must equal the server's.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetProperties([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propString);
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetPropertyTitles([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propString);
        
        /// <summary>
        /// All four arguments are inputs passed by value. A null Name or ownerId arrives as a null
        /// BSTR, and attrDataType crosses as the enum's underlying integer. controlFlags is a plain
        /// int, so an enum value has to be cast before the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Initialize([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ownerId, [System.Runtime.InteropServices.In()] QBAttributeDataType attrDataType, [System.Runtime.InteropServices.In()] int controlFlags);
        
        /// <summary>
        /// The three flag groups share one shape: a Clear call that takes an int of flags, then a
        /// Reset call with no arguments. Their DispIds run 56/57, 59/60 and 62/63, so 58, 61 and 64
        /// are not given to any member here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearControlFlags([System.Runtime.InteropServices.In()] int flags);
        
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ResetControlFlags();
        
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearListAccess([System.Runtime.InteropServices.In()] int flags);
        
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ResetListAccess();
        
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearTxnAccess([System.Runtime.InteropServices.In()] int flags);
        
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ResetTxnAccess();
        
        /// <summary>
        /// SaveCustomField, DeleteCustomField and Undelete take no arguments, so each acts only on
        /// state the COM object already holds, and any failure reaches the caller as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveCustomField();
        
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteCustomField();
        
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Undelete();
        
        /// <summary>
        /// InitializeEx takes Initialize's four arguments plus two more int flag sets for list and
        /// transaction access. It holds the last slot, so a new member can only be appended after
        /// it without moving the slots that callers already use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InitializeEx([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ownerId, [System.Runtime.InteropServices.In()] QBAttributeDataType attrDataType, [System.Runtime.InteropServices.In()] int controlFlags, [System.Runtime.InteropServices.In()] int listAccessFlags, [System.Runtime.InteropServices.In()] int txnAccessFlags);
    }
}
