/*
 * Wraps a creatable COM collection of ResMgrSession objects. Add takes a session interface, and
 * Remove takes a session name. get_ItemByName returns a session by name from the native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IXVATRA
{
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C28C5A0A-0900-11D4-BE8E-0080C71B8C82")]
    [ComImport]
    public class SessionsClass : ISessions, Sessions
    {
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In][MarshalAs(UnmanagedType.Interface)] ResMgrSession newVal);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In][MarshalAs(UnmanagedType.BStr)] string session_name);

        /// <summary>
        /// This lookup and Remove both key sessions by name; the result is a ResMgrSession
        /// interface pointer, not a managed copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(5)]
        public virtual extern ResMgrSession get_ItemByName(
            [MarshalAs(UnmanagedType.BStr)] string name);
    }
}
