/*
 * Wraps native gauge objects in .NET components. SegmentGauge and its layer subclass open a native
 * object, and the two element classes build on the same base. Value, Max and Min go either to a
 * temporary managed storage object or straight to the native handle through named property calls.
 * Storage is created when a property is set before a handle exists. VCL_PopulateFromStorage later
 * writes any assigned values to the handle and drops the storage. Each constructor runs
 * _VCL_InitializeDefaults, which loads the library, opens the native object unless told it is
 * already open, copies the native Color into BackColor, and creates pins or child objects before
 * chaining to the base.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using OpenWire;
using Vcl;
using Ixvotix;
using Ixvotix.SignalLab;
using Ixvotix.InstrumentLab.Native;
using Ixvotix.Design;

namespace Ixvotix.InstrumentLab
{
	[ Designer(typeof(Ixvotix.Design.InstrumentLab.LocalControlDesigner)) ]
	[Description("7, 9, 14 or 16 segment gauge.")]
	[System.Drawing.ToolboxBitmap(typeof(SegmentGauge))]
	[System.ComponentModel.ToolboxItem(true)]
	[System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	public class SegmentGauge : Ixvotix.InstrumentLab.BasicSegmentGauge
	{
		/// <summary>
		/// Buffers Value, Max and Min while they cannot go to the handle. The fields are not
		/// created here; Set, Get and IsAssigned are called on them directly, and IsAssigned
		/// decides which ones are copied back.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<double> Value;
			public VclTmpStorage<double> Max;
			public VclTmpStorage<double> Min;
		}

		/// <summary>
		/// Returns the constant 2. All four classes in this file override it with the same value.
		/// </summary>
		protected override int GetIntColorType()
		{
			int ResultValue = 2;
			return ResultValue;
		}
		/// <summary>
		/// Null until _VCL_InitializeDefaults creates the pin. The InputPin setter replaces it.
		/// </summary>
		private OpenWire.Proxy.SinkPin __m_VCL_InputPin = null;
		/// <summary>
		/// When non-null, the property getters and setters use this storage instead of the handle,
		/// so it must be cleared before values can reach the native object.
		/// </summary>
		private SegmentGauge.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
	[Description("The real or ranged real input pin of the component.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Category("OpenWire")]
public OpenWire.Proxy.SinkPin InputPin
		{
			get
			{
				OpenWire.Proxy.SinkPin AValue = __m_VCL_InputPin;
				return AValue;
			}
			// Does not keep the assigned object: it wraps the value in a new SinkPin owned by this
			// component and registers that new pin.
			set
			{
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin", value);
				OpenWire.Proxy.Pin.OWPinRegister(InputPin);
			}
		}
		/// <summary>
		/// True while Value, Max and Min are buffered in managed storage rather than held by the
		/// handle.
		/// </summary>
		public override bool Get_Has_Storage()
		{
			bool result;
			if(__VCL_TMP_Storage__ != null)
				result = true;
			else
				result = false;
			return result;
		}
		/// <summary>
		/// Existing storage is kept as it is; only a missing one is created. The base call runs in
		/// both cases.
		/// </summary>
		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			if(__VCL_TMP_Storage__ == null)
			{
				SegmentGauge.__T_VCL_TMP_STORAGE__ AStorage = new SegmentGauge.__T_VCL_TMP_STORAGE__();
				if(Get_Own_Handle() != 0)
				{
					// The storage field is still null at this point, so these getters read through
					// the handle. Assigning the field first would make them read the empty new
					// storage instead.
					AStorage.Value.Set(Value);
					AStorage.Max.Set(Max);
					AStorage.Min.Set(Min);
				}

				__VCL_TMP_Storage__ = AStorage;
			}

			base.VCL_PopulateStorage(InvalidateHandle);
		}
		/// <summary>
		/// Copies only happens when Get_Own_Handle is nonzero and storage exists. Without a handle
		/// the buffered values stay where they are, and the base call still runs.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			if(Get_Own_Handle() != 0)
			{
				if(__VCL_TMP_Storage__ != null)
				{
					SegmentGauge.__T_VCL_TMP_STORAGE__ AStorage = __VCL_TMP_Storage__;
					// The field is cleared before the setters run. Each setter then sees null
					// storage with a handle present and writes through VCL_SetDoubleProperty
					// instead of storing back into this object.
					__VCL_TMP_Storage__ = null;
					if(AStorage.Value.IsAssigned())
						Value = AStorage.Value.Get();
					if(AStorage.Max.IsAssigned())
						Max = AStorage.Max.Get();
					if(AStorage.Min.IsAssigned())
						Min = AStorage.Min.Get();
					{
						// Dispose runs only if the storage type implements IDisposable.
						IDisposable AStorage1 = AStorage as IDisposable;
						if(AStorage1 != null)
							AStorage1.Dispose();
					}

				}
			}

			base.VCL_PopulateFromStorage();
		}
	[Description("Specifies the value of the component.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
public double Value
		{
			// Looks in storage first, then at the handle's "Value" property when Get_Own_Handle is
			// nonzero, and otherwise returns 0. A fresh component with neither reads 0.
			get
			{
				double AValue;
				if(__VCL_TMP_Storage__ != null)
					AValue = __VCL_TMP_Storage__.Value.Get();
				else
				if(Get_Own_Handle() != 0)
				{
					double nativeValue = Vcl.Native.Access.VCL_GetDoubleProperty(this.Get_VCL_Handle(), "Value");
					AValue = nativeValue;
				}
				else
					AValue = 0;
				return AValue;
			}
			set
			{
				// Without a handle, the first set creates storage. Setting Value to 5 before a
				// handle exists stores 5, and the getter returns 5 until the storage is populated
				// to the handle. Once storage exists, writes go there even if a handle appears.
				if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
					__VCL_TMP_Storage__ = new SegmentGauge.__T_VCL_TMP_STORAGE__();
				if(__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Value.Set(value);
				else
					Vcl.Native.Access.VCL_SetDoubleProperty(this.Get_VCL_Handle(), "Value", value);
			}
		}
	[Description("Specifies the maximal value the component can hold.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
public double Max
		{
			// Routed like Value, using the Max storage field and the "Max" native property. If
			// storage was created by another setter, this reads the storage field even when Max
			// was never set there.
			get
			{
				double AValue;
				if(__VCL_TMP_Storage__ != null)
					AValue = __VCL_TMP_Storage__.Max.Get();
				else
				if(Get_Own_Handle() != 0)
				{
					double nativeValue = Vcl.Native.Access.VCL_GetDoubleProperty(this.Get_VCL_Handle(), "Max");
					AValue = nativeValue;
				}
				else
					AValue = 0;
				return AValue;
			}
			set
			{
				if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
					__VCL_TMP_Storage__ = new SegmentGauge.__T_VCL_TMP_STORAGE__();
				if(__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Max.Set(value);
				else
					Vcl.Native.Access.VCL_SetDoubleProperty(this.Get_VCL_Handle(), "Max", value);
			}
		}
	[Description("Specifies the minimal value the component can hold.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
public double Min
		{
			// Routed like Value, using the Min storage field and the "Min" native property. It
			// reads 0 when there is neither storage nor a handle.
			get
			{
				double AValue;
				if(__VCL_TMP_Storage__ != null)
					AValue = __VCL_TMP_Storage__.Min.Get();
				else
				if(Get_Own_Handle() != 0)
				{
					double nativeValue = Vcl.Native.Access.VCL_GetDoubleProperty(this.Get_VCL_Handle(), "Min");
					AValue = nativeValue;
				}
				else
					AValue = 0;
				return AValue;
			}
			set
			{
				if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
					__VCL_TMP_Storage__ = new SegmentGauge.__T_VCL_TMP_STORAGE__();
				if(__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Min.Set(value);
				else
					Vcl.Native.Access.VCL_SetDoubleProperty(this.Get_VCL_Handle(), "Min", value);
			}
		}
//Register Pins
		public override void _VCL_RegisterPins()
		{
			// Registers this class's pin before the base registers its own. _VCL_UnRegisterPins
			// mirrors this with OWPinDeleted in the same order.
			OpenWire.Proxy.Pin.OWPinRegister(InputPin);
			base._VCL_RegisterPins();
		}
//UnRegister Pins
		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
			base._VCL_UnRegisterPins();
		}
		public override void VCL_DestroyIntStorge()
		{
			// Drops the buffered values without writing them to the handle. The storage is
			// disposed only if it implements IDisposable, and the field is always cleared.
			if(__VCL_TMP_Storage__ != null)
			{
				IDisposable AStorage = __VCL_TMP_Storage__ as IDisposable;
				if(AStorage != null)
					AStorage.Dispose();
				__VCL_TMP_Storage__ = null;
			}

			base.VCL_DestroyIntStorge();
		}
		public override void MakeVCLInstance(bool FromAddRange)
		{
			// Does nothing while m_InUpdate is nonzero, which is the case inside the constructors
			// that raise it. Otherwise it reinitializes with Opened false, so OpenVcl runs. Unless
			// FromAddRange is set, buffered values are then discarded.
			if(m_InUpdate == 0)
			{
				_VCL_InitializeDefaults( false, false );
				if(!FromAddRange)
					VCL_DestroyIntStorge();
			}

		}

		/// <summary>
		/// Runs in this order: library load, OpenVcl unless Opened, Color into BackColor, a new
		/// pin, then the base with Opened true. Passing true stops the base from opening a native
		/// object of its own.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			TILSegmentGauge._LoagVCLLibrary_();
			if(!Opened)
				OpenVcl( "TILSegmentGauge", FormInitSection, !( !m_FromDesignMode && m_InUpdate != 0 ) );
			if(this.Get_VCL_Handle() != 0)
			{
				// fInInit is saved and restored around the BackColor assignment, so the assignment
				// leaves the flag as it was.
				bool AInInit = fInInit;
				uint nativeValue = Vcl.Native.Access.VCL_GetCardinalProperty(this.Get_VCL_Handle(), "Color");
				Color AColor = Vcl.Native.Access.GetFromAlphaColorVCL(nativeValue);
				BackColor = AColor;
				fInInit = AInInit;
			}

			// Each run replaces the pin, including runs started by MakeVCLInstance.
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin");
			OpenWire.Proxy.Pin.OWPinRegister(InputPin);
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
//Constructors
		public SegmentGauge( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false )
		{
			// If initialization throws, the finally block disposes the base and the exception
			// still propagates. m_InUpdate is then left raised.
			bool ACompleted = false;
			try
			{
			m_InUpdate ++;
			// The double negation is just root != null. That value, not the FormInitSection
			// parameter, is passed as FormInitSection. Opened is true, so OpenVcl is skipped.
			_VCL_InitializeDefaults( !( !( root != null ) ), true );
			m_InUpdate --;
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public SegmentGauge( System.ComponentModel.IComponent root, bool FormInitSection ):base(root, FormInitSection, false)
		{
			bool ACompleted = false;
			try
			{
			// Raising m_InUpdate makes MakeVCLInstance a no-op during initialization and affects
			// OpenVcl's third argument. Opened is false here, so the native object is opened.
			m_InUpdate ++;
			_VCL_InitializeDefaults( !( !( root != null ) ), false );
			m_InUpdate --;
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public SegmentGauge( bool FormInitSection ):base(FormInitSection)
		{
			bool ACompleted = false;
			try
			{
			// This constructor does not raise m_InUpdate and passes its FormInitSection through
			// unchanged.
			_VCL_InitializeDefaults( FormInitSection, false );
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public SegmentGauge( System.ComponentModel.IContainer container ):base(container)
		{
			bool ACompleted = false;
			try
			{
			m_InUpdate ++;
			// The container's presence, as container != null, becomes the FormInitSection flag.
			_VCL_InitializeDefaults( !( !( container != null ) ), false );
			m_InUpdate --;
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public SegmentGauge( System.ComponentModel.IComponent root ):base(root)
		{
			bool ACompleted = false;
			try
			{
			m_InUpdate ++;
			_VCL_InitializeDefaults( !( !( root != null ) ), false );
			m_InUpdate --;
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public SegmentGauge( int nothing ):base((int)(100))
		{
			bool ACompleted = false;
			try
			{
			// The int parameter is not read. Opened is true, so this class does not call OpenVcl.
			_VCL_InitializeDefaults( false, true );
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public SegmentGauge():base((int)(100))
		{
			bool ACompleted = false;
			try
			{
			// Opened is false and m_InUpdate is not raised, so OpenVcl receives true as its third
			// argument unless m_InUpdate was raised elsewhere.
			_VCL_InitializeDefaults( false, false );
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
//Destructor
		void DisposeOwnedResources()
		{
			// Returns at once if already disposed. Otherwise it disposes storage if it is
			// disposable, deletes the pin's registration, then disposes the pin if it implements
			// IDisposable. The storage field is not cleared here.
			if(m_IsDisposed)
			return;
			if(__VCL_TMP_Storage__ != null)
			{
				IDisposable ASubject = __VCL_TMP_Storage__ as IDisposable;
				if(ASubject != null)
					ASubject.Dispose();
			}

			OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
			{
				IDisposable ASubject = __m_VCL_InputPin as IDisposable;
				if(ASubject != null)
					ASubject.Dispose();
			}

		}
		protected override void Dispose( bool disposing )
		{
			// Owned resources are released first. The finally block makes base.Dispose(true) run
			// even if that release throws; the finalizer path calls only the base.
			if(disposing)
			{
				try
				{
				DisposeOwnedResources();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
				base.Dispose( false );
		}
	}
	/// <summary>
	/// Opens "TILSegmentGaugeLayer" and adds no pin or property of its own. InputPin, Value, Max
	/// and Min come from SegmentGauge.
	/// </summary>
	[Description("Layer drawing 7, 9, 14 or 16 segment gauge.")]
	[System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.ToolboxItem(false)]
	public class SegmentGaugeLayer : Ixvotix.InstrumentLab.SegmentGauge
	{
		protected override int GetIntColorType()
		{
			int ResultValue = 2;
			return ResultValue;
		}
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}
		/// <summary>
		/// Calls the layer's own _VCL_InitializeDefaults, which hides SegmentGauge's and is not an
		/// override.
		/// </summary>
		public override void MakeVCLInstance(bool FromAddRange)
		{
			if(m_InUpdate == 0)
			{
				_VCL_InitializeDefaults( false, false );
				if(!FromAddRange)
					VCL_DestroyIntStorge();
			}

		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// The base call below runs SegmentGauge's initialization with Opened true. That loads
			// its library, skips OpenVcl, reads Color again and creates the pin.
			TILSegmentGaugeLayer._LoagVCLLibrary_();
			if(!Opened)
				OpenVcl( "TILSegmentGaugeLayer", FormInitSection, !( !m_FromDesignMode && m_InUpdate != 0 ) );
			if(this.Get_VCL_Handle() != 0)
			{
				bool AInInit = fInInit;
				uint nativeValue = Vcl.Native.Access.VCL_GetCardinalProperty(this.Get_VCL_Handle(), "Color");
				Color AColor = Vcl.Native.Access.GetFromAlphaColorVCL(nativeValue);
				BackColor = AColor;
				fInInit = AInInit;
			}

			base._VCL_InitializeDefaults( FormInitSection, true );
		}
//Constructors
		public SegmentGaugeLayer( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false )
		{
			// The base constructor has already run SegmentGauge's own initialization, because
			// these initialization methods are not virtual; this call then runs the layer's.
			bool ACompleted = false;
			try
			{
			m_InUpdate ++;
			_VCL_InitializeDefaults( !( !( root != null ) ), true );
			m_InUpdate --;
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public SegmentGaugeLayer( System.ComponentModel.IComponent root, bool FormInitSection ):base(root, FormInitSection, false)
		{
			bool ACompleted = false;
			try
			{
			m_InUpdate ++;
			_VCL_InitializeDefaults( !( !( root != null ) ), false );
			m_InUpdate --;
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public SegmentGaugeLayer( bool FormInitSection ):base(FormInitSection)
		{
			bool ACompleted = false;
			try
			{
			_VCL_InitializeDefaults( FormInitSection, false );
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public SegmentGaugeLayer( System.ComponentModel.IComponent root ):base(root)
		{
			bool ACompleted = false;
			try
			{
			m_InUpdate ++;
			_VCL_InitializeDefaults( !( !( root != null ) ), false );
			m_InUpdate --;
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public SegmentGaugeLayer( int nothing ):base((int)(100))
		{
			bool ACompleted = false;
			try
			{
			// Opened is true, so neither this class nor the chained SegmentGauge initialization
			// calls OpenVcl.
			_VCL_InitializeDefaults( false, true );
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public SegmentGaugeLayer():base((int)(100))
		{
			bool ACompleted = false;
			try
			{
			_VCL_InitializeDefaults( false, false );
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
	}
	/// <summary>
	/// Its initialization only forwards to the base with Opened true, so this class loads no
	/// library and opens no native object itself.
	/// </summary>
	[Description("Abstract base class for segment gauge component elements.")]
	[System.ComponentModel.ToolboxItem(false)]
	public class BasicSegmentGaugeElement : Ixvotix.InstrumentLab.BasicSegmentGauge
	{
		protected override int GetIntColorType()
		{
			int ResultValue = 2;
			return ResultValue;
		}
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// Whatever Opened is passed, the base always receives true.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
//Constructors
		public BasicSegmentGaugeElement( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false )
		{
			bool ACompleted = false;
			try
			{
			m_InUpdate ++;
			_VCL_InitializeDefaults( !( !( root != null ) ), true );
			m_InUpdate --;
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public BasicSegmentGaugeElement( System.ComponentModel.IComponent root, bool FormInitSection ):base(root, FormInitSection, false)
		{
			bool ACompleted = false;
			try
			{
			m_InUpdate ++;
			_VCL_InitializeDefaults( !( !( root != null ) ), false );
			m_InUpdate --;
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public BasicSegmentGaugeElement( bool FormInitSection ):base(FormInitSection)
		{
			bool ACompleted = false;
			try
			{
			_VCL_InitializeDefaults( FormInitSection, false );
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public BasicSegmentGaugeElement( System.ComponentModel.IContainer container ):base(container)
		{
			bool ACompleted = false;
			try
			{
			m_InUpdate ++;
			_VCL_InitializeDefaults( !( !( container != null ) ), false );
			m_InUpdate --;
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public BasicSegmentGaugeElement( System.ComponentModel.IComponent root ):base(root)
		{
			bool ACompleted = false;
			try
			{
			m_InUpdate ++;
			_VCL_InitializeDefaults( !( !( root != null ) ), false );
			m_InUpdate --;
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public BasicSegmentGaugeElement( int nothing ):base((int)(100))
		{
			bool ACompleted = false;
			try
			{
			_VCL_InitializeDefaults( false, true );
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public BasicSegmentGaugeElement():base((int)(100))
		{
			bool ACompleted = false;
			try
			{
			_VCL_InitializeDefaults( false, false );
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
	}
	/// <summary>
	/// Owns two child objects, Position and Size, which are created in _VCL_InitializeDefaults and
	/// disposed in DisposeOwnedResources.
	/// </summary>
	[Description("Component element drawing internal data 7, 9, 14 or 16 segment gauge.")]
	[System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.ToolboxItem(false)]
	public class SegmentGaugeElement : Ixvotix.InstrumentLab.BasicSegmentGaugeElement
	{
		/// <summary>
		/// Non-null once any constructor has completed initialization.
		/// </summary>
		private Ixvotix.SignalLab.ElementOffsets __m_VCL_Position = null;
		private Ixvotix.SignalLab.Element2DSize __m_VCL_Size = null;
		protected override int GetIntColorType()
		{
			int ResultValue = 2;
			return ResultValue;
		}
	[Description("Specifies the X,Y position of the element.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
public Ixvotix.SignalLab.ElementOffsets Position
		{
			get
			{
				SignalLab.ElementOffsets AValue = __m_VCL_Position;
				return AValue;
			}
			set
			{
				// The current child is removed, and a new ElementOffsets is built from the
				// assigned value; the assigned object itself is not stored.
				this.Remove_VCL_Child(__m_VCL_Position);
				__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position", value);
			}
		}
	[Description("Specifies the size of the element.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
public Ixvotix.SignalLab.Element2DSize Size
		{
			get
			{
				SignalLab.Element2DSize AValue = __m_VCL_Size;
				return AValue;
			}
			set
			{
				// Same pattern as Position: the old child is removed and a new Element2DSize is
				// built from the value.
				this.Remove_VCL_Child(__m_VCL_Size);
				__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize(this, "Size", value);
			}
		}
		public override void VCL_DestroyIntStorge()
		{
			// Relies on both children existing, which _VCL_InitializeDefaults ensures before any
			// constructor returns.
			__m_VCL_Position.VCL_DestroyIntStorge();
			__m_VCL_Size.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		public override void MakeVCLInstance(bool FromAddRange)
		{
			if(m_InUpdate == 0)
			{
				// Reinitializing recreates Position and Size, so values set on the earlier
				// children are not carried over unless the native side keeps them.
				_VCL_InitializeDefaults( false, false );
				if(!FromAddRange)
					VCL_DestroyIntStorge();
			}

		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			TILSegmentGaugeElement._LoagVCLLibrary_();
			if(!Opened)
				OpenVcl( "TILSegmentGaugeElement", FormInitSection, !( !m_FromDesignMode && m_InUpdate != 0 ) );
			if(this.Get_VCL_Handle() != 0)
			{
				bool AInInit = fInInit;
				uint nativeValue = Vcl.Native.Access.VCL_GetCardinalProperty(this.Get_VCL_Handle(), "Color");
				Color AColor = Vcl.Native.Access.GetFromAlphaColorVCL(nativeValue);
				BackColor = AColor;
				fInInit = AInInit;
			}

			// Removal comes before replacement so the old child is detached from this component.
			// On the first run the fields are still null.
			this.Remove_VCL_Child(__m_VCL_Position);
			__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position");
			this.Remove_VCL_Child(__m_VCL_Size);
			__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize(this, "Size");
			// Chains to BasicSegmentGaugeElement, which passes Opened true further down, so only
			// this class opens a native object.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
//Constructors
		public SegmentGaugeElement( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false )
		{
			bool ACompleted = false;
			try
			{
			m_InUpdate ++;
			// Opened is true here, so "TILSegmentGaugeElement" is not opened by this constructor.
			_VCL_InitializeDefaults( !( !( root != null ) ), true );
			m_InUpdate --;
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public SegmentGaugeElement( System.ComponentModel.IComponent root, bool FormInitSection ):base(root, FormInitSection, false)
		{
			bool ACompleted = false;
			try
			{
			m_InUpdate ++;
			_VCL_InitializeDefaults( !( !( root != null ) ), false );
			m_InUpdate --;
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public SegmentGaugeElement( bool FormInitSection ):base(FormInitSection)
		{
			bool ACompleted = false;
			try
			{
			_VCL_InitializeDefaults( FormInitSection, false );
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public SegmentGaugeElement( System.ComponentModel.IComponent root ):base(root)
		{
			bool ACompleted = false;
			try
			{
			m_InUpdate ++;
			_VCL_InitializeDefaults( !( !( root != null ) ), false );
			m_InUpdate --;
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public SegmentGaugeElement( int nothing ):base((int)(100))
		{
			bool ACompleted = false;
			try
			{
			_VCL_InitializeDefaults( false, true );
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
		public SegmentGaugeElement():base((int)(100))
		{
			bool ACompleted = false;
			try
			{
			_VCL_InitializeDefaults( false, false );
			ACompleted = true;
			}
			finally
			{
				if(!ACompleted)
					base.Dispose(true);
			}
		}
//Destructor
		void DisposeOwnedResources()
		{
			// Unlike SegmentGauge, there is no pin or storage to release; only Position and then
			// Size are disposed, each when it implements IDisposable.
			if(m_IsDisposed)
			return;
			{
				IDisposable ASubject = __m_VCL_Position as IDisposable;
				if(ASubject != null)
					ASubject.Dispose();
			}

			{
				IDisposable ASubject = __m_VCL_Size as IDisposable;
				if(ASubject != null)
					ASubject.Dispose();
			}

		}
		protected override void Dispose( bool disposing )
		{
			// The same pattern as SegmentGauge: base.Dispose(true) runs in finally even if
			// releasing the children throws.
			if(disposing)
			{
				try
				{
				DisposeOwnedResources();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
				base.Dispose( false );
		}
	}
}
