/*
 * Wraps a creatable COM project object whose steps can be loaded, saved, validated, run and
 * edited, with each call forwarded by DispId to the native object. The class also declares
 * IProjectListener as its event source, so handlers attached through IProjectListener_Event
 * receive callbacks raised by that object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IXVATRA
{
    /// <summary>
    /// ComSourceInterfaces takes a double-null-terminated list of event interfaces, which is why
    /// the string literal ends in two \0 characters.
    /// </summary>
    [Guid("E2ED7234-0900-11D3-BC59-0090279AB966")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("IXVATRA.IProjectListener\0\0")]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    public class ProjectClass : IProject, Project, IProjectListener_Event
    {
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In][MarshalAs(UnmanagedType.BStr)] string fullpathname);

        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save([In][MarshalAs(UnmanagedType.BStr)] string directory);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Validate();

        /// <summary>
        /// Validate defaults to true, so Run() sends true and Run(false) sends false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern void Run([In] bool Validate = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern void RunStep([In][MarshalAs(UnmanagedType.BStr)] string step_name);

        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Abort();

        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IStep get_step([In] int index);

        /// <summary>
        /// type is a plain int, so nothing in this signature restricts it to PROJECT_STEP_TYPE
        /// values; the new step comes back as an IStep interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IStep AddStep(
            [In][MarshalAs(UnmanagedType.BStr)] string name,
            [In] int type);

        /// <summary>
        /// Steps are removed by name, while get_step reads them by index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern void RemoveStep([In][MarshalAs(UnmanagedType.BStr)] string stepname);
    }
}
