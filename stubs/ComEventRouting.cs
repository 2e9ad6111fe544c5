// Stand-in for the .NET runtime's COM event routing on Windows, which Mono lacks: there, the cast
// of a COM object to an event interface gives the event provider that the interface names.
using System;
using System.Runtime.InteropServices;

namespace WelraVan.Stubs
{
	public static class ComEventRouting
	{
		/// <summary>
		/// Makes the event provider of TEvent on the component object, from TEvent's
		/// ComEventInterface attribute.
		/// </summary>
		public static TEvent Cast<TEvent>(object component)
		{
			ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(TEvent), typeof(ComEventInterfaceAttribute));
			return (TEvent)Activator.CreateInstance(attribute.EventProvider, component);
		}
	}
}
