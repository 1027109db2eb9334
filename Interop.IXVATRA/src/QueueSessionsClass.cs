/*
 * Wraps a creatable COM collection of QueueSession objects. Add takes a session interface, and
 * Remove takes a session name. get_ItemByName looks a session up by that name and returns the
 * native object's QueueSession interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IXVATRA
{
    [Guid("9351CA19-0900-4493-9647-46077FAA948E")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class QueueSessionsClass : IQueueSessions, QueueSessions
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Add([In][MarshalAs(UnmanagedType.Interface)] QueueSession newVal);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In][MarshalAs(UnmanagedType.BStr)] string session_name);

        /// <summary>
        /// Both this getter and Remove key sessions by a name string passed as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(5)]
        public virtual extern QueueSession get_ItemByName(
            [MarshalAs(UnmanagedType.BStr)] string name);
    }
}
