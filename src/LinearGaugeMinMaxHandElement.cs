/*
 * Wraps a native linear gauge min/max hand element, exposing its Mode, a Reset call, a ResetPin
 * sink pin and the AutoReset and Hand child property objects. While a temporary buffer exists,
 * Mode is read from and written to that buffer. Otherwise it goes through the native integer
 * property "Mode". VCL_PopulateStorage snapshots Mode into the buffer and VCL_PopulateFromStorage
 * writes it back once a handle exists. Every constructor runs _VCL_InitializeDefaults, which loads
 * the native library, may open the native instance, and rebuilds the pin and children before the
 * base class applies its own defaults.
 */
namespace Ixvotix
{
namespace InstrumentLab
{
	[System.ComponentModel.TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description("Component element drawing internal data min or max linear gauge hand.")]
	public partial class LinearGaugeMinMaxHandElement : Ixvotix.InstrumentLab.BasicLinearGaugeHand
	{
		/// <summary>
		/// Holds values set before a native handle can take them; each slot can report whether it
		/// was ever assigned.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<Ixvotix.InstrumentLab.GaugeMinMaxMode>	Mode;

		}

		private __T_VCL_TMP_STORAGE__	__VCL_TMP_Storage__;

		public override bool Get_Has_Storage()
		{
			bool Result = (__VCL_TMP_Storage__ != null);

			return Result;

		}

		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
 // A second call keeps the existing buffer. Mode is captured only when a handle exists, so without
 // one the new buffer starts with Mode unassigned.
 if( __VCL_TMP_Storage__ == null )
 {
  __T_VCL_TMP_STORAGE__ _Storage = new __T_VCL_TMP_STORAGE__();
  if( Get_Own_Handle() != 0 )
  {
   _Storage.Mode.Set( Mode );
  }
  __VCL_TMP_Storage__ = _Storage;
 }
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ _Storage = __VCL_TMP_Storage__;
				// The field is cleared before Mode is assigned, so the setter takes its native
				// path and writes to the handle instead of back into the buffer being drained.
				__VCL_TMP_Storage__ = null;
   if( _Storage.Mode.IsAssigned() )
    Mode = _Storage.Mode.Get();
				(_Storage as System.IDisposable)?.Dispose();
			}
			base.VCL_PopulateFromStorage();
		}

		private OpenWire.Proxy.SinkPin	__m_VCL_ResetPin;		


		[System.ComponentModel.Description("The Reset Input Pin of the component.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.Browsable(true)]
		public OpenWire.Proxy.SinkPin ResetPin
		{
			get
			{
				return __m_VCL_ResetPin;
			}
			set
			{
				// The assigned pin is not kept; a new SinkPin bound to this element is built from
				// it and registered, so the getter returns a different object from the one
				// assigned.
				__m_VCL_ResetPin = new OpenWire.Proxy.SinkPin( this, "ResetPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( this.ResetPin );
			}
		}

		
		// AutoReset
		private GaugeMinMaxAutoReset __m_VCL_AutoReset;
		[System.ComponentModel.Description("Specifies if the hand will auto reset.")]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		public GaugeMinMaxAutoReset AutoReset
		{
			get
			{
				return __m_VCL_AutoReset;
			}
			set
			{
				// The previous AutoReset child is detached before its replacement, built from
				// value, takes its place; Hand below follows the same pattern.
				this.Remove_VCL_Child( __m_VCL_AutoReset );
				__m_VCL_AutoReset = new GaugeMinMaxAutoReset( this, "AutoReset", value );
			}
		}

		
		// Hand
		private LinearGaugeHand __m_VCL_Hand;
		[System.ComponentModel.Description("Specifies the Gauge Hand properties.")]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		public LinearGaugeHand Hand
		{
			get
			{
				return __m_VCL_Hand;
			}
			set
			{
				this.Remove_VCL_Child( __m_VCL_Hand );
				__m_VCL_Hand = new LinearGaugeHand( this, "Hand", value );
			}
		}

		
		// Mode
		[System.ComponentModel.Description("Specifies the Min/Max mode.")]
		[System.ComponentModel.DefaultValue( Ixvotix.InstrumentLab.GaugeMinMaxMode.Max )]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		public Ixvotix.InstrumentLab.GaugeMinMaxMode Mode
		{
			get
			{
				// Lookup order is buffer first, then the native property, then the default Max
				// when there is neither buffer nor handle.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Mode.Get();
				else
					if( Get_Own_Handle() != 0 )
						return (Ixvotix.InstrumentLab.GaugeMinMaxMode)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Mode" );
					else
						return Ixvotix.InstrumentLab.GaugeMinMaxMode.Max;
			}
		set
		{
			// With no handle and no buffer, a buffer is created to keep the value; once a buffer
			// exists, every write goes there even if a handle has since appeared.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Mode.Set( value );
				return;
			}
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Mode", (int)value );
		}
		}

		public void	Reset()
		{
			Native.TILLinearGaugeMinMaxHandElement.Reset( Get_Own_Handle() );

		}

		/// <summary>
		/// Drops the buffer without writing it to the native instance, then has the AutoReset and
		/// Hand children drop theirs before the base class does the same.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			(__VCL_TMP_Storage__ as System.IDisposable )?.Dispose();
			__VCL_TMP_Storage__ = null;
			__m_VCL_AutoReset.VCL_DestroyIntStorge();
			__m_VCL_Hand.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}


		public override void MakeVCLInstance( bool FromAddRange )
		{
			// Does nothing while m_InUpdate is nonzero, as inside the constructors that raise it;
			// unless called with FromAddRange, buffered values are discarded after the defaults
			// are rebuilt.
			if( m_InUpdate != 0 )
				return;
			_VCL_InitializeDefaults( false, false );
			if( ! FromAddRange )
				VCL_DestroyIntStorge();
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			Native.TILLinearGaugeMinMaxHandElement._LoagVCLLibrary_();
			// With Opened false the native instance is opened here; the last argument is true in
			// design mode or when m_InUpdate is zero, so inside a constructor that raised
			// m_InUpdate it equals m_FromDesignMode.
			if( ! Opened )
				base.OpenVcl( "TILLinearGaugeMinMaxHandElement", FormInitSection, ( m_FromDesignMode || ( m_InUpdate == 0 ) ));

			__m_VCL_ResetPin = new OpenWire.Proxy.SinkPin( this, "ResetPin" );
			OpenWire.Proxy.Pin.OWPinRegister( this.ResetPin );
			// Detaching before recreating means repeated calls replace AutoReset and Hand with
			// default-valued children; the base receives Opened true because opening is handled
			// above.
			this.Remove_VCL_Child( __m_VCL_AutoReset );
			__m_VCL_AutoReset = new GaugeMinMaxAutoReset( this, "AutoReset" );
			this.Remove_VCL_Child( __m_VCL_Hand );
			__m_VCL_Hand = new LinearGaugeHand( this, "Hand" );
			base._VCL_InitializeDefaults( FormInitSection, true );

		}

		public LinearGaugeMinMaxHandElement( System.ComponentModel.IComponent root, bool FormInitSection, bool ApplyDefaults ) : 
				base( root, FormInitSection, false )
		{
			// The flag stays true until initialization finishes, so any exception disposes the
			// partly built object in finally before it propagates.
			bool ExceptionInConstructor = true;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( ( root != null ), true );
				--m_InUpdate;
				ExceptionInConstructor = false;
			}
			finally
			{
				if( ExceptionInConstructor )
					base.Dispose( true );
			}

		}
		public LinearGaugeMinMaxHandElement(  System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
		{
			bool ExceptionInConstructor = true;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( ( root != null ), false );
				--m_InUpdate;
				ExceptionInConstructor = false;
			}
			finally
			{
				if( ExceptionInConstructor )
					base.Dispose( true );
			}

		}
		public LinearGaugeMinMaxHandElement(  bool FormInitSection ) : base( FormInitSection )
		{
			bool ExceptionInConstructor = true;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				ExceptionInConstructor = false;
			}
			finally
			{
				if( ExceptionInConstructor )
					base.Dispose( true );
			}
		}

		public LinearGaugeMinMaxHandElement( System.ComponentModel.IComponent root ) : base( root )
		{
			bool ExceptionInConstructor = true;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( ( root != null ), false );
				--m_InUpdate;
				ExceptionInConstructor = false;
			}
			finally
			{
				if( ExceptionInConstructor )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Like the parameterless form this calls base(100), but it passes Opened true, so OpenVcl
		/// is not called here.
		/// </summary>
		public LinearGaugeMinMaxHandElement( int dummy ) : base( 100 )
		{
			bool ExceptionInConstructor = true;
			try
			{
				_VCL_InitializeDefaults( false, true );
				ExceptionInConstructor = false;
			}
			finally
			{
				if( ExceptionInConstructor )
					base.Dispose( true );
			}
		}

		public LinearGaugeMinMaxHandElement() : base( 100 )
		{
			bool ExceptionInConstructor = true;
			try
			{
				_VCL_InitializeDefaults( false, false );
				ExceptionInConstructor = false;
			}
			finally
			{
				if( ExceptionInConstructor )
					base.Dispose( true );
			}
		}

		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( this.ResetPin );
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( this.ResetPin );
			base._VCL_UnRegisterPins();
		}

		private void _Dispose()
		{
			if( m_IsDisposed )
				return;
			(__VCL_TMP_Storage__ as System.IDisposable )?.Dispose();
			OpenWire.Proxy.Pin.OWPinDeleted( this.ResetPin );
			(__m_VCL_ResetPin as System.IDisposable )?.Dispose();
			__m_VCL_AutoReset?.Dispose();
			__m_VCL_Hand?.Dispose();
		}

		protected override void Dispose( bool disposing )
		{
			// Base disposal sits in finally so it still runs if releasing this element's own
			// resources throws; with disposing false only the base is told.
			if( disposing ) 
			{
				try
				{
					_Dispose();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}

	}
}
}
