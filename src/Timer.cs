using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WelraVan
{
	/// <summary>
	/// This is a dispatch callback interface. The component invokes DispId 1 each time the timer
	/// fires.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("A9DAE76B-A7A7-485C-85F8-2C3DFD0DFFB8")]
	public interface __xnTimer
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnTimer();
	}

	/// <summary>
	/// Event interface for OnTimer; the runtime makes the provider named in the attribute.
	/// </summary>
	[ComEventInterface(typeof(__xnTimer), typeof(__xnTimer_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface __xnTimer_Event
	{
		void add_OnTimer(__xnTimer_OnTimerEventHandler TheDelegate);
		void remove_OnTimer(__xnTimer_OnTimerEventHandler TheDelegate);
	}

	[ComVisible(false)]
	public delegate void __xnTimer_OnTimerEventHandler();

	/// <summary>
	/// One helper is created per subscription, and its cookie is kept for Unadvise.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class __xnTimer_SinkHelper : __xnTimer
	{
		public __xnTimer_OnTimerEventHandler m_OnTimerDelegate;
		public int m_dwCookie;

		public void OnTimer()
		{
			// A null check is needed because the delegate is assigned only after Advise returns,
			// so a tick in that window is dropped.
			if (this.m_OnTimerDelegate != null)
			{
				this.m_OnTimerDelegate();
			}
		}

		internal __xnTimer_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_OnTimerDelegate = null;
		}
	}
}
