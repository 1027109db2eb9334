/*
 * Wraps a creatable COM expression context that runs expression strings and returns their results
 * as strings. Attach and AttachProject hand it a Conversion or a Project interface, and Reset is a
 * separate call. CreateMessage returns a new message interface from the native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IXVATRA
{
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("8EEE1CA1-0900-47DA-B585-6C50ED8A36F1")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class SharedExpressionContextClass : ISharedExpressionContext, SharedExpressionContext
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();

        /// <summary>
        /// Both the expression text and its result cross as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Execute([In][MarshalAs(UnmanagedType.BStr)] string expressionString);

        /// <summary>
        /// The Conversion crosses as a COM interface pointer; AttachProject does the same for a
        /// Project at DispId 5.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Attach([In][MarshalAs(UnmanagedType.Interface)] Conversion Conversion);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern message CreateMessage();

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AttachProject([In][MarshalAs(UnmanagedType.Interface)] Project Project);
    }
}
