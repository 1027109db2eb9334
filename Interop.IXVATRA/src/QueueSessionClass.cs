/*
 * Declares a creatable COM session class whose Start and End calls the runtime forwards to the
 * native object. Its instances implement QueueSession, the type that QueueSessionsClass.Add
 * accepts.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IXVATRA
{
    [ComImport]
    [Guid("631AFECB-0900-4A61-AF52-C062A6DB3F27")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class QueueSessionClass : IQueueSession, QueueSession
    {
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Start();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void End();
    }
}
