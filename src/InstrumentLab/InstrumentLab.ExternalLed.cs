/*
 * Extends ColorLed with a boolean Value, a Change event, an OpenWire input pin and a collection of
 * component elements. Value follows the same storage-or-native scheme as ColorLed: pending values
 * wait in temporary storage until a handle exists and are then written by name. Change handlers
 * are combined locally and handed to a native dispatcher, which VCL_PopulateFromStorage refreshes
 * whenever a handle exists. _VCL_InitializeDefaults builds the dispatcher, Elements and InputPin
 * before chaining up. On disposal, BeforeDestruction clears the handler link, deletes the pin
 * registration and disposes the elements and the pin.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using OpenWire;
using Vcl;
using Vcl.Native;
using Ixvotix.InstrumentLab.Native;
using Ixvotix.SignalLab;

namespace Ixvotix.InstrumentLab
{
	/// <summary>
	/// Abstract base class for external color LED components.
	/// </summary>
	[Description("Abstract base class for external color LED components.")]
	[ToolboxItem(false)]
	public class ExternalLed : Ixvotix.InstrumentLab.ColorLed
	{
		/// <summary>
		/// Registered with OpenWire when created and on each _VCL_RegisterPins call; deleted in
		/// _VCL_UnRegisterPins and in BeforeDestruction.
		/// </summary>
		private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
		/// <summary>
		/// Combined delegate of all Change subscribers, kept here so it can be passed to the
		/// dispatcher again once a handle exists.
		/// </summary>
		private EventHandler __m_VCL_OnChange = null;
		/// <summary>
		/// Created in _VCL_InitializeDefaults. Event add and remove, VCL_PopulateFromStorage and
		/// BeforeDestruction all call through it, so it must exist before any of them runs.
		/// </summary>
		private Ixvotix.InstrumentLab.Native.ILLed._EventHandler_ __m_VCL_OnChangeDispatch = null;
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<bool> Value;
		}

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		private Ixvotix.SignalLab.ComponentElements __m_VCL_Elements;
		protected override int GetIntColorType()
		{
			return (2);
		}
		public override bool Get_Has_Storage() { return(__VCL_TMP_Storage__ != null); }
		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			if(__VCL_TMP_Storage__ == null)
			{
				__T_VCL_TMP_STORAGE__ LocalStorage = new __T_VCL_TMP_STORAGE__();
				if(Get_Own_Handle() != 0)
				{
					LocalStorage.Value.Set(this.Value);
				}

				__VCL_TMP_Storage__ = LocalStorage;
			}
			base.VCL_PopulateStorage(InvalidateHandle);
		}
		public override void VCL_PopulateFromStorage()
		{
			// Runs only with a handle. Storage is detached before Value is assigned, so the setter
			// reaches the native object. CheckReff then runs even when nothing was pending,
			// passing the accumulated Change delegate under the live handle.
			if(Get_Own_Handle() != 0)
			{
				if(__VCL_TMP_Storage__ != null)
				{
					__T_VCL_TMP_STORAGE__ LocalStorage = __VCL_TMP_Storage__;
					__VCL_TMP_Storage__ = null;
					if(LocalStorage.Value.IsAssigned())
						this.Value = LocalStorage.Value.Get();

					var LocalResource = LocalStorage as IDisposable;
					if(LocalResource != null) LocalResource.Dispose();
				}
				__m_VCL_OnChangeDispatch.CheckReff(Get_Own_Handle(), "OnChange", __m_VCL_OnChange);
			}
			base.VCL_PopulateFromStorage();
		}
		/// <summary>
		/// Content visibility makes the designer serialize the elements inside the collection
		/// rather than a reference to it.
		/// </summary>
		[Description("Allows adding component elements.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(true)]
		public Ixvotix.SignalLab.ComponentElements Elements
		{
			get
			{
				return(__m_VCL_Elements);
			}
			set
			{
				// Detaches the current collection before building a new one from value, named
				// Elements and owned by this component.
				Remove_VCL_Child(__m_VCL_Elements);
				__m_VCL_Elements = new Ixvotix.SignalLab.ComponentElements(this, "Elements", value);
			}
		}
		[Browsable(true)]
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Specifies the value of the component.")]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool Value
		{
			get
			{
				// Same lookup order as ColorLed's properties, but with no storage and no handle
				// the result is false.
				if(__VCL_TMP_Storage__ != null)
					return(__VCL_TMP_Storage__.Value.Get());

				if(Get_Own_Handle() != 0)
					return(Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Value") != 0);

				return(false);
			}
			set
			{
				if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if(__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Value.Set(value);
				else
					Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Value", value ? 1 : 0);

			}
		}
		[Description("Occurs when the state of the LED has changed.")]
		public event System.EventHandler Change
		{
			add
			{
				// Each call passes the whole combined delegate, not just the new handler, together
				// with the current handle, which is 0 before a native object exists.
				__m_VCL_OnChange = (System.EventHandler)System.Delegate.Combine(__m_VCL_OnChange, value);
				__m_VCL_OnChangeDispatch.AddReff(Get_Own_Handle(), "OnChange", __m_VCL_OnChange);
			}
			remove
			{
				__m_VCL_OnChange = (System.EventHandler)System.Delegate.Remove(__m_VCL_OnChange, value);
				__m_VCL_OnChangeDispatch.RemoveReff(Get_Own_Handle(), "OnChange", __m_VCL_OnChange);
			}
		}
		[Category("OpenWire")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("The boolean input pin of the component.")]
		public OpenWire.Proxy.SinkPin InputPin
		{
			get
			{
				return(__m_VCL_InputPin);
			}
			set
			{
				// Wraps value in a new SinkPin named InputPin, owned by this component, and
				// registers it at once.
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin", value);
				OpenWire.Proxy.Pin.OWPinRegister(InputPin);
			}
		}
		public override void _VCL_RegisterPins()
		{
			// Registers this level's pin before the base class registers its own.
			OpenWire.Proxy.Pin.OWPinRegister(InputPin);
			base._VCL_RegisterPins();
		}
		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
			base._VCL_UnRegisterPins();
		}
		public override void VCL_DestroyIntStorge()
		{
			// Discards a pending Value unapplied, then cascades to Elements and the base class.
			if(__VCL_TMP_Storage__ != null)
			{
				var LocalResource = __VCL_TMP_Storage__ as IDisposable;
				if(LocalResource != null) LocalResource.Dispose();
				__VCL_TMP_Storage__ = null;
			}
			__m_VCL_Elements.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
		{
			// The dispatcher is built first because Change subscriptions go through it. Elements
			// is detached before it is rebuilt because the Led constructor runs this chain again
			// after ExternalLed's constructor did.
			__m_VCL_OnChangeDispatch = new Ixvotix.InstrumentLab.Native.ILLed._EventHandler_(this);
			Remove_VCL_Child(__m_VCL_Elements);
			__m_VCL_Elements = new Ixvotix.SignalLab.ComponentElements(this, "Elements");
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin");
			OpenWire.Proxy.Pin.OWPinRegister(InputPin);
			base._VCL_InitializeDefaults(FormInitSection, true);
		}
		public ExternalLed(System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002) : base(root, FormInitSection, false)
		{
			// On failure the finally block disposes the object; m_InUpdate is raised around
			// initialization as in ColorLed.
			bool RecordSuccess = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults(root != null, true);
				--m_InUpdate;
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}
		public ExternalLed(System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
		{
			bool RecordSuccess = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults(root != null, false);
				--m_InUpdate;
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}
		public ExternalLed(bool FormInitSection) : base(FormInitSection)
		{
			bool RecordSuccess = false;
			try
			{
				_VCL_InitializeDefaults(FormInitSection, false);
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}
		public ExternalLed(System.ComponentModel.IContainer container) : base(container)
		{
			bool RecordSuccess = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults(container != null, false);
				--m_InUpdate;
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}
		public ExternalLed(System.ComponentModel.IComponent root) : base(root)
		{
			bool RecordSuccess = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults(root != null, false);
				--m_InUpdate;
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}
		public ExternalLed(int handle) : base(100)
		{
			bool RecordSuccess = false;
			try
			{
				_VCL_InitializeDefaults(false, true);
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}
		public ExternalLed() : base(100)
		{
			bool RecordSuccess = false;
			try
			{
				_VCL_InitializeDefaults(false, false);
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}

		//Releases owned resources before destruction
		private void BeforeDestruction()
		{
			// Returns at once if already disposed. Otherwise it clears the OnChange link on the
			// current handle and deletes the pin registration, then disposes Elements and the pin.
			if(m_IsDisposed) return;

			if(__VCL_TMP_Storage__ != null)
			{
				var LocalResource = __VCL_TMP_Storage__ as IDisposable;
				if(LocalResource != null) LocalResource.Dispose();
			}
			__m_VCL_OnChangeDispatch.ClearReff(Get_Own_Handle(), "OnChange");
			OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
			if(__m_VCL_Elements != null) __m_VCL_Elements.Dispose();
			var LocalPinResource = (object)__m_VCL_InputPin as IDisposable;
			if(LocalPinResource != null) LocalPinResource.Dispose();
		}

		protected override void Dispose(bool Disposing)
		{
			if(!Disposing)
			{
				base.Dispose(false);
				return;
			}

			// Cleanup sits in try so that base.Dispose(true) runs even if it throws.
			try
			{
				BeforeDestruction();
			}
			finally
			{
				base.Dispose(true);
			}
		}
	}

}
