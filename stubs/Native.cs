// Stand-in for the native drawing half of the library (a renderer, not rebuilt here).
// It keeps native objects in a table by handle (positive ints, 0 = none), with properties by
// name, child objects by name and event links; it draws nothing. A property never set reads
// 0, 0.0 or "": the stand-in knows no native defaults.
using System;
using System.Collections.Generic;
using System.Drawing;
using Vcl;

namespace Vcl.Native
{
	public static class Access
	{
		class NativeObject
		{
			public readonly Dictionary<string, object> Properties = new Dictionary<string, object>();
			public readonly Dictionary<string, int> Children = new Dictionary<string, int>();
			public readonly List<int> Items = new List<int>();
			public readonly Dictionary<string, Ixvotix.InstrumentLab.Native._EventHandlerBase_> Events = new Dictionary<string, Ixvotix.InstrumentLab.Native._EventHandlerBase_>();
		}

		static readonly Dictionary<int, NativeObject> s_Objects = new Dictionary<int, NativeObject>();
		static readonly HashSet<string> s_LoadedClasses = new HashSet<string>();
		static int s_LastHandle;

		static NativeObject Find(int handle)
		{
			NativeObject Object;
			if(!s_Objects.TryGetValue(handle, out Object))
				throw new ArgumentException("No native object has the handle " + handle + ".");

			return Object;
		}

		internal static void LoadClass(string className)
		{
			s_LoadedClasses.Add(className);
		}

		internal static int CreateObject(string className)
		{
			if(!s_LoadedClasses.Contains(className))
				throw new InvalidOperationException("The native library of " + className + " is not loaded.");

			s_Objects.Add(++s_LastHandle, new NativeObject());
			return s_LastHandle;
		}

		internal static void DestroyObject(int handle)
		{
			NativeObject Object;
			if(!s_Objects.TryGetValue(handle, out Object))
				return;

			s_Objects.Remove(handle);
			foreach(int Child in Object.Children.Values)
				DestroyObject(Child);
			foreach(int Item in Object.Items)
				DestroyObject(Item);
		}

		/// <summary>The native child object of that name, made on first use; 0 without a parent.</summary>
		internal static int GetChild(int handle, string name)
		{
			if(handle == 0)
				return 0;

			NativeObject Object = Find(handle);
			int Child;
			if(!Object.Children.TryGetValue(name, out Child))
			{
				s_Objects.Add(Child = ++s_LastHandle, new NativeObject());
				Object.Children.Add(name, Child);
			}
			return Child;
		}

		internal static int GetItemCount(int handle) { return Find(handle).Items.Count; }
		internal static int GetItem(int handle, int index) { return Find(handle).Items[index]; }

		/// <summary>Makes a new collection item at the index and returns its handle.</summary>
		internal static int InsertItem(int handle, int index)
		{
			Find(handle).Items.Insert(index, ++s_LastHandle);
			s_Objects.Add(s_LastHandle, new NativeObject());
			return s_LastHandle;
		}

		internal static void DeleteItem(int handle, int index)
		{
			NativeObject Object = Find(handle);
			DestroyObject(Object.Items[index]);
			Object.Items.RemoveAt(index);
		}

		internal static void LinkEvent(int handle, string eventName, Ixvotix.InstrumentLab.Native._EventHandlerBase_ dispatcher)
		{
			if(handle != 0)
				Find(handle).Events[eventName] = dispatcher;
		}

		internal static void UnlinkEvent(int handle, string eventName)
		{
			NativeObject Object;
			if(s_Objects.TryGetValue(handle, out Object))
				Object.Events.Remove(eventName);
		}

		/// <summary>
		/// Plays the native side raising an event on the native object of an instrument: the
		/// dispatcher linked to its handle and that event name, if any, gets the call.
		/// </summary>
		public static void VCL_RaiseEvent(IVclContainer instrument, string eventName)
		{
			int handle = VclProperty.HandleOf(instrument);
			Ixvotix.InstrumentLab.Native._EventHandlerBase_ Dispatcher;
			if(Find(handle).Events.TryGetValue(eventName, out Dispatcher))
				Dispatcher.Delegate(handle);
		}

		static object Get(int handle, string name)
		{
			object Value;
			Find(handle).Properties.TryGetValue(name, out Value);
			return Value ?? 0;
		}

		static void Set(int handle, string name, object value)
		{
			Find(handle).Properties[name] = value;
		}

		public static int VCL_GetIntegerProperty(int handle, string name) { return unchecked((int)Convert.ToInt64(Get(handle, name))); }
		public static void VCL_SetIntegerProperty(int handle, string name, int value) { Set(handle, name, value); }
		public static uint VCL_GetCardinalProperty(int handle, string name) { return unchecked((uint)Convert.ToInt64(Get(handle, name))); }
		public static void VCL_SetCardinalProperty(int handle, string name, uint value) { Set(handle, name, value); }
		public static double VCL_GetDoubleProperty(int handle, string name) { return Convert.ToDouble(Get(handle, name)); }
		public static void VCL_SetDoubleProperty(int handle, string name, double value) { Set(handle, name, value); }
		public static float VCL_GetFloatProperty(int handle, string name) { return Convert.ToSingle(Get(handle, name)); }
		public static void VCL_SetFloatProperty(int handle, string name, float value) { Set(handle, name, value); }

		public static string VCL_GetStringProperty(int handle, string name)
		{
			object Value = Get(handle, name);
			return Value is string ? (string)Value : "";
		}

		public static void VCL_SetStringProperty(int handle, string name, string value) { Set(handle, name, value); }

		/// <summary>Unpacks (A &lt;&lt; 24) | (R &lt;&lt; 16) | (G &lt;&lt; 8) | B.</summary>
		public static Color GetFromAlphaColorVCL(uint value)
		{
			return Color.FromArgb(unchecked((int)value));
		}

		/// <summary>Unpacks an opaque colour stored as R | (G &lt;&lt; 8) | (B &lt;&lt; 16).</summary>
		public static Color GetFromColorVCL(int value)
		{
			return ColorTranslator.FromWin32(value);
		}
	}
}

namespace Ixvotix.InstrumentLab.Native
{
	/// <summary>Links a managed dispatcher to an event of a native object.</summary>
	public abstract class _EventHandlerBase_
	{
		protected object mOwner;

		protected _EventHandlerBase_(object aOwner)
		{
			mOwner = aOwner;
		}

		public abstract void Delegate(int P1);

		protected void AddReffInt(int aHandle, string aEventName)
		{
			Vcl.Native.Access.LinkEvent(aHandle, aEventName, this);
		}

		public void ClearReff(int aHandle, string aEventName)
		{
			Vcl.Native.Access.UnlinkEvent(aHandle, aEventName);
		}
	}

	public static class TILLed { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILLed"); } }
	public static class TILLedLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILLedLayer"); } }
	public static class TILExternalLedElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalLedElement"); } }
	public static class TILExternalLevelLedElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalLevelLedElement"); } }
	public static class TILExternalLevelLedMatrixLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalLevelLedMatrixLayer"); } }
	public static class TILExternalMultiLedElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalMultiLedElement"); } }
	public static class TILExternalMultiLedMatrixLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalMultiLedMatrixLayer"); } }
	public static class TILLevelDetectLedElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILLevelDetectLedElement"); } }
	public static class TILLevelLed { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILLevelLed"); } }
	public static class TILLevelLedElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILLevelLedElement"); } }
	public static class TILLevelLedLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILLevelLedLayer"); } }
	public static class TILMultiLed { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILMultiLed"); } }
	public static class TILMultiLedLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILMultiLedLayer"); } }
	public static class TILTimeDetectLedElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILTimeDetectLedElement"); } }
	public static class TILExternalLedMatrixLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalLedMatrixLayer"); } }
}
