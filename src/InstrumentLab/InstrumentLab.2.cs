/*
 * Wraps native gauge objects behind designer-visible components that reach those objects through
 * integer handles, where a zero handle means there is no native object yet.
 * ExternalGaugeControlHandElement builds itself through _VCL_InitializeDefaults: it loads the
 * native library, opens the native element unless told it is already open, registers a fresh
 * StatePin, and rebuilds its Hand wrapper around the native hand handle or zero. AngularGaugeScale
 * routes MinAngle and MaxAngle either to native float properties or to a temporary buffer used
 * while no handle exists. VCL_PopulateStorage fills that buffer and VCL_PopulateFromStorage later
 * writes it back once a handle exists, so the two calls must come in that order.
 */
namespace Ixvotix.InstrumentLab
{
	[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description("Component element drawing external user controllable data angular gauge hand.")]
	public class ExternalGaugeControlHandElement : BasicExternalGaugeHandElement
	{
		/// <summary>
		/// Created in _VCL_InitializeDefaults and replaced by the StatePin setter; __ReleaseHandles
		/// deletes its registration and disposes it.
		/// </summary>
		private OpenWire.Proxy.StatePin __m_VCL_StatePin;

		public override void VCL_PopulateFromStorage()
		{
			// Only with a live native element can the Hand wrapper be rebuilt on the native hand
			// handle; the old wrapper is passed as the source argument, after being detached as a
			// child, so its settings can be carried into the new one.
			if( Get_Own_Handle() != 0 )
			{
				Remove_VCL_Child( this.__m_VCL_Hand );
				this.__m_VCL_Hand = new ControlAngularGaugeHand( this, Ixvotix.InstrumentLab.Native.TILExternalGaugeControlHandElement.GetHand(this.Get_Own_Handle()), this.__m_VCL_Hand );
			}
			base.VCL_PopulateFromStorage();
		}

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("The real or ranged real state pin of the component.")]
		public OpenWire.Proxy.StatePin StatePin
		{
			get
			{
				OpenWire.Proxy.StatePin local =  this.__m_VCL_StatePin;
				return local;
			}
			set
			{
				// Wraps the assigned value in a new pin named "StatePin" and registers it by
				// reading the property back, so the pin just built is the one registered.
				this.__m_VCL_StatePin = new OpenWire.Proxy.StatePin(this, "StatePin", value);
				OpenWire.Proxy.Pin.OWPinRegister(this.StatePin);
			}
		}

		private ControlAngularGaugeHand __m_VCL_Hand;

		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("Specifies the Gauge Hand properties.")]
		public ControlAngularGaugeHand Hand
		{
			get
			{
				ControlAngularGaugeHand local =  this.__m_VCL_Hand;
				return local;
			}
			set
			{
				// Detaches the current wrapper before building the replacement; with a zero own
				// handle the new wrapper gets handle 0 and so is not tied to a native hand.
				Remove_VCL_Child( this.__m_VCL_Hand );
				if( Get_Own_Handle() != 0 )
					this.__m_VCL_Hand = new ControlAngularGaugeHand( this, Ixvotix.InstrumentLab.Native.TILExternalGaugeControlHandElement.GetHand(this.Get_Own_Handle()), value );
				else
					this.__m_VCL_Hand = new ControlAngularGaugeHand( this, 0, value );
			}
		}

		/// <summary>
		/// Paired with _VCL_UnRegisterPins; this class's pin is handled before the base class's
		/// pins in both directions.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister(this.StatePin);
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted(this.StatePin);
			base._VCL_UnRegisterPins();
		}

		public override void VCL_DestroyIntStorge()
		{
			// The hand's temporary storage is dropped before the base's, so child buffers go
			// before the element's own.
			this.__m_VCL_Hand.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		public override void MakeVCLInstance( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool FromAddRange )
		{
            // m_InUpdate is raised around initialization in the constructors that take a root, so
            // a call arriving during that window does nothing.
            if( m_InUpdate > 0 )
                return;
                
			// Opened is false here, so OpenVcl runs and the native element is created anew;
			// temporary storage is then discarded unless the call came from an add-range
			// operation.
			_VCL_InitializeDefaults( false, false );
            if( !FromAddRange )
				VCL_DestroyIntStorge();
		}
		
		/// <summary>
		/// Steps run in a fixed order: load the library, open the native element, create and
		/// register the pin, then rebuild Hand. Hand needs the handle that OpenVcl produces, and
		/// base is then called with Opened true.
		/// </summary>
		protected void _VCL_InitializeDefaults( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool FormInitSection, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool Opened )
		{
			Ixvotix.InstrumentLab.Native.TILExternalGaugeControlHandElement._LoagVCLLibrary_();
			if( ! Opened )
				OpenVcl( "TILExternalGaugeControlHandElement", FormInitSection, !( !m_FromDesignMode && ( m_InUpdate != 0 ) ) );
			this.__m_VCL_StatePin = new OpenWire.Proxy.StatePin(this, "StatePin");
			OpenWire.Proxy.Pin.OWPinRegister(this.StatePin);
			// The old hand wrapper, if any, is removed as a child before the fresh one is made, so
			// repeated initialization does not stack children.
			Remove_VCL_Child( this.__m_VCL_Hand );
			if( Get_Own_Handle() != 0 )
				this.__m_VCL_Hand = new ControlAngularGaugeHand( this, Ixvotix.InstrumentLab.Native.TILExternalGaugeControlHandElement.GetHand(this.Get_Own_Handle())  );
			else
				this.__m_VCL_Hand = new ControlAngularGaugeHand( this, 0  );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// The unnamed flag is ignored, but this overload passes Opened true, so OpenVcl is
		/// skipped; FormInitSection is true exactly when a root is given.
		/// </summary>
		public ExternalGaugeControlHandElement( System.ComponentModel.IComponent root, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool FormInitSection, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool _ ) : base( root, FormInitSection, false )
		{
			bool __vcl_dispose = false;
			bool __vcl_result = false;
			try
			{
				// The increment makes MakeVCLInstance a no-op while the defaults are being set.
				m_InUpdate++;
				_VCL_InitializeDefaults( (root != null)?(true):(false), true );
				m_InUpdate--;
				__vcl_result = true;
			}
			finally
			{
				if( (! __vcl_result) && __vcl_dispose )
					Dispose( true );
			}
		}

		/// <summary>
		/// Like the overload above but with Opened false, so the native element is opened here.
		/// </summary>
		public ExternalGaugeControlHandElement( System.ComponentModel.IComponent root, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool FormInitSection ) : base( root, FormInitSection, false )
		{
			bool __vcl_dispose = false;
			bool __vcl_result = false;
			try
			{
				m_InUpdate++;
				_VCL_InitializeDefaults( (root != null)?(true):(false), false );
				m_InUpdate--;
				__vcl_result = true;
			}
			finally
			{
				if( (! __vcl_result) && __vcl_dispose )
					Dispose( true );
			}
		}

		/// <summary>
		/// No root is involved, so m_InUpdate is left untouched and the caller's FormInitSection is
		/// passed through.
		/// </summary>
		public ExternalGaugeControlHandElement( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool FormInitSection ) : base( FormInitSection )
		{
			bool __vcl_dispose = false;
			bool __vcl_result = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				__vcl_result = true;
			}
			finally
			{
				if( (! __vcl_result) && __vcl_dispose )
					Dispose( true );
			}
		}

		/// <summary>
		/// FormInitSection follows whether root is non-null; the native element is opened here.
		/// </summary>
		public ExternalGaugeControlHandElement( System.ComponentModel.IComponent root ) : base( root )
		{
			bool __vcl_dispose = false;
			bool __vcl_result = false;
			try
			{
				m_InUpdate++;
				_VCL_InitializeDefaults( (root != null)?(true):(false), false );
				m_InUpdate--;
				__vcl_result = true;
			}
			finally
			{
				if( (! __vcl_result) && __vcl_dispose )
					Dispose( true );
			}
		}

		/// <summary>
		/// The base receives 100 and the native element is not opened; the integer argument is
		/// ignored.
		/// </summary>
		public ExternalGaugeControlHandElement( int _ ) : base( 100 )
		{
			bool __vcl_dispose = false;
			bool __vcl_result = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				__vcl_result = true;
			}
			finally
			{
				if( (! __vcl_result) && __vcl_dispose )
					Dispose( true );
			}
		}

		/// <summary>
		/// Same base call as above, but with Opened false, so the native element is opened during
		/// construction.
		/// </summary>
		public ExternalGaugeControlHandElement() : base( 100 )
		{
			bool __vcl_dispose = false;
			bool __vcl_result = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				__vcl_result = true;
			}
			finally
			{
				if( (! __vcl_result) && __vcl_dispose )
					Dispose( true );
			}
		}

		private void __ReleaseHandles()
		{
			// Returning early on an already-disposed object keeps the pin from being deleted and
			// disposed twice.
			if( m_IsDisposed )
				return;
			OpenWire.Proxy.Pin.OWPinDeleted(this.StatePin);
			(this.__m_VCL_StatePin as System.IDisposable)?.Dispose();
			(this.__m_VCL_Hand)?.Dispose();
		}

		protected override void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing )
		{
			if( disposing )
			{
				// The base Dispose sits in finally so it still runs if releasing the pin or hand
				// throws.
				try
				{
					__ReleaseHandles();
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

namespace Ixvotix.InstrumentLab
{
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description("Gauge scale properties class.")]
	public class AngularGaugeScale : ReversibleGaugeScale
	{
		/// <summary>
		/// Holds angle values while no native object exists; each slot reports through IsAssigned
		/// whether it was ever set, so only set values are written back.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<float> MinAngle;
			public Vcl.VclTmpStorage<float> MaxAngle;
		};

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			// Child wrappers built with this scale as container check this flag to decide whether
			// they should buffer too.
			bool ret = ( __VCL_TMP_Storage__ != null )?(true):(false);
			return ret;
		}

		public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				// The snapshot is taken before the buffer is attached to the field, because the
				// getters read the buffer first and would otherwise see empty slots instead of
				// native values.
				__T_VCL_TMP_STORAGE__ __vcl_tmp_storge = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					__vcl_tmp_storge.MinAngle.Set( this.MinAngle );
					__vcl_tmp_storge.MaxAngle.Set( this.MaxAngle );
				}
				__VCL_TMP_Storage__ = __vcl_tmp_storge;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			// Runs only when both a native object and a buffer exist; without a handle the buffer
			// is kept for a later call.
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
				__T_VCL_TMP_STORAGE__ __vcl_tmp_storge =  __VCL_TMP_Storage__;
				// Clearing the field before assigning makes the setters below write to the native
				// object rather than back into the buffer.
				__VCL_TMP_Storage__ = null;
				if( __vcl_tmp_storge.MinAngle.IsAssigned() )
				this.MinAngle = __vcl_tmp_storge.MinAngle.Get();
				if( __vcl_tmp_storge.MaxAngle.IsAssigned() )
				this.MaxAngle = __vcl_tmp_storge.MaxAngle.Get();
				(__vcl_tmp_storge as System.IDisposable)?.Dispose();
			}
			base.VCL_PopulateFromStorage();
		}

		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("Specifies the minimal angle of the scale.")]
		public float MinAngle
		{
			get
			{
				// Order of lookup: the buffer if present, then the native property, otherwise
				// 0.0F.
				float local;
				if( __VCL_TMP_Storage__ != null )
					local = __VCL_TMP_Storage__.MinAngle.Get();
				else if( Get_Own_Handle() != 0 )
				{
					float ret =  Vcl.Native.Access.VCL_GetFloatProperty( this.Get_VCL_Handle(), @"MinAngle" );
					local = ret; 
				}
				else
					local = 0.0F; 
				return local; 
			}
			set
			{
				// With no handle and no buffer, a buffer is created so the value is not lost; with
				// a handle and no buffer the value goes straight to the native property.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.MinAngle.Set( value );
				else
					Vcl.Native.Access.VCL_SetFloatProperty( this.Get_VCL_Handle(), @"MinAngle", value );
			}
		}

		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("Specifies the maximal angle of the scale.")]
		public float MaxAngle
		{
			get
			{
				// Same lookup order as MinAngle: buffer, native property, then 0.0F.
				float local;
				if( __VCL_TMP_Storage__ != null )
					local = __VCL_TMP_Storage__.MaxAngle.Get();
				else if( Get_Own_Handle() != 0 )
				{
					float ret =  Vcl.Native.Access.VCL_GetFloatProperty( this.Get_VCL_Handle(), @"MaxAngle" );
					local = ret; 
				}
				else
					local = 0.0F; 
				return local; 
			}
			set
			{
				// Follows the same buffer-or-native routing as the MinAngle setter.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.MaxAngle.Set( value );
				else
					Vcl.Native.Access.VCL_SetFloatProperty( this.Get_VCL_Handle(), @"MaxAngle", value );
			}
		}

		public override void VCL_DestroyIntStorge()
		{
			// Buffered values are discarded here without being written to the native object.
			if( __VCL_TMP_Storage__ != null )
			{
				(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
		}

		public AngularGaugeScale( int handle ) : base( handle )
		{
		}

		/// <summary>
		/// Copying follows where the source's values live: its assigned buffered slots, nothing if
		/// it has neither buffer nor handle, or otherwise its live values read through the getters.
		/// The setters then route each value to this instance's buffer or native object.
		/// </summary>
		public AngularGaugeScale( Vcl.IVclContainer container, int handle, AngularGaugeScale other ) : base( container, handle, other )
		{
			bool __vcl_dispose = false;
			bool __vcl_result = false;
			try
			{
				// This scale buffers exactly when its container does, keeping both in the same
				// state.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( other == null )
				{
					__vcl_result = true;
					return;
				}
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.MinAngle.IsAssigned() )
					this.MinAngle = other.__VCL_TMP_Storage__.MinAngle.Get();
					if( other.__VCL_TMP_Storage__.MaxAngle.IsAssigned() )
					this.MaxAngle = other.__VCL_TMP_Storage__.MaxAngle.Get();
					__vcl_result = true;
					return;
				}
				if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				{
					__vcl_result = true;
					return;
				}
				this.MinAngle = other.MinAngle;
				this.MaxAngle = other.MaxAngle;
				__vcl_result = true;
			}
			finally
			{
				if( (! __vcl_result) && __vcl_dispose )
					Dispose( true );
			}
		}

		/// <summary>
		/// No source to copy; the buffer is created only if the container is buffered.
		/// </summary>
		public AngularGaugeScale( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			bool __vcl_dispose = false;
			bool __vcl_result = false;
			try
			{
				if( ! container.Get_Has_Storage() )
				{
					__vcl_result = true;
					return;
				}
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__vcl_result = true;
			}
			finally
			{
				if( (! __vcl_result) && __vcl_dispose )
					Dispose( true );
			}
		}

		/// <summary>
		/// Identical copy rules to the handle overload, with the scale located by property name
		/// instead.
		/// </summary>
		public AngularGaugeScale( Vcl.IVclContainer container, string property_name, AngularGaugeScale other ) : base( container, property_name, other )
		{
			bool __vcl_dispose = false;
			bool __vcl_result = false;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( other == null )
				{
					__vcl_result = true;
					return;
				}
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.MinAngle.IsAssigned() )
					this.MinAngle = other.__VCL_TMP_Storage__.MinAngle.Get();
					if( other.__VCL_TMP_Storage__.MaxAngle.IsAssigned() )
					this.MaxAngle = other.__VCL_TMP_Storage__.MaxAngle.Get();
					__vcl_result = true;
					return;
				}
				if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				{
					__vcl_result = true;
					return;
				}
				this.MinAngle = other.MinAngle;
				this.MaxAngle = other.MaxAngle;
				__vcl_result = true;
			}
			finally
			{
				if( (! __vcl_result) && __vcl_dispose )
					Dispose( true );
			}
		}

		/// <summary>
		/// Buffers only when the container does; no values are copied.
		/// </summary>
		public AngularGaugeScale( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			bool __vcl_dispose = false;
			bool __vcl_result = false;
			try
			{
				if( ! container.Get_Has_Storage() )
				{
					__vcl_result = true;
					return;
				}
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__vcl_result = true;
			}
			finally
			{
				if( (! __vcl_result) && __vcl_dispose )
					Dispose( true );
			}
		}

		/// <summary>
		/// Same buffering rule as the other container overloads.
		/// </summary>
		public AngularGaugeScale( Vcl.IVclContainer container ) : base( container )
		{
			bool __vcl_dispose = false;
			bool __vcl_result = false;
			try
			{
				if( ! container.Get_Has_Storage() )
				{
					__vcl_result = true;
					return;
				}
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__vcl_result = true;
			}
			finally
			{
				if( (! __vcl_result) && __vcl_dispose )
					Dispose( true );
			}
		}

		/// <summary>
		/// Starts with a buffer every time, so angles set before a native object exists are kept
		/// until storage is written back.
		/// </summary>
		public AngularGaugeScale()
		{
			bool __vcl_dispose = false;
			bool __vcl_result = false;
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__vcl_result = true;
			}
			finally
			{
				if( (! __vcl_result) && __vcl_dispose )
					Dispose( true );
			}
		}

		private void __ReleaseHandles()
		{
			// Skipped after disposal so the buffer is not disposed twice; the field itself is left
			// set.
			if( m_IsDisposed )
				return;
			if( __VCL_TMP_Storage__ != null )
				(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
		}

		protected override void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing )
		{
			if( disposing )
			{
				// Release runs first and the base Dispose follows in finally, so the base is
				// reached even if releasing fails.
				try
				{
					__ReleaseHandles();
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
