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
			public readonly Dictionary<string, object> Events = new Dictionary<string, object>();
			public int Parent;
			public string ClassName;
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

			s_Objects.Add(++s_LastHandle, new NativeObject { ClassName = className });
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
				s_Objects.Add(Child = ++s_LastHandle, new NativeObject { Parent = handle });
				Object.Children.Add(name, Child);
			}
			return Child;
		}

		internal static int GetParent(int handle) { return Find(handle).Parent; }
		internal static string GetClassName(int handle) { return Find(handle).ClassName; }

		/// <summary>A min/max hand's Reset: the table counts the resets under "Resets".</summary>
		internal static void Reset(int handle) { VCL_SetIntegerProperty(handle, "Resets", VCL_GetIntegerProperty(handle, "Resets") + 1); }

		/// <summary>Makes an existing native object an item of the collection (an element placed in it).</summary>
		internal static void AddItem(int handle, int item) { Find(handle).Items.Add(item); }
		internal static void RemoveItem(int handle, int item) { Find(handle).Items.Remove(item); }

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

		internal static void LinkEvent(int handle, string eventName, object dispatcher)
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
			object Dispatcher;
			if(Find(handle).Events.TryGetValue(eventName, out Dispatcher))
				((Ixvotix.InstrumentLab.Native._EventHandlerBase_)Dispatcher).Delegate(handle);
		}

		/// <summary>
		/// Plays the native side asking for a custom segment symbol at a column and row: the linked
		/// dispatcher may change the segments, and what it leaves is what the native side gets back.
		/// </summary>
		public static uint VCL_RaiseEvent(IVclContainer instrument, string eventName, uint col, uint row, sbyte symbol, uint segments)
		{
			int handle = VclProperty.HandleOf(instrument);
			object Dispatcher;
			if(Find(handle).Events.TryGetValue(eventName, out Dispatcher))
				((Ixvotix.InstrumentLab.Native._CustomSegmentSymbolBase_)Dispatcher).Delegate(handle, col, row, symbol, ref segments);

			return segments;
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
	/// <summary>Links a managed dispatcher to (handle, event name) of a native object.</summary>
	public abstract class _NativeEventLink_
	{
		protected object mOwner;

		protected _NativeEventLink_(object aOwner)
		{
			mOwner = aOwner;
		}

		protected void AddReffInt(int aHandle, string aEventName)
		{
			Vcl.Native.Access.LinkEvent(aHandle, aEventName, this);
		}

		public void ClearReff(int aHandle, string aEventName)
		{
			Vcl.Native.Access.UnlinkEvent(aHandle, aEventName);
		}
	}

	/// <summary>The dispatcher of a plain event.</summary>
	public abstract class _EventHandlerBase_ : _NativeEventLink_
	{
		protected _EventHandlerBase_(object aOwner) : base(aOwner) { }

		public abstract void Delegate(int aHandle);
	}

	/// <summary>The dispatcher of OnCustomSymbol: the segments the handler leaves are written back to aSegments.</summary>
	public abstract class _CustomSegmentSymbolBase_ : _NativeEventLink_
	{
		protected _CustomSegmentSymbolBase_(object aOwner) : base(aOwner) { }

		public abstract void Delegate(int aHandle, uint aCol, uint aRow, sbyte aSymbol, ref uint aSegments);
	}

	public static class TILAnalogClock { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILAnalogClock"); } }
	public static class TILAnalogClockElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILAnalogClockElement"); } }
	public static class TILAnalogClockLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILAnalogClockLayer"); } }
	public static class TILAngularGauge { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILAngularGauge"); } }
	public static class TILAngularGaugeElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILAngularGaugeElement"); } }
	public static class TILAngularGaugeLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILAngularGaugeLayer"); } }
	public static class TILExternalAnalogClockElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalAnalogClockElement"); } }
	public static class TILExternalAnalogClockMatrixLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalAnalogClockMatrixLayer"); } }
	public static class TILExternalAngularGaugeElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalAngularGaugeElement"); } }
	public static class TILExternalAngularGaugeMatrixLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalAngularGaugeMatrixLayer"); } }
	public static class TILExternalClockHandElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalClockHandElement"); } }
	public static class TILExternalGaugeHandElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalGaugeHandElement"); } }
	public static class TILExternalLedElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalLedElement"); } }
	public static class TILExternalLedMatrixLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalLedMatrixLayer"); } }
	public static class TILExternalLevelLedElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalLevelLedElement"); } }
	public static class TILExternalLevelLedMatrixLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalLevelLedMatrixLayer"); } }
	public static class TILExternalLinearGaugeElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalLinearGaugeElement"); } }
	public static class TILExternalLinearGaugeHandElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalLinearGaugeHandElement"); } }
	public static class TILExternalLinearGaugeMatrixLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalLinearGaugeMatrixLayer"); } }
	public static class TILExternalMatrixDisplayElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalMatrixDisplayElement"); } }
	public static class TILExternalMatrixDisplayMatrixLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalMatrixDisplayMatrixLayer"); } }
	public static class TILExternalMultiLedElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalMultiLedElement"); } }
	public static class TILExternalMultiLedMatrixLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalMultiLedMatrixLayer"); } }
	public static class TILExternalProgressBarElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalProgressBarElement"); } }
	public static class TILExternalProgressBarMatrixLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalProgressBarMatrixLayer"); } }
	public static class TILExternalSegmentClockElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalSegmentClockElement"); } }
	public static class TILExternalSegmentClockMatrixLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalSegmentClockMatrixLayer"); } }
	public static class TILExternalSegmentGaugeElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalSegmentGaugeElement"); } }
	public static class TILExternalSegmentGaugeMatrixLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalSegmentGaugeMatrixLayer"); } }
	public static class TILExternalSegmentIndicatorElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalSegmentIndicatorElement"); } }
	public static class TILExternalSegmentIndicatorMatrixLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalSegmentIndicatorMatrixLayer"); } }
	public static class TILExternalSegmentTextElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalSegmentTextElement"); } }
	public static class TILExternalSegmentTextMatrixLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalSegmentTextMatrixLayer"); } }
	public static class TILExternalSpectrumDisplayElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalSpectrumDisplayElement"); } }
	public static class TILExternalSpectrumDisplayMatrixLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalSpectrumDisplayMatrixLayer"); } }
	public static class TILExternalThermometerElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalThermometerElement"); } }
	public static class TILExternalThermometerMatrixLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalThermometerMatrixLayer"); } }
	public static class TILGlassPanel { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILGlassPanel"); } }
	public static class TILGlassPanelElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILGlassPanelElement"); } }
	public static class TILGlassPanelLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILGlassPanelLayer"); } }
	public static class TILGlassPanelMatrixLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILGlassPanelMatrixLayer"); } }
	public static class TILLed { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILLed"); } }
	public static class TILLedLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILLedLayer"); } }
	public static class TILLevelDetectLedElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILLevelDetectLedElement"); } }
	public static class TILLevelLed { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILLevelLed"); } }
	public static class TILLevelLedElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILLevelLedElement"); } }
	public static class TILLevelLedLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILLevelLedLayer"); } }
	public static class TILLinearGauge { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILLinearGauge"); } }
	public static class TILLinearGaugeElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILLinearGaugeElement"); } }
	public static class TILLinearGaugeLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILLinearGaugeLayer"); } }
	public static class TILMatrixDisplayLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILMatrixDisplayLayer"); } }
	public static class TILMultiLed { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILMultiLed"); } }
	public static class TILMultiLedLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILMultiLedLayer"); } }
	public static class TILProgressBar { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILProgressBar"); } }
	public static class TILProgressBarElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILProgressBarElement"); } }
	public static class TILProgressBarLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILProgressBarLayer"); } }
	public static class TILSegmentClock { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILSegmentClock"); } }
	public static class TILSegmentClockElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILSegmentClockElement"); } }
	public static class TILSegmentClockLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILSegmentClockLayer"); } }
	public static class TILSegmentGauge { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILSegmentGauge"); } }
	public static class TILSegmentGaugeElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILSegmentGaugeElement"); } }
	public static class TILSegmentGaugeLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILSegmentGaugeLayer"); } }
	public static class TILSegmentIndicator { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILSegmentIndicator"); } }
	public static class TILSegmentIndicatorLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILSegmentIndicatorLayer"); } }
	public static class TILSegmentText { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILSegmentText"); } }
	public static class TILSegmentTextLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILSegmentTextLayer"); } }
	public static class TILSpectrumDisplay { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILSpectrumDisplay"); } }
	public static class TILTextMatrixLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILTextMatrixLayer"); } }
	public static class TILThermometer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILThermometer"); } }
	public static class TILThermometerElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILThermometerElement"); } }
	public static class TILThermometerLayer { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILThermometerLayer"); } }
	public static class TILTimeDetectLedElement { public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILTimeDetectLedElement"); } }

	// The native functions beyond loading: they work on the same table as the properties.
	public static class TILControlAngularGaugeHand
	{
		public static bool GetVC_Selected(int handle) { return Vcl.Native.Access.VCL_GetIntegerProperty(handle, "Selected") != 0; }
		public static void SetSelected(int handle, bool value) { Vcl.Native.Access.VCL_SetIntegerProperty(handle, "Selected", value ? 1 : 0); }
	}

	public static class TILExternalGaugeControlHandElement
	{
		public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalGaugeControlHandElement"); }
		/// <summary>The element's native hand: its child object "Hand".</summary>
		public static int GetHand(int handle) { return Vcl.Native.Access.GetChild(handle, "Hand"); }
	}

	public static class TILExternalLinearGaugeControlHandElement
	{
		public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILExternalLinearGaugeControlHandElement"); }
		public static int GetHand(int handle) { return Vcl.Native.Access.GetChild(handle, "Hand"); }
	}

	public static class TILGaugeMinMaxAutoReset
	{
		public static int GetInterval(int handle) { return Vcl.Native.Access.VCL_GetIntegerProperty(handle, "Interval"); }
		public static void SetInterval(int handle, int value) { Vcl.Native.Access.VCL_SetIntegerProperty(handle, "Interval", value); }
	}

	public static class TILGaugeMinMaxHandElement
	{
		public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILGaugeMinMaxHandElement"); }
		public static void Reset(int handle) { Vcl.Native.Access.Reset(handle); }
	}

	public static class TILLinearGaugeMinMaxHandElement
	{
		public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILLinearGaugeMinMaxHandElement"); }
		public static void Reset(int handle) { Vcl.Native.Access.Reset(handle); }
	}

	public static class TILMatrixDisplay
	{
		public static void _LoagVCLLibrary_() { Vcl.Native.Access.LoadClass("TILMatrixDisplay"); }
		public static Color GetPixel(int handle, int col, int row) { return Vcl.Native.Access.GetFromAlphaColorVCL(Vcl.Native.Access.VCL_GetCardinalProperty(handle, "Pixel" + col + "," + row)); }
		public static void SetPixel(int handle, int col, int row, Color value) { Vcl.Native.Access.VCL_SetCardinalProperty(handle, "Pixel" + col + "," + row, unchecked((uint)value.ToArgb())); }
	}

	/// <summary>The segments of an indicator's "Value" child: as many as its SegmentsType has (7, 9, 14 or 16), named A, B, ...</summary>
	public static class TILSegmentValue
	{
		static readonly uint[] s_Counts = { 7, 9, 14, 16 };

		public static uint GetCount(int handle) { return s_Counts[Vcl.Native.Access.VCL_GetIntegerProperty(Vcl.Native.Access.GetParent(handle), "SegmentsType")]; }
		public static string GetName(int handle, uint index) { return ((char)('A' + index)).ToString(); }
		public static bool GetValue(int handle, uint index) { return Vcl.Native.Access.VCL_GetIntegerProperty(handle, GetName(handle, index)) != 0; }
		public static void SetValue(int handle, uint index, bool value) { Vcl.Native.Access.VCL_SetIntegerProperty(handle, GetName(handle, index), value ? 1 : 0); }
	}
}
