/*
 * ExternalLevelLed keeps Value, Max and Min either in a temporary managed storage object or in the
 * native instance behind its VCL handle. While there is no own handle, the setters create that
 * storage and record values in it. VCL_PopulateFromStorage later copies the assigned values to the
 * native side and drops the storage. Getters read the storage first, then the native instance, and
 * otherwise return 0.0. Initialization builds the Elements collection and the registered InputPin
 * before deferring to the base class, and disposal unregisters and disposes them.
 */
namespace Ixvotix.InstrumentLab
{
	/// <summary>External LED control with gradually changing intensity and/or color based on the input value.</summary>
	[System.ComponentModel.Description("Abstract base class for external level LED components.")]
	[System.ComponentModel.ToolboxItem(false)]
	public class ExternalLevelLed : BasicLevelLed
	{
		/// <summary>
		/// Holds pending property values while the storage exists; IsAssigned tells which of the
		/// three were actually set, so unset ones are not copied later.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			/// <summary>Specifies the value of the component.</summary>
			public Vcl.VclTmpStorage<double> Value;
			/// <summary>Specifies the maximal value the component can hold.</summary>
			public Vcl.VclTmpStorage<double> Max;
			/// <summary>Specifies the minimal value the component can hold.</summary>
			public Vcl.VclTmpStorage<double> Min;
		}

		private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
		/// <summary>
		/// Non-null means property reads and writes go to this object instead of the native
		/// instance; Get_Has_Storage reports exactly this.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		private Ixvotix.SignalLab.GaugeComponentElements __m_VCL_Elements;

		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		/// <summary>
		/// The new storage is stored in the field only after the snapshot, so the Value, Max and
		/// Min getters used for it still read the native instance rather than the empty storage.
		/// </summary>
		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			if (__VCL_TMP_Storage__ == null)
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
				// Without an own handle the storage starts with no slots assigned.
				if (Get_Own_Handle() != 0)
				{
					storage.Value.Set(Value);
					storage.Max.Set(Max);
					storage.Min.Set(Min);
				}
				__VCL_TMP_Storage__ = storage;
			}
			base.VCL_PopulateStorage(InvalidateHandle);
		}

		public override void VCL_PopulateFromStorage()
		{
			// Values are applied only when both a native handle and pending storage exist;
			// otherwise only the base call runs.
			if (Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null)
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// The field is cleared before assigning, so each setter takes its native branch
				// instead of writing back into the storage being drained.
				__VCL_TMP_Storage__ = null;
				if (storage.Value.IsAssigned())
					Value = storage.Value.Get();
				if (storage.Max.IsAssigned())
					Max = storage.Max.Get();
				if (storage.Min.IsAssigned())
					Min = storage.Min.Get();
				System.IDisposable disposable = storage as System.IDisposable;
				if (disposable != null)
					disposable.Dispose();
			}
			base.VCL_PopulateFromStorage();
		}

		/// <summary>The real or ranged real input pin of the component.</summary>
		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.Description("The real or ranged real input pin of the component.")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public OpenWire.Proxy.SinkPin InputPin
		{
			get { return __m_VCL_InputPin; }
			// The assigned value is wrapped in a new SinkPin owned by this component under the
			// name "InputPin", and that pin is registered.
			set
			{
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin", value);
				OpenWire.Proxy.Pin.OWPinRegister(InputPin);
			}
		}

		/// <summary>Allows adding component elements.</summary>
		[System.ComponentModel.Description("Allows adding component elements.")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public Ixvotix.SignalLab.GaugeComponentElements Elements
		{
			get { return __m_VCL_Elements; }
			set
			{
				// The current collection is detached as a child before a new one is built from the
				// assigned value.
				Remove_VCL_Child(__m_VCL_Elements);
				__m_VCL_Elements = new Ixvotix.SignalLab.GaugeComponentElements(this, "Elements", value);
			}
		}

		/// <summary>Specifies the value of the component.</summary>
		[System.ComponentModel.Description("Specifies the value of the component.")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public double Value
		{
			get
			{
				// Precedence is storage, then native property, then 0.0; for example, setting
				// Value to 5 before a handle exists makes this getter return 5 from storage.
				if (__VCL_TMP_Storage__ != null)
					return __VCL_TMP_Storage__.Value.Get();
				if (Get_Own_Handle() != 0)
					return Vcl.Native.Access.VCL_GetDoubleProperty(Get_VCL_Handle(), "Value");
				return 0.0;
			}
			set
			{
				// Storage is created only when there is no own handle; with a handle and no
				// storage the value goes straight to the native "Value" property.
				if ((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if (__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Value.Set(value);
				else
					Vcl.Native.Access.VCL_SetDoubleProperty(Get_VCL_Handle(), "Value", value);
			}
		}

		/// <summary>Specifies the maximal value the component can hold.</summary>
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("Specifies the maximal value the component can hold.")]
		public double Max
		{
			get
			{
				// Same storage-first lookup as Value, against the native "Max" property.
				if (__VCL_TMP_Storage__ != null)
					return __VCL_TMP_Storage__.Max.Get();
				if (Get_Own_Handle() != 0)
					return Vcl.Native.Access.VCL_GetDoubleProperty(Get_VCL_Handle(), "Max");
				return 0.0;
			}
			set
			{
				// Same routing as the Value setter, for the native "Max" property.
				if ((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if (__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Max.Set(value);
				else
					Vcl.Native.Access.VCL_SetDoubleProperty(Get_VCL_Handle(), "Max", value);
			}
		}

		/// <summary>Specifies the minimal value the component can hold.</summary>
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("Specifies the minimal value the component can hold.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public double Min
		{
			get
			{
				// Same storage-first lookup as Value, against the native "Min" property.
				if (__VCL_TMP_Storage__ != null)
					return __VCL_TMP_Storage__.Min.Get();
				if (Get_Own_Handle() != 0)
					return Vcl.Native.Access.VCL_GetDoubleProperty(Get_VCL_Handle(), "Min");
				return 0.0;
			}
			set
			{
				// Same routing as the Value setter, for the native "Min" property.
				if ((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if (__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Min.Set(value);
				else
					Vcl.Native.Access.VCL_SetDoubleProperty(Get_VCL_Handle(), "Min", value);
			}
		}

		public override void _VCL_RegisterPins()
		{
			// The input pin is registered before the base class registers its own pins.
			OpenWire.Proxy.Pin.OWPinRegister(InputPin);
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			// The input pin is removed before the base class unregisters its own pins.
			OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
			base._VCL_UnRegisterPins();
		}

		public override void VCL_DestroyIntStorge()
		{
			// Pending values are discarded without being applied, then the elements and the base
			// class drop their storage.
			if (__VCL_TMP_Storage__ != null)
			{
				System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
				if (disposable != null)
					disposable.Dispose();
				__VCL_TMP_Storage__ = null;
			}
			__m_VCL_Elements.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// The Opened argument is not used here: the base always receives true after the collection
		/// and pin are rebuilt.
		/// </summary>
		protected new void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
		{
			// Any earlier Elements child is detached before a fresh collection replaces it.
			Remove_VCL_Child(__m_VCL_Elements);
			__m_VCL_Elements = new Ixvotix.SignalLab.GaugeComponentElements(this, "Elements");
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin");
			// The new pin is registered right away, so it is known before base initialization
			// runs.
			OpenWire.Proxy.Pin.OWPinRegister(InputPin);
			base._VCL_InitializeDefaults(FormInitSection, true);
		}

		/// <summary>Initializes a new instance of the component.</summary>
		/// <param name="root">The owner form of the component if any.</param>
		/// <param name="FormInitSection">Use this parameter to initialize the own handle now.</param>
		public ExternalLevelLed(System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002) : base(root, FormInitSection, false)
		{
			// If initialization throws, initialized stays false and the finally block disposes the
			// partly built component before the exception leaves the constructor.
			bool initialized = false;
			try
			{
				// The update counter is raised only for the duration of initialization.
				m_InUpdate = m_InUpdate + 1;
				_VCL_InitializeDefaults(root != null, true);
				m_InUpdate = m_InUpdate - 1;
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>Initializes a new instance of the component.</summary>
		/// <param name="root">The owner form of the component if any.</param>
		/// <param name="FormInitSection">Use this parameter to initialize the own handle now.</param>
		public ExternalLevelLed(System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
		{
			bool initialized = false;
			try
			{
				m_InUpdate = m_InUpdate + 1;
				_VCL_InitializeDefaults(root != null, false);
				m_InUpdate = m_InUpdate - 1;
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>Initializes a new instance of the component.</summary>
		/// <param name="FormInitSection">Use this parameter to initialize the own handle now.</param>
		public ExternalLevelLed(bool FormInitSection) : base(FormInitSection)
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(FormInitSection, false);
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>Initializes a new instance of the component.</summary>
		/// <param name="container">The owner container of the component.</param>
		public ExternalLevelLed(System.ComponentModel.IContainer container) : base(container)
		{
			bool initialized = false;
			try
			{
				m_InUpdate = m_InUpdate + 1;
				_VCL_InitializeDefaults(container != null, false);
				m_InUpdate = m_InUpdate - 1;
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>Initializes a new instance of the component.</summary>
		/// <param name="root">The owner form of the component if any.</param>
		public ExternalLevelLed(System.ComponentModel.IComponent root) : base(root)
		{
			bool initialized = false;
			try
			{
				m_InUpdate = m_InUpdate + 1;
				_VCL_InitializeDefaults(root != null, false);
				m_InUpdate = m_InUpdate - 1;
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Unlike the parameterless constructor, this one passes Opened as true.
		/// </summary>
		public ExternalLevelLed(int __unnamed000) : base(100)
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(false, true);
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		public ExternalLevelLed() : base(100)
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(false, false);
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Returns at once if already disposed; otherwise storage, input pin and elements are
		/// released in that order.
		/// </summary>
		private void ReleaseResources()
		{
			if (m_IsDisposed)
				return;

			if (__VCL_TMP_Storage__ != null)
			{
				System.IDisposable storage = __VCL_TMP_Storage__ as System.IDisposable;
				if (storage != null)
					storage.Dispose();
			}
			// The pin is unregistered before it is disposed below.
			OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
			System.IDisposable elements = __m_VCL_Elements;
			if (elements != null)
				elements.Dispose();
			System.IDisposable inputPin = __m_VCL_InputPin as System.IDisposable;
			if (inputPin != null)
				inputPin.Dispose();
		}

		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					// The base dispose sits in finally, so it runs even if releasing this class's
					// resources throws.
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
	}
}
