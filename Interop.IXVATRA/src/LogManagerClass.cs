/*
 * Declares a creatable COM class, bound by its GUID, whose two methods the runtime forwards to the
 * native object; new LogManagerClass() creates that COM object, not a managed instance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IXVATRA
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E2ED7232-0900-11D3-BC59-0090279AB966")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class LogManagerClass : ILogManager, LogManager
    {
        /// <summary>
        /// The level crosses as its int value, with the text as a BSTR; for example, lmtWARN is
        /// sent as 2.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LogMessage(
            [In] LOG_MESSAGE_TYPE type,
            [In][MarshalAs(UnmanagedType.BStr)] string message);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearLog();
    }
}
