/*
 * Declares managed views of COM interfaces, creatable classes, enums and callback delegates so
 * .NET code can create and drive a record conversion engine's native objects through the runtime's
 * COM interop. No extern member has a managed body: the runtime forwards each call to the native
 * object and converts strings to BSTRs, bools to VARIANT_BOOL and returned interface pointers to
 * runtime-callable wrappers. Dual interfaces are called early-bound through vtable slots taken
 * from declaration order. The IDispatch-only listener is called through IDispatch::Invoke by
 * DispId. Enum arguments cross the boundary as plain integers, so their numeric values, not their
 * names, are what the engine sees.
 */
namespace IXVATRA
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Calling new on this class makes the runtime create the native object registered under this
    /// Guid and wrap it. ClassInterfaceType.None means no class interface is generated, so its
    /// members are reached only through the interfaces it lists.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("1D93EAD4-0900-11D4-BE90-0080C71B8C82"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ConversionStepClass : IConversionStep, ConversionStep
    {
        /// <summary>
        /// The getter and setter share DispId 14 because COM treats them as one indexed property.
        /// C# has no named indexed properties, so it is split into get_ and set_ methods keyed by
        /// the selector st and the position idx.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        public virtual extern bool get_UseFilterOverride([In] SRC_TRG_SELECTOR st, [In] int idx);
        /// <summary>
        /// pVal crosses as a VARIANT_BOOL. Passing the same (st, idx) pair to get_UseFilterOverride
        /// reads back the flag written here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        public virtual extern void set_UseFilterOverride([In] SRC_TRG_SELECTOR st, [In] int idx, [In] bool pVal);
        /// <summary>
        /// [return: MarshalAs(Interface)] makes the runtime wrap the returned pointer in a
        /// runtime-callable wrapper typed as FilterExpressions. The wrapper is keyed by the same
        /// (st, idx) pair as the flag above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FilterExpressions get_FilterOverride([In] SRC_TRG_SELECTOR st, [In] int idx);
        /// <summary>
        /// 0x10 is 16, so the override members use DispIds 14, 15, 16 and 17 in turn. The sample
        /// members mirror the filter members: a flag getter and setter on one DispId, then an
        /// object getter on the next.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        public virtual extern bool get_UseSampleOverride([In] SRC_TRG_SELECTOR st, [In] int idx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        public virtual extern void set_UseSampleOverride([In] SRC_TRG_SELECTOR st, [In] int idx, [In] bool pVal);
        /// <summary>
        /// Returns a wrapped SampleInfo for the given (st, idx) pair, using DispId 0x11, which is
        /// 17.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SampleInfo get_SampleOverride([In] SRC_TRG_SELECTOR st, [In] int idx);
    }

    /// <summary>
    /// Values do not follow name order, and four are negative. Only the integer reaches the engine,
    /// so changing a value here changes which encoding the native side receives even though the
    /// name stays the same.
    /// </summary>
    public enum DJ_CSET_ENCODING
    {
        /// <summary>
        /// -1 marks the error member, but -2 to -4 are also negative, so a check for value &lt; 0
        /// does not by itself separate an error from a valid encoding.
        /// </summary>
        DJ_CSET_ERROR = -1,
        DJ_CSET_ISO8859_1 = 1,
        DJ_CSET_ISO8859_2 = 3,
        DJ_CSET_ISO8859_3 = 4,
        DJ_CSET_ISO8859_4 = 5,
        DJ_CSET_ISO8859_5 = 6,
        DJ_CSET_ISO8859_6 = 7,
        DJ_CSET_ISO8859_7 = 8,
        DJ_CSET_ISO8859_8 = 9,
        DJ_CSET_ISO8859_9 = 10,
        /// <summary>
        /// OEM takes 0, which is the value default(DJ_CSET_ENCODING) and any zeroed field hold. An
        /// unset encoding therefore reads as OEM, not as DJ_CSET_ERROR.
        /// </summary>
        DJ_CSET_OEM = 0,
        DJ_CSET_CP037 = 0x18,
        DJ_CSET_CP1026 = 0x1b,
        DJ_CSET_CP1250 = 11,
        DJ_CSET_CP1251 = 12,
        /// <summary>
        /// CP1252 takes 2, between ISO8859_1 at 1 and ISO8859_2 at 3. This shows that the numbering
        /// cannot be inferred from the member names.
        /// </summary>
        DJ_CSET_CP1252 = 2,
        DJ_CSET_CP1253 = 13,
        DJ_CSET_CP1254 = 14,
        DJ_CSET_CP1255 = 15,
        DJ_CSET_CP1256 = 0x10,
        DJ_CSET_CP1257 = 0x11,
        DJ_CSET_CP1258 = 0x12,
        DJ_CSET_SHIFTJIS = 0x13,
        DJ_CSET_WSHIFTJIS = 20,
        DJ_CSET_CP273 = 0x2c,
        DJ_CSET_CP277 = 0x2d,
        DJ_CSET_CP278 = 0x2e,
        DJ_CSET_CP280 = 0x2f,
        DJ_CSET_CP284 = 0x30,
        DJ_CSET_CP285 = 0x31,
        DJ_CSET_CP297 = 50,
        DJ_CSET_CP437 = 0x1c,
        DJ_CSET_CP500 = 0x19,
        DJ_CSET_CP737 = 0x1d,
        DJ_CSET_CP775 = 30,
        DJ_CSET_CP850 = 0x1f,
        DJ_CSET_CP852 = 0x20,
        DJ_CSET_CP855 = 0x21,
        DJ_CSET_CP857 = 0x22,
        DJ_CSET_CP860 = 0x23,
        DJ_CSET_CP861 = 0x24,
        DJ_CSET_CP862 = 0x25,
        DJ_CSET_CP863 = 0x26,
        DJ_CSET_CP864 = 0x27,
        DJ_CSET_CP865 = 40,
        DJ_CSET_CP866 = 0x29,
        DJ_CSET_CP869 = 0x2a,
        DJ_CSET_CP874 = 0x2b,
        DJ_CSET_CP875 = 0x1a,
        DJ_CSET_GB2312 = 0x15,
        DJ_CSET_KSC5601 = 0x16,
        DJ_CSET_BIG5 = 0x17,
        DJ_CSET_UCS2 = -2,
        DJ_CSET_UTF8 = -3,
        DJ_CSET_UTF16 = -4
    }

    /// <summary>
    /// Members take the implicit values 0, 1 and 2 in declaration order. Inserting or reordering a
    /// member shifts the integers passed to the native side.
    /// </summary>
    public enum DTS_PACKAGE_LOCATION
    {
        dplSQLSERVER,
        dplMSREPOSITORY,
        dplFILE
    }

    /// <summary>
    /// Creatable like ConversionStepClass: new creates the native object registered under this
    /// Guid.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("E2ED7231-0900-11D3-BC59-0090279AB966"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EngineClass : IEngine, Engine
    {
        /// <summary>
        /// Read-only indexed string property. The returned BSTR is copied into a managed string and
        /// then freed by the marshaller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_TargetSpokeTypeNames([In] int index);
    }

    /// <summary>
    /// Creatable collection class whose members carry the same DispIds as IFilterExpressions.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("E2ED7230-0900-11D3-BC59-0090279AB966")]
    public class FilterExpressionsClass : IFilterExpressions, FilterExpressions
    {
        /// <summary>
        /// When a C# caller omits pos, DefaultParameterValue supplies -1. Optional also lets
        /// late-bound callers leave the argument out. How the native list places a filter for -1 or
        /// any other position is decided on the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.BStr)] string filter, [In, Optional, DefaultParameterValue(-1)] int pos);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void Clear();
        /// <summary>
        /// Removes by int position rather than by filter text, while Clear empties the whole list
        /// in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void Remove([In] int idx);
    }

    /// <summary>
    /// Because this is a dual interface, early-bound calls go through vtable slots in the order
    /// members are declared. The order must therefore stay as it is, while DispIds serve late-bound
    /// callers.
    /// </summary>
    [ComImport, Guid("C28C5A06-0900-11D4-BE8E-0080C71B8C82"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAnnotations
    {
        /// <summary>
        /// Adds by annotation text, but Remove below takes an int index, so removing an entry needs
        /// its position rather than its string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string annotation);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void Remove([In] int index);
    }

    [ComImport, Guid("E2ED7220-0900-11D3-BC59-0090279AB966"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IConnectionInfo
    {
        /// <summary>
        /// All seven arguments are BSTRs matched only by position. Swapping two arguments still
        /// compiles but sends each value to the wrong field. A null managed string is passed as a
        /// null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        void BuildConnectionString([In, MarshalAs(UnmanagedType.BStr)] string Server, [In, MarshalAs(UnmanagedType.BStr)] string dbname, [In, MarshalAs(UnmanagedType.BStr)] string dbfile, [In, MarshalAs(UnmanagedType.BStr)] string Table, [In, MarshalAs(UnmanagedType.BStr)] string UserId, [In, MarshalAs(UnmanagedType.BStr)] string Password, [In, MarshalAs(UnmanagedType.BStr)] string query);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("BCC99157-0900-11D3-BC94-0090279AB966")]
    public interface IConnectionRequirements
    {
        /// <summary>
        /// Every getter in this interface takes an int index. Reading all attributes of one
        /// requirement means calling each getter with the same index value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        int get_Priority([In] int index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Prompt([In] int index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Prototype([In] int index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        bool get_Required([In] int index);
        /// <summary>
        /// Returns the CONN_REQ_FIELD enum as its integer value. The namespace-qualified name binds
        /// to the enum in this namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        IXVATRA.CONN_REQ_FIELD get_Field([In] int index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        IXVATRA.CONN_REQ_TYPE get_type([In] int index);
    }

    /// <summary>
    /// DispIds jump from 9 to 0x15, which is 21, and then run consecutively to 0x1d, which is 29.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("E2ED7229-0900-11D3-BC59-0090279AB966")]
    public interface IConversion
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void Save([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        void Abort();
        /// <summary>
        /// Adds a module by string but RemoveModule takes an int index. ClearModules drops all
        /// modules in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        void AddModule([In, MarshalAs(UnmanagedType.BStr)] string val);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
        void ClearModules();
        /// <summary>
        /// Load takes a file name, while LoadString takes the conversion specification itself as
        /// text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]
        void Load([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19)]
        void LoadString([In, MarshalAs(UnmanagedType.BStr)] string convspec);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)]
        void RemoveModule([In] int index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b)]
        void Run();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1c)]
        void Reset();
        /// <summary>
        /// Getter and setter share DispId 0x1d, which is 29, as one COM property.
        /// </summary>
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IXVATRA.WARN_LEVEL get_NullHandling();
        /// <summary>
        /// [In] ref passes a pointer to the caller's variable. A C# caller must therefore supply an
        /// assignable WARN_LEVEL variable rather than a literal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1d)]
        void set_NullHandling([In] ref IXVATRA.WARN_LEVEL pVal);
    }

    /// <summary>
    /// InterfaceIsIDispatch means the native side calls these methods through IDispatch::Invoke by
    /// DispId. DispIds 1 to 4 must therefore match the engine's definitions, while declaration
    /// order does not matter here.
    /// </summary>
    [ComImport, Guid("E2ED722D-0900-11D3-BC59-0090279AB966"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IConversionListener
    {
        /// <summary>
        /// All three counts are 32-bit ints, so record numbers and read or write counts above
        /// 2,147,483,647 cannot be represented in this signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void ConversionProgress([In] int record_number, [In] int read_count, [In] int write_count);
        /// <summary>
        /// Each error report carries the record number, a numeric error code and a BSTR message,
        /// which arrives as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void OnConversionError([In] int record_number, [In] int error_number, [In, MarshalAs(UnmanagedType.BStr)] string error_msg);
        /// <summary>
        /// A handler computing a percentage must guard against max_record_number being 0. For
        /// example, 500 of 1000 gives 500 * 100 / 1000 = 50, while 0 as the divisor would throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void SortProgress([In] int record_number, [In] int max_record_number);
        /// <summary>
        /// Byte counts are ints, so sizes beyond 2,147,483,647 bytes, about 2 GiB, do not fit this
        /// callback's parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void DownloadProgress([In] int bytes_read, [In] int total_bytes);
    }

    /// <summary>
    /// Each delegate repeats one listener method's parameter list exactly, so it can be invoked
    /// with the arguments that callback receives. ComVisible(false) keeps these delegates out of
    /// COM type exports.
    /// </summary>
    [ComVisible(false)]
    public delegate void IConversionListener_ConversionProgressEventHandler([In] int record_number, [In] int read_count, [In] int write_count);

    /// <summary>
    /// Matches DownloadProgress: bytes read so far and total bytes.
    /// </summary>
    [ComVisible(false)]
    public delegate void IConversionListener_DownloadProgressEventHandler([In] int bytes_read, [In] int total_bytes);

    /// <summary>
    /// Matches OnConversionError, including the BStr marshalling of the message.
    /// </summary>
    [ComVisible(false)]
    public delegate void IConversionListener_OnConversionErrorEventHandler([In] int record_number, [In] int error_number, [In, MarshalAs(UnmanagedType.BStr)] string error_msg);

    /// <summary>
    /// Matches SortProgress: current record and maximum record number.
    /// </summary>
    [ComVisible(false)]
    public delegate void IConversionListener_SortProgressEventHandler([In] int record_number, [In] int max_record_number);

    /// <summary>
    /// ConversionStepClass implements these members with the same signatures and DispIds 14 to 17.
    /// Declaration order here sets the vtable slots used by early-bound calls.
    /// </summary>
    [ComImport, Guid("1D93EAD3-0900-11D4-BE90-0080C71B8C82"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IConversionStep
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        bool get_UseFilterOverride([In] SRC_TRG_SELECTOR st, [In] int idx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        void set_UseFilterOverride([In] SRC_TRG_SELECTOR st, [In] int idx, [In] bool pVal);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXVATRA.FilterExpressions get_FilterOverride([In] SRC_TRG_SELECTOR st, [In] int idx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        bool get_UseSampleOverride([In] SRC_TRG_SELECTOR st, [In] int idx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        void set_UseSampleOverride([In] SRC_TRG_SELECTOR st, [In] int idx, [In] bool pVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXVATRA.SampleInfo get_SampleOverride([In] SRC_TRG_SELECTOR st, [In] int idx);
    }

    /// <summary>
    /// Single indexed string getter at DispId 5, implemented by EngineClass.
    /// </summary>
    [ComImport, Guid("E2ED722B-0900-11D3-BC59-0090279AB966"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IEngine
    {
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TargetSpokeTypeNames([In] int index);
    }

    /// <summary>
    /// Same three members and DispIds as FilterExpressionsClass, including pos defaulting to -1
    /// when omitted.
    /// </summary>
    [ComImport, Guid("E2ED7223-0900-11D3-BC59-0090279AB966"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFilterExpressions
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string filter, [Optional, DefaultParameterValue(-1), In] int pos);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void Clear();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void Remove([In] int idx);
    }

    [ComImport, Guid("E2ED7221-0900-11D3-BC59-0090279AB966"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ILogManager
    {
        /// <summary>
        /// The message type crosses as the integer value of LOG_MESSAGE_TYPE, and the message text
        /// as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void LogMessage([In] LOG_MESSAGE_TYPE type, [In, MarshalAs(UnmanagedType.BStr)] string message);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void ClearLog();
    }

    [ComImport, Guid("0B765CE3-0900-4FD5-981B-474EE20009C8"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IMacros
    {
        /// <summary>
        /// FindItem and CreateMacro take a macro name and return an int. The getters and Is* checks
        /// below take an int index instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        int FindItem([In, MarshalAs(UnmanagedType.BStr)] string macro);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        int CreateMacro([In, MarshalAs(UnmanagedType.BStr)] string macro, [In, MarshalAs(UnmanagedType.BStr)] string Value, [In, MarshalAs(UnmanagedType.BStr)] string Description);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        bool DeleteMacro([In, MarshalAs(UnmanagedType.BStr)] string macro);
        /// <summary>
        /// Takes text and returns a new BSTR with the engine's result. The input string is not
        /// modified in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Expand([In, MarshalAs(UnmanagedType.BStr)] string Text);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Value([In] int index);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Description([In] int index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        bool IsReserved([In] int index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        bool IsEnvironmentMacro([In] int index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        bool IsUserDefined([In] int index);
        /// <summary>
        /// The Clear flag crosses as a VARIANT_BOOL, and the bool result reports the outcome of the
        /// load from the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        bool LoadMacroFile([In, MarshalAs(UnmanagedType.BStr)] string File, [In] bool Clear);
    }

    [ComImport, Guid("E2ED7224-0900-11D3-BC59-0090279AB966"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IMapExpressions
    {
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member. Late-bound clients can therefore index the
        /// object directly, and getter and setter share it as one indexed property.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_item([In] int index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        void set_item([In] int index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
    }

    /// <summary>
    /// Properties are looked up by a name string: LongProperty stores ints and DoubleProperty
    /// stores doubles. Each getter and setter pair shares a DispId, 4 and 5.
    /// </summary>
    [ComImport, Guid("C0004CD9-0900-4A8E-A3BC-3BBE039CBE53"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IMessage
    {
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        int get_LongProperty([MarshalAs(UnmanagedType.BStr)] string pName);
        [DispId(4), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_LongProperty([MarshalAs(UnmanagedType.BStr)] string pName, [In] int pVal);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        double get_DoubleProperty([MarshalAs(UnmanagedType.BStr)] string pName);
        [SpecialName, DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void set_DoubleProperty([MarshalAs(UnmanagedType.BStr)] string pName, [In] double pVal);
    }

    [ComImport, Guid("2157A411-0900-11D3-BC99-0090279AB966"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IOptionAllowableValues
    {
        /// <summary>
        /// Value and Description take the same index, so one index reads one allowable value
        /// together with its description.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Value([In] int index);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4), SpecialName]
        string get_Description([In] int index);
    }

    /// <summary>
    /// Add takes an IStep object and a condition, but Remove takes a step name. Removal therefore
    /// identifies a predecessor by name, not by object.
    /// </summary>
    [ComImport, Guid("C28C5A18-0900-11D4-BE8E-0080C71B8C82"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPredecessors
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        IStep get_step([In] int index);
        /// <summary>
        /// Getter and setter share DispId 4 and address the condition of the predecessor at the
        /// same index as get_step.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        PRE_CONDITION get_Condition([In] int index);
        [DispId(4), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_Condition([In] int index, [In] PRE_CONDITION pVal);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] IStep step, [In] PRE_CONDITION cond);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string stepname);
    }

    [ComImport, Guid("E2ED722A-0900-11D3-BC59-0090279AB966"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IProject
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        void Load([In, MarshalAs(UnmanagedType.BStr)] string fullpathname);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        void Save([In, MarshalAs(UnmanagedType.BStr)] string directory);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        void Reset();
        /// <summary>
        /// Returns its result as a BSTR string rather than a bool.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Validate();
        /// <summary>
        /// The C# default of true is compiled into each caller, so Run() without an argument passes
        /// true. The parameter shares its name with the Validate method above.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        void Run([In] bool Validate=true);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        void RunStep([In, MarshalAs(UnmanagedType.BStr)] string step_name);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        void Abort();
        /// <summary>
        /// Steps are read by int index here but run and removed by name through RunStep and
        /// RemoveStep.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1a), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        IStep get_step([In] int index);
        /// <summary>
        /// AddStep takes the step type as a plain int, while IStep.type exposes it as
        /// PROJECT_STEP_TYPE. The returned pointer is wrapped as IStep.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)]
        IStep AddStep([In, MarshalAs(UnmanagedType.BStr)] string name, [In] int type);
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveStep([In, MarshalAs(UnmanagedType.BStr)] string stepname);
    }

    /// <summary>
    /// Start and End use DispIds 10 and 11, the same pair as IResMgrSession, but the two interfaces
    /// have different Guids and are not interchangeable.
    /// </summary>
    [ComImport, Guid("0E424FE0-0900-4F9F-A07D-1E63F4090F87"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IQueueSession
    {
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void Start();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void End();
    }

    /// <summary>
    /// Add takes a QueueSession object, while Remove and get_ItemByName take a session name string.
    /// Lookups and removals are therefore by name.
    /// </summary>
    [ComImport, Guid("111FF0B5-0900-46E7-98B1-6B50B6F92047"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IQueueSessions
    {
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] QueueSession newVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string session_name);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        QueueSession get_ItemByName([MarshalAs(UnmanagedType.BStr)] string name);
    }

    [ComImport, Guid("C28C5A0C-0900-11D4-BE8E-0080C71B8C82"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IResMgrSession
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void Start();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void End();
    }


    /// <summary>
    /// Same shape as IQueueSessions, but holding ResMgrSession objects.
    /// </summary>
    [ComImport, Guid("C28C5A09-0900-11D4-BE8E-0080C71B8C82"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISessions
    {
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] ResMgrSession newVal);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string session_name);
        [SpecialName, DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ResMgrSession get_ItemByName([MarshalAs(UnmanagedType.BStr)] string name);
    }

    /// <summary>
    /// Execute passes an expression as a BSTR and returns its result as a BSTR. Attach and
    /// AttachProject bind the context to a Conversion or a Project object, each passed as an
    /// interface pointer.
    /// </summary>
    [ComImport, Guid("D0BD1A3B-0900-42DD-A9FC-5114FD764D4E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISharedExpressionContext
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Reset();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        string Execute([In, MarshalAs(UnmanagedType.BStr)] string expressionString);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Attach([In, MarshalAs(UnmanagedType.Interface)] Conversion Conversion);
        /// <summary>
        /// The returned interface pointer is wrapped and typed as message.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        message CreateMessage();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void AttachProject([In, MarshalAs(UnmanagedType.Interface)] Project Project);
    }

    /// <summary>
    /// Supports receives the SPOKE_FEATURE integer and returns a VARIANT_BOOL converted to bool.
    /// </summary>
    [ComImport, Guid("E2ED7225-0900-11D3-BC59-0090279AB966"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISource
    {
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Connect();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void Disconnect();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        bool Supports([In] SPOKE_FEATURE fc);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Databases([In] int index);
    }

    /// <summary>
    /// All three members are marked FHidden, which hides them from type-library browsers but not
    /// from callers. Their results arrive as VARIANTs boxed into object.
    /// </summary>
    [ComImport, Guid("19874996-0900-458E-BB47-1E30C05BD9A5"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISrv
    {
        /// <summary>
        /// IndexerName gives the C# indexer the metadata name v1 with DispId 1.
        /// UnmanagedType.Struct on an object return means a VARIANT, so the caller receives a boxed
        /// value to cast.
        /// </summary>
        [IndexerName("v1"), DispId(1)]
        object this[int index] { [DispId(1), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Struct)] get; }

        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_v2([MarshalAs(UnmanagedType.BStr)] string name);
        /// <summary>
        /// The argument is marshalled as a VARIANT from whatever managed value is passed; for
        /// example, an int becomes VT_I4 and a string becomes VT_BSTR.
        /// </summary>
        [DispId(3), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_v3([MarshalAs(UnmanagedType.Struct)] object variant);
    }

    /// <summary>
    /// Unlike the get_/set_ methods elsewhere, these are real C# properties. Each accessor repeats
    /// the property's DispId so both halves map to one COM property.
    /// </summary>
    [ComImport, Guid("C28C5A12-0900-11D4-BE8E-0080C71B8C82"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IStep
    {
        [DispId(1)]
        string name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)]
        get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In, MarshalAs(UnmanagedType.BStr)]
        set; }

        /// <summary>
        /// The enum crosses as its integer. This is the same step type that AddStep takes as a
        /// plain int.
        /// </summary>
        [DispId(2)]
        PROJECT_STEP_TYPE type { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [param: In]
        set; }

        [DispId(3)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)]
        get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)]
        set; }

        [DispId(4)]
        int Priority { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [param: In]
        set; }

        /// <summary>
        /// IgnoreErrors and Disabled below both marshal as VARIANT_BOOL in each direction.
        /// </summary>
        [DispId(5)]
        bool IgnoreErrors { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [param: In]
        set; }

        [DispId(6)]
        bool Disabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        get; [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [param: In]
        set; }

        /// <summary>
        /// Predecessors, Variables, Annotations and Result are get-only. Managed code can read the
        /// returned wrapper but cannot assign a new object to the step.
        /// </summary>
        [DispId(7)]
        Predecessors Predecessors { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        [DispId(8)]
        Variables Variables { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        [DispId(9)]
        Annotations Annotations { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        [DispId(10)]
        Result Result { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [return: MarshalAs(UnmanagedType.Interface)]
        get; }
    }
}
