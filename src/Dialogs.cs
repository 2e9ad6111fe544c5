using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WelraVan
{
	/// <summary>
	/// Dispatch-only event interface the COM component calls back on. The DispIds 1 to 7 identify
	/// each callback, so they must not be renumbered or reordered independently of the component.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("0E56A05D-58A6-42E5-B2EF-78B4870652D0")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface __xnDialogs
	{
		/// <summary>
		/// wParam and lParam are passed by reference, so a handler's changes are copied back to the
		/// component after the call returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void WMCommand([In] int hDlg, [In, Out] ref int wParam, [In, Out] ref int lParam);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void InitDialog([In] int hDlg);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void FileChange([In] int hDlg);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		void FolderChange([In] int hDlg);

		/// <summary>
		/// Setting bCancel to true in a handler hands that value back to the component through the
		/// by-ref argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		void DialogOK([In, Out] ref bool bCancel);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		void TypeChange([In] int hDlg);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(7)]
		void DialogClose();
	}

	/// <summary>
	/// Event interface a caller subscribes through. The runtime makes the provider named in the
	/// attribute on the component object, and the provider advises one sink helper per handler.
	/// </summary>
	[ComEventInterface(typeof(__xnDialogs), typeof(__xnDialogs_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface __xnDialogs_Event
	{
		void add_WMCommand(__xnDialogs_WMCommandEventHandler TheDelegate);
		void remove_WMCommand(__xnDialogs_WMCommandEventHandler TheDelegate);
		void add_InitDialog(__xnDialogs_InitDialogEventHandler TheDelegate);
		void remove_InitDialog(__xnDialogs_InitDialogEventHandler TheDelegate);
		void add_FileChange(__xnDialogs_FileChangeEventHandler TheDelegate);
		void remove_FileChange(__xnDialogs_FileChangeEventHandler TheDelegate);
		void add_FolderChange(__xnDialogs_FolderChangeEventHandler TheDelegate);
		void remove_FolderChange(__xnDialogs_FolderChangeEventHandler TheDelegate);
		void add_DialogOK(__xnDialogs_DialogOKEventHandler TheDelegate);
		void remove_DialogOK(__xnDialogs_DialogOKEventHandler TheDelegate);
		void add_TypeChange(__xnDialogs_TypeChangeEventHandler TheDelegate);
		void remove_TypeChange(__xnDialogs_TypeChangeEventHandler TheDelegate);
		void add_DialogClose(__xnDialogs_DialogCloseEventHandler TheDelegate);
		void remove_DialogClose(__xnDialogs_DialogCloseEventHandler TheDelegate);
	}

	/// <summary>
	/// Delegates are hidden from COM because only the sink helper is exposed to the component.
	/// </summary>
	[ComVisible(false)]
	public delegate void __xnDialogs_DialogCloseEventHandler();

	[ComVisible(false)]
	public delegate void __xnDialogs_DialogOKEventHandler([In, Out] ref bool bCancel);

	[ComVisible(false)]
	public delegate void __xnDialogs_FileChangeEventHandler([In] int hDlg);

	[ComVisible(false)]
	public delegate void __xnDialogs_FolderChangeEventHandler([In] int hDlg);

	[ComVisible(false)]
	public delegate void __xnDialogs_InitDialogEventHandler([In] int hDlg);

	[ComVisible(false)]
	public delegate void __xnDialogs_TypeChangeEventHandler([In] int hDlg);

	[ComVisible(false)]
	public delegate void __xnDialogs_WMCommandEventHandler([In] int hDlg, [In, Out] ref int wParam, [In, Out] ref int lParam);

	/// <summary>
	/// One helper is created per subscription and carries only one non-null delegate. Every
	/// callback on the interface reaches every helper, and a helper ignores the callbacks it has no
	/// delegate for.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class __xnDialogs_SinkHelper : __xnDialogs
	{
		/// <summary>
		/// These fields are public so the event provider can fill them in after Advise returns.
		/// </summary>
		public __xnDialogs_WMCommandEventHandler m_WMCommandDelegate;
		public __xnDialogs_InitDialogEventHandler m_InitDialogDelegate;
		public __xnDialogs_FileChangeEventHandler m_FileChangeDelegate;
		public __xnDialogs_FolderChangeEventHandler m_FolderChangeDelegate;
		public __xnDialogs_DialogOKEventHandler m_DialogOKDelegate;
		public __xnDialogs_TypeChangeEventHandler m_TypeChangeDelegate;
		public __xnDialogs_DialogCloseEventHandler m_DialogCloseDelegate;
		/// <summary>
		/// This holds the cookie returned by Advise, which is needed to Unadvise this exact helper
		/// later. It stays zero until Advise succeeds.
		/// </summary>
		public int m_dwCookie;

		public void WMCommand(int hDlg, ref int wParam, ref int lParam)
		{
			// A null check is needed because each helper handles only one event, and the others
			// still arrive here.
			if (this.m_WMCommandDelegate != null)
			{
				this.m_WMCommandDelegate(hDlg, ref wParam, ref lParam);
			}
		}

		public void InitDialog(int hDlg)
		{
			if (this.m_InitDialogDelegate != null)
			{
				this.m_InitDialogDelegate(hDlg);
			}
		}

		public void FileChange(int hDlg)
		{
			if (this.m_FileChangeDelegate != null)
			{
				this.m_FileChangeDelegate(hDlg);
			}
		}

		public void FolderChange(int hDlg)
		{
			if (this.m_FolderChangeDelegate != null)
			{
				this.m_FolderChangeDelegate(hDlg);
			}
		}

		/// <summary>
		/// The handler's change to bCancel goes back to the caller only through this by-ref
		/// pass-through.
		/// </summary>
		public void DialogOK(ref bool bCancel)
		{
			if (this.m_DialogOKDelegate != null)
			{
				this.m_DialogOKDelegate(ref bCancel);
			}
		}

		public void TypeChange(int hDlg)
		{
			if (this.m_TypeChangeDelegate != null)
			{
				this.m_TypeChangeDelegate(hDlg);
			}
		}

		public void DialogClose()
		{
			if (this.m_DialogCloseDelegate != null)
			{
				this.m_DialogCloseDelegate();
			}
		}

		/// <summary>
		/// The constructor is internal so that only the event providers in this assembly create
		/// helpers.
		/// </summary>
		internal __xnDialogs_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_WMCommandDelegate = null;
			this.m_InitDialogDelegate = null;
			this.m_FileChangeDelegate = null;
			this.m_FolderChangeDelegate = null;
			this.m_DialogOKDelegate = null;
			this.m_TypeChangeDelegate = null;
			this.m_DialogCloseDelegate = null;
		}
	}
}
