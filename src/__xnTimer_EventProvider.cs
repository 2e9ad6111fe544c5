using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace WelraVan
{
	internal sealed partial class __xnTimer_EventProvider : __xnTimer_Event, IDisposable
	{
		/// <summary>
		/// This follows the same lifecycle as the dialogs provider: lazy Init on the first add, and
		/// teardown when the last handler is removed.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// This runs under the lock. riid, the IID of __xnTimer, selects the timer connection
		/// point, and both fields are set together.
		/// </summary>
		private void Init()
		{
			Guid riid = typeof(__xnTimer).GUID;
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out m_ConnectionPoint);
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each call to add makes a separate Advise with its own cookie. The same delegate added
		/// twice fires twice and needs two removes.
		/// </summary>
		public void add_OnTimer(__xnTimer_OnTimerEventHandler TheDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__xnTimer_SinkHelper sinkHelper = new __xnTimer_SinkHelper();
				// Advise comes before Add, so a failed Advise leaves the list unchanged, and
				// finally still releases the lock.
				m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_OnTimerDelegate = TheDelegate;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Only the first matching helper is removed. A delegate that was never added, or a remove
		/// while the list is null, changes nothing.
		/// </summary>
		public void remove_OnTimer(__xnTimer_OnTimerEventHandler TheDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							__xnTimer_SinkHelper sinkHelper = (__xnTimer_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnTimerDelegate != null && sinkHelper.m_OnTimerDelegate.Equals(TheDelegate))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// count is the size before removal, so a value of 1 means no
								// helpers remain. The connection point is released so that a later
								// add starts fresh.
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public __xnTimer_EventProvider(object TheObj)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)TheObj;
		}

		public void Dispose()
		{
			GetType().GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}

	internal sealed partial class __xnTimer_EventProvider
	{
		/// <summary>
		/// This unadvises every helper still in the list and releases the connection point. Dispose
		/// calls it too. A finalizer must not throw, so an exception here is dropped.
		/// </summary>
		~__xnTimer_EventProvider()
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null)
				{
					foreach (__xnTimer_SinkHelper sinkHelper in m_aEventSinkHelpers)
					{
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
	}
}
