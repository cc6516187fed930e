// Stand-in for the OpenWire pin runtime (outside code that cannot be had): pins are kept in a
// registry while registered; nothing connects them.
using System.Collections.Generic;
using Vcl;

namespace OpenWire.Proxy
{
	public class Pin : System.IDisposable
	{
		static readonly List<object> s_Registered = new List<object>();

		public static void OWPinRegister(object pin)
		{
			if(!s_Registered.Contains(pin))
				s_Registered.Add(pin);
		}

		public static void OWPinDeleted(object pin)
		{
			s_Registered.Remove(pin);
		}

		public void OWPinRegister() { OWPinRegister(this); }
		public void OWPinDeleted() { OWPinDeleted(this); }
		public void Dispose() { OWPinDeleted(this); }
	}

	public class SinkPin : Pin
	{
		public SinkPin(IVclContainer owner, string name) { }
		public SinkPin(IVclContainer owner, string name, SinkPin other) { }
	}

	public class PinList : Pin
	{
		public PinList(IVclContainer owner, string name) { }
		public PinList(IVclContainer owner, string name, PinList other) { }
	}

	public class StatePin : Pin
	{
		public StatePin(IVclContainer owner, string name) { }
		public StatePin(IVclContainer owner, string name, StatePin other) { }
	}
}
