/*
 * Wraps a creatable COM collection of predecessor entries, each pairing an IStep with a
 * PRE_CONDITION. Both the step and the condition are read by index, and the condition can also be
 * written by index. Add takes the step object and its condition, while Remove takes a step name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IXVATRA
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("C28C5A19-0900-11D4-BE8E-0080C71B8C82")]
    [ComImport]
    public class PredecessorsClass : IPredecessors, Predecessors
    {
        [SpecialName]
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IStep get_step([In] int index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(4)]
        public virtual extern PRE_CONDITION get_Condition([In] int index);

        /// <summary>
        /// set_Condition shares DispId 4 with get_Condition, so the two form one indexed property;
        /// passing pcCOMPLETE sends 2.
        /// </summary>
        [DispId(4)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Condition([In] int index, [In] PRE_CONDITION pVal);

        /// <summary>
        /// The step crosses as a COM interface pointer, and the condition as its int value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Add(
            [In][MarshalAs(UnmanagedType.Interface)] IStep step,
            [In] PRE_CONDITION cond);

        /// <summary>
        /// Removal is keyed by a step name string, so a caller holding an IStep must supply that
        /// step's name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void Remove([In][MarshalAs(UnmanagedType.BStr)] string stepname);
    }
}
