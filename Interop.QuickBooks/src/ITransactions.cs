/*
 * Declares a dual, dispatchable COM interface through which managed code reads a transaction by
 * integer ID, gets a line-item filter object and builds per-account summaries under a chosen
 * accounting basis. TxnLineItemFilter returns the same type that CreateAccountSummary takes, so a
 * caller can obtain a filter from one and pass it to the other. No member has a managed body: the
 * runtime forwards every call to the COM object.
 */
namespace QuickBooks {
	using System;
	using System.Runtime.InteropServices;
	/// <summary>
	/// ReadTransaction is the default member, so late-bound callers that use the object's default
	/// value reach it.
	/// </summary>
	[System.Runtime.InteropServices.ComImport(), System.Runtime.InteropServices.Guid("8F17229A-F114-11d2-9E5A-00104BD190D5"), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual), System.Reflection.DefaultMemberAttribute("ReadTransaction")]
	public interface ITransactions
	{
		
		/// <summary>
		/// DispId 0 is the dispatch value member, which agrees with the default member named above.
		/// </summary>
		[DispId(0)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		IReadOnlyTransaction ReadTransaction([System.Runtime.InteropServices.In] int transactionID);
		
		[DispId(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		ITxnLineItemFilter TxnLineItemFilter();
		
		/// <summary>
		/// The basis argument selects the accounting basis used for the account totals.
		/// </summary>
		[DispId(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TxByAccountEntries CreateAccountSummary([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITxnLineItemFilter Filter, [System.Runtime.InteropServices.In] AccountingBasisType basis);
		
		[DispId(3)]
		IApplication Application {
			[System.Runtime.InteropServices.DispId(3)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Parent is marshalled as a bare IDispatch, so callers receive an untyped object and must
		/// cast it or use late binding.
		/// </summary>
		[DispId(4)]
		object Parent {
			[System.Runtime.InteropServices.DispId(4)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}
	}
}
