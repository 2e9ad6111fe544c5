// Stand-in for the COM component's timer object, which this machine cannot have: each tick makes
// the OnTimer callback on every advised sink, as the component does while its timer runs.
namespace WelraVan.Stubs
{
	public sealed class TimerStandIn : ConnectionPointContainerStandIn
	{
		public TimerStandIn() : base(typeof(__xnTimer))
		{
		}

		public void RaiseOnTimer()
		{
			foreach (__xnTimer sink in this.Sinks)
			{
				sink.OnTimer();
			}
		}
	}
}
