// Stand-in for the COM component's connection points, which this machine cannot have: a container
// with one connection point for the IID of its event interface, handed out as a COM object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace WelraVan.Stubs
{
	/// <summary>
	/// The connection point container of a component object. FindConnectionPoint gives the one
	/// point for its IID and null for any other.
	/// </summary>
	public abstract class ConnectionPointContainerStandIn : IConnectionPointContainer
	{
		private readonly ConnectionPointStandIn m_ConnectionPoint;

		protected ConnectionPointContainerStandIn(Type eventInterface)
		{
			this.m_ConnectionPoint = new ConnectionPointStandIn(eventInterface.GUID);
		}

		/// <summary>
		/// The number of sinks advised on the connection point.
		/// </summary>
		public int SinkCount
		{
			get { return this.m_ConnectionPoint.m_Sinks.Count; }
		}

		/// <summary>
		/// A copy of the advised sinks in the order of their cookies, so a handler may unadvise
		/// while a callback runs.
		/// </summary>
		protected ArrayList Sinks
		{
			get { return new ArrayList(this.m_ConnectionPoint.m_Sinks.Values); }
		}

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			ppCP = null;
			if (riid == this.m_ConnectionPoint.m_Iid)
			{
				// The provider releases the point with Marshal.ReleaseComObject, which takes only a
				// COM object, so the managed point is wrapped in one.
				IntPtr unknown = Marshal.GetIUnknownForObject(this.m_ConnectionPoint);
				try
				{
					ppCP = (IConnectionPoint)Marshal.GetTypedObjectForIUnknown(unknown, typeof(ConnectionPointComObject));
				}
				finally
				{
					Marshal.Release(unknown);
				}
			}
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			throw new NotImplementedException();
		}
	}

	/// <summary>
	/// The COM class that a connection point is handed out as; its calls reach the managed point.
	/// </summary>
	[ComImport]
	[Guid("B196B286-BAB4-101A-B69C-00AA00341D07")]
	internal class ConnectionPointComObject
	{
	}

	/// <summary>
	/// Keeps each advised sink under a cookie of its own until it is unadvised.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class ConnectionPointStandIn : IConnectionPoint
	{
		internal readonly Guid m_Iid;
		internal readonly SortedDictionary<int, object> m_Sinks;
		private int m_LastCookie;

		internal ConnectionPointStandIn(Guid iid)
		{
			this.m_Iid = iid;
			this.m_Sinks = new SortedDictionary<int, object>();
			this.m_LastCookie = 0;
		}

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			pdwCookie = ++this.m_LastCookie;
			this.m_Sinks.Add(pdwCookie, pUnkSink);
		}

		public void Unadvise(int dwCookie)
		{
			this.m_Sinks.Remove(dwCookie);
		}

		public void GetConnectionInterface(out Guid pIID)
		{
			throw new NotImplementedException();
		}

		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
		{
			throw new NotImplementedException();
		}

		public void EnumConnections(out IEnumConnections ppEnum)
		{
			throw new NotImplementedException();
		}
	}
}
