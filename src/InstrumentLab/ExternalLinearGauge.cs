/*
 * Adds a real-valued input pin and Value, Max and Min properties to a linear gauge backed by a
 * native object reached through a handle. Until that handle exists the properties live in a
 * private cache object: setters create the cache, getters prefer it, and VCL_PopulateFromStorage
 * later pushes each assigned cached value to the native object and drops the cache.
 * VCL_PopulateStorage does the reverse, snapshotting the native values into a fresh cache. The
 * input pin is created and registered during initialization, registered and deleted again through
 * the pin hooks, and released in Dispose.
 */
namespace Ixvotix.InstrumentLab
{
	/// <summary>
	/// Abstract base class for linear gauge components.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description("Abstract base class for linear gauge components.")]
	public class ExternalLinearGauge : BasicLinearGauge
	{
		/* GENERATOR Ignore Start */
		OpenWire.Proxy.SinkPin	__m_VCL_InputPin;
		/// <summary>
		/// Cache holding Value, Max and Min while no native handle is available; a null reference
		/// means the properties go straight to the native object.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<double>	Value;
			public Vcl.VclTmpStorage<double>	Max;
			public Vcl.VclTmpStorage<double>	Min;
		}

		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		/* GENERATOR Ignore End */

#region Design Time Supporting Functions
		/* GENERATOR Ignore Start */
		protected override int GetIntColorType()
		{
			return 2;
		}
		/* GENERATOR Ignore End */

		public override bool Get_Has_Storage() /* GENERATOR Ignore On Event */
		{
			// True while cached values are waiting to be written to the native object.
			return( __VCL_TMP_Storage__ != null );
		}

		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			// An existing cache is kept as is, so a second call does not overwrite values already
			// cached.
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ LocalObject = new __T_VCL_TMP_STORAGE__();
				// Native values are read before the new cache is stored in the field, because
				// while the field is still null the getters read the native object rather than the
				// empty cache.
				if( Get_Own_Handle() != 0 )
				{
					LocalObject.Value.Set( this.Value );
					LocalObject.Max.Set( this.Max );
					LocalObject.Min.Set( this.Min );
				}

				__VCL_TMP_Storage__ = LocalObject;
			}
			
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage() /* GENERATOR Ignore On Event */
		{
			// Does nothing unless both a native handle and a cache exist; the base method runs
			// either way.
			if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ LocalObject = __VCL_TMP_Storage__;
				// The field is cleared before the assignments so the setters write to the native
				// object instead of back into the cache being read from.
				__VCL_TMP_Storage__ = null;

				// Only values that were actually set are pushed. For example, after Value = 5 with
				// no handle, only Value reaches the native object and Max and Min keep their
				// native values.
				if( LocalObject.Value.IsAssigned() )
					this.Value = LocalObject.Value.Get();

				if( LocalObject.Max.IsAssigned() )
					this.Max = LocalObject.Max.Get();

				if( LocalObject.Min.IsAssigned() )
					this.Min = LocalObject.Min.Get();

				( LocalObject as System.IDisposable )?.Dispose();
			}

			base.VCL_PopulateFromStorage();
		}
#endregion Design Time Supporting Functions

		[System.ComponentModel.Description( "The real or ranged real input pin of the component." )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Category( "OpenWire" )]
		public OpenWire.Proxy.SinkPin InputPin
		{
			get { return __m_VCL_InputPin; }
			// Wraps the given value in a new SinkPin named InputPin and registers that new pin.
			set { __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value ); OpenWire.Proxy.Pin.OWPinRegister( this.InputPin ); }
		}
		
#region Properties
		[System.ComponentModel.Description("Specifies the value of the component.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(
typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), 
typeof(System.Drawing.Design.UITypeEditor)
)]
		public double Value
		{
			// Reads the cache when present, otherwise the native Value property, and returns 0
			// when there is neither a cache nor a handle.
			get { return ( __VCL_TMP_Storage__ != null ) ? __VCL_TMP_Storage__.Value.Get() : ( ( Get_Own_Handle() != 0 ) ? Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Value" ) : default( double ) ); }
			set
			{
				// Without a handle the value is cached, creating the cache on first use. Once a
				// cache exists, writes keep going to it even after a handle appears, until
				// VCL_PopulateFromStorage clears it.
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Value.Set( value );
				else
					Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Value", value );
			}
		}
		
		[System.ComponentModel.Description("Specifies the maximal value the component can hold.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(
typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), 
typeof(System.Drawing.Design.UITypeEditor)
)]
		public double Max
		{
			// Same cache-then-native lookup as Value, for the native Max property.
			get { return ( __VCL_TMP_Storage__ != null ) ? __VCL_TMP_Storage__.Max.Get() : ( ( Get_Own_Handle() != 0 ) ? Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Max" ) : default( double ) ); }
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Max.Set( value );
				else
					Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Max", value );
			}
		}

		[System.ComponentModel.Description("Specifies the minimal value the component can hold.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(
typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), 
typeof(System.Drawing.Design.UITypeEditor)
)]
		public double Min
		{
			get { return ( __VCL_TMP_Storage__ != null ) ? __VCL_TMP_Storage__.Min.Get() : ( ( Get_Own_Handle() != 0 ) ? Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Min" ) : default( double ) ); }
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Min.Set( value );
				else
					Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Min", value );
			}
		}
#endregion Properties

		public override void _VCL_RegisterPins()
		{
			// The pin is registered before the base registers its own pins, and deleted before the
			// base unregisters them.
			OpenWire.Proxy.Pin.OWPinRegister( this.InputPin );
			base._VCL_RegisterPins();
		}
	    public override void _VCL_UnRegisterPins()
	    {
			OpenWire.Proxy.Pin.OWPinDeleted( this.InputPin );
			base._VCL_UnRegisterPins();
		}

		public override void VCL_DestroyIntStorge()
		{
			// Drops cached values without writing them to the native object, then lets the base
			// clean up.
			if( __VCL_TMP_Storage__ != null )
			{
				( __VCL_TMP_Storage__ as System.IDisposable )?.Dispose();
				__VCL_TMP_Storage__ = null;
			}

			base.VCL_DestroyIntStorge();
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// Creates and registers the input pin before the base initialization runs, with Opened
			// passed as true.
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( this.InputPin );

			base._VCL_InitializeDefaults( FormInitSection, true /*Opened*/ );
		}

		public ExternalLinearGauge( System.ComponentModel.IComponent root, bool FormInitSection, bool SetupComponent )
									: base( root, FormInitSection, false )
		{
			bool LocalCreated = false;
			try
			{
				// Initialization is bracketed by m_InUpdate so it runs as an update. If it throws,
				// LocalCreated stays false and the finally block disposes the base.
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, true );
				--m_InUpdate;
				LocalCreated = true;
			}
			finally
			{
				if( !LocalCreated )
					base.Dispose( true );
			}
		}

		public ExternalLinearGauge( System.ComponentModel.IComponent root, bool FormInitSection )
									: base( root, FormInitSection, false )
		{
			bool LocalCreated = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				LocalCreated = true;
			}
			finally
			{
				if( !LocalCreated )
					base.Dispose( true );
			}
		}

		public ExternalLinearGauge( bool FormInitSection )
									: base( FormInitSection )
		{
			bool LocalCreated = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				LocalCreated = true;
			}
			finally
			{
				if( !LocalCreated )
					base.Dispose( true );
			}
		}

		public ExternalLinearGauge( System.ComponentModel.IContainer container )
									: base( container )
		{
			bool LocalCreated = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null, false );
				--m_InUpdate;
				LocalCreated = true;
			}
			finally
			{
				if( !LocalCreated )
					base.Dispose( true );
			}
		}

		public ExternalLinearGauge( System.ComponentModel.IComponent root )
									: base( root )
		{
			bool LocalCreated = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				LocalCreated = true;
			}
			finally
			{
				if( !LocalCreated )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Passes the constant 100 to the base whatever the argument.
		/// </summary>
		public ExternalLinearGauge( int ACOmponentsCount )
									: base( 100 )
		{
			bool LocalCreated = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				LocalCreated = true;
			}
			finally
			{
				if( !LocalCreated )
					base.Dispose( true );
			}
		}

		public ExternalLinearGauge()
									: base( 100 )
		{
			bool LocalCreated = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				LocalCreated = true;
			}
			finally
			{
				if( !LocalCreated )
					base.Dispose( true );
			}
		}

		void Dispose_T()
		{
			// Skips all cleanup when m_IsDisposed is already set.
			if( m_IsDisposed )
				return;

			if( __VCL_TMP_Storage__ != null )
			{
				( __VCL_TMP_Storage__ as System.IDisposable )?.Dispose();
			}

			// The pin is removed from the registry before it is disposed.
			OpenWire.Proxy.Pin.OWPinDeleted( this.InputPin );
			( __m_VCL_InputPin as System.IDisposable )?.Dispose();
		}

		protected override void Dispose( bool disposing )
		{
			// When disposing is false, managed members such as the pin and cache are left alone
			// and only the base is told.
			if( !disposing )
			{
				base.Dispose( false );
				return;
			}

			try
			{
#region Run Time Objects
				/* GENERATOR Trace: Dispose start for: InputPin */
				Dispose_T();
				/* GENERATOR Trace: Dispose end for: InputPin */

/* GENERATOR Ignore Start */
#endregion

/* GENERATOR Ignore End */
			}
			finally
			{
				// In finally so the base is disposed even if releasing the pin or cache throws.
				base.Dispose( true );
			}
		}
	}
}
