namespace IXVATRA
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual interface: early-bound callers use vtable order, so members must stay in the declared
    /// sequence; reordering or inserting shifts every later slot and calls the wrong native method.
    /// </summary>
    [ComImport, Guid("C0004CD9-0900-4A8E-A3BC-3BBE039CBE53"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IMessage
    {
        /// <summary>
        /// A getter and setter sharing DispId 4 form one indexed COM property keyed by pName;
        /// late-bound callers see a single LongProperty, so both halves must keep the same DispId.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        int get_LongProperty([MarshalAs(UnmanagedType.BStr)] string pName);
        [DispId(4), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_LongProperty([MarshalAs(UnmanagedType.BStr)] string pName, [In] int pVal);
        /// <summary>
        /// DoubleProperty pairs on DispId 5 the same way; changing one DispId without the other
        /// splits the property for IDispatch clients.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        double get_DoubleProperty([MarshalAs(UnmanagedType.BStr)] string pName);
        [SpecialName, DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void set_DoubleProperty([MarshalAs(UnmanagedType.BStr)] string pName, [In] double pVal);
    }

    [ComImport, Guid("2157A411-0900-11D3-BC99-0090279AB966"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IOptionAllowableValues
    {
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Value([In] int index);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4), SpecialName]
        string get_Description([In] int index);
    }

    [ComImport, Guid("C28C5A18-0900-11D4-BE8E-0080C71B8C82"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPredecessors
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        IStep get_step([In] int index);
        /// <summary>
        /// Condition is an indexed property on DispId 4, paired with set_Condition below; the index
        /// selects the same predecessor entry that get_step returns for that index.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        PRE_CONDITION get_Condition([In] int index);
        [DispId(4), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_Condition([In] int index, [In] PRE_CONDITION pVal);
        /// <summary>
        /// Add links a step with the condition under which it runs after that step; Remove takes
        /// the step name, not the interface, so names must identify predecessors uniquely.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] IStep step, [In] PRE_CONDITION cond);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string stepname);
    }

    /// <summary>
    /// DispIds start at 0x11 and are not contiguous in this declaration, so late binding relies on
    /// the explicit values, not on position.
    /// </summary>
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
        /// Validate returns its result as a string rather than throwing.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Validate();
        /// <summary>
        /// The optional default lets callers write Run() and get validation before execution;
        /// passing false skips the Validate pass.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        void Run([In] bool Validate=true);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        void RunStep([In, MarshalAs(UnmanagedType.BStr)] string step_name);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        void Abort();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1a), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        IStep get_step([In] int index);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)]
        IStep AddStep([In, MarshalAs(UnmanagedType.BStr)] string name, [In] int type);
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveStep([In, MarshalAs(UnmanagedType.BStr)] string stepname);
    }

    [ComImport, Guid("0E424FE0-0900-4F9F-A07D-1E63F4090F87"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IQueueSession
    {
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void Start();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void End();
    }

    [ComImport, Guid("111FF0B5-0900-46E7-98B1-6B50B6F92047"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IQueueSessions
    {
        /// <summary>
        /// Add takes the coclass type QueueSession rather than IQueueSession; the marshaller passes
        /// its default interface.
        /// </summary>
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


    [ComImport, Guid("C28C5A09-0900-11D4-BE8E-0080C71B8C82"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISessions
    {
        /// <summary>
        /// Same shape as IQueueSessions, but for resource manager sessions; sessions are removed
        /// and looked up by name.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] ResMgrSession newVal);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string session_name);
        [SpecialName, DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ResMgrSession get_ItemByName([MarshalAs(UnmanagedType.BStr)] string name);
    }

    [ComImport, Guid("D0BD1A3B-0900-42DD-A9FC-5114FD764D4E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISharedExpressionContext
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Reset();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        string Execute([In, MarshalAs(UnmanagedType.BStr)] string expressionString);
        /// <summary>
        /// Attach binds the context to a conversion, and AttachProject to a project; Execute
        /// evaluates expressionString and returns the result as a string.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Attach([In, MarshalAs(UnmanagedType.Interface)] Conversion Conversion);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        message CreateMessage();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void AttachProject([In, MarshalAs(UnmanagedType.Interface)] Project Project);
    }

    [ComImport, Guid("E2ED7225-0900-11D3-BC59-0090279AB966"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISource
    {
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Connect();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void Disconnect();
        /// <summary>
        /// Callers can test a feature with Supports before relying on it.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        bool Supports([In] SPOKE_FEATURE fc);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Databases([In] int index);
    }

    [ComImport, Guid("19874996-0900-458E-BB47-1E30C05BD9A5"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISrv
    {
        /// <summary>
        /// Hidden members keep the indexer and the v2/v3 lookups out of type-library browsers but
        /// callable by DispId.
        /// </summary>
        [IndexerName("v1"), DispId(1)]
        object this[int index] { [DispId(1), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Struct)] get; }

        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_v2([MarshalAs(UnmanagedType.BStr)] string name);
        [DispId(3), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_v3([MarshalAs(UnmanagedType.Struct)] object variant);
    }

    [ComImport, Guid("C28C5A12-0900-11D4-BE8E-0080C71B8C82"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IStep
    {
        /// <summary>
        /// Every property pairs get and set on one DispId; both accessors must carry the same id
        /// for IDispatch to treat them as one property.
        /// </summary>
        [DispId(1)]
        string name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)]
        get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In, MarshalAs(UnmanagedType.BStr)]
        set; }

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

        [DispId(5)]
        bool IgnoreErrors { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [param: In]
        set; }

        [DispId(6)]
        bool Disabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        get; [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [param: In]
        set; }

        /// <summary>
        /// Read-only collection accessors; the returned objects are live COM objects, so changes
        /// made through them affect this step.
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
