/*
 * Declares a creatable COM session class whose Start and End calls the runtime forwards to the
 * native object. Its instances implement ResMgrSession, the type that SessionsClass.Add accepts.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IXVATRA
{
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [Guid("C28C5A0D-0900-11D4-BE8E-0080C71B8C82")]
    public class ResMgrSessionClass : IResMgrSession, ResMgrSession
    {
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Start();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void End();
    }
}
