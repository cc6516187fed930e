/*
 * Exposes native VCL instrument objects to .NET: a clock hand element driven by an external
 * date/time input pin, a settings class for a seconds hand, and a container holding hours, minutes
 * and seconds hand settings. Each property reads and writes the native object through
 * Vcl.Native.Access while the wrapper has its own handle, and otherwise keeps values in a private
 * temporary storage object. VCL_PopulateStorage copies live native values into that buffer, and
 * VCL_PopulateFromStorage writes the buffered values back to the native object and drops the
 * buffer. Constructors track success with a flag, so an exception during construction disposes the
 * partly built object.
 */
namespace Ixvotix.InstrumentLab
{

[System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
[System.ComponentModel.Description("Component element drawing external data analog clock hand.")]
[System.ComponentModel.ToolboxItem(false)]
public class ExternalClockHandElement : Ixvotix.InstrumentLab.BasicClockHand
{
	/// <summary>
	/// Holds property values while no native object is attached; each slot records whether it was
	/// assigned, so only values that were actually set are written back later.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<Ixvotix.InstrumentLab.TimeSource> TimeSource;
		public Vcl.VclTmpStorage<System.DateTime> Value;
	}
	/// <summary>
	/// While this is null and a handle exists, property accessors go straight to the native object;
	/// while it is set, they read and write the buffer instead.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
	/// <summary>
	/// Replaced with a new pin by both _VCL_InitializeDefaults and the InputPin setter.
	/// </summary>
	private OpenWire.Proxy.SinkPin __m_VCL_InputPin;

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		bool result =(__VCL_TMP_Storage__ != null);
		return result;
	}

	/// <summary>
	/// Builds the buffer only if none exists, so a second call keeps the values already buffered;
	/// the base class then populates its own storage.
	/// </summary>
	public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ tmpStorage = (new __T_VCL_TMP_STORAGE__());
			// Without a handle there is nothing to copy, so the buffer starts with no slot
			// assigned.
			if( Get_Own_Handle() != 0 )
			{
				tmpStorage.TimeSource.Set(TimeSource);
				System.DateTime time = Value;
				tmpStorage.Value.Set(time);
			}
			// The buffer is stored only after both reads, because the getters check the buffer
			// first and would otherwise read the empty slots instead of the native values.
			__VCL_TMP_Storage__ = tmpStorage;
		}
		base.VCL_PopulateStorage(InvalidateHandle);
	}

	/// <summary>
	/// Writes buffered values to the native object, but only when a handle exists and a buffer is
	/// present; the base class is always asked to do the same.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( ( Get_Own_Handle() != 0 ) &&
			( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__ tmpStorage = __VCL_TMP_Storage__;
			// The field is cleared before the assignments so that each setter below takes the
			// native path (handle non-zero, buffer null) instead of writing back into this buffer.
			__VCL_TMP_Storage__ = null;
			// Unassigned slots are skipped, so the native object keeps its current value for those
			// properties.
			if( tmpStorage.TimeSource.IsAssigned() )
				TimeSource = tmpStorage.TimeSource.Get();

			if( tmpStorage.Value.IsAssigned() )
			{
				System.DateTime time = tmpStorage.Value.Get();
				Value = time;
			}

			(tmpStorage as System.IDisposable)?.Dispose();


		}
		base.VCL_PopulateFromStorage();
	}

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("The date/time input pin of the component.")]
	[System.ComponentModel.Category("OpenWire")]
	public OpenWire.Proxy.SinkPin InputPin
	{
		get
		{
			var result = __m_VCL_InputPin;
			return result;
		}
		set
		{
			// Wraps the given value in a new sink pin named "InputPin" on this component and
			// registers that new pin.
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin", value);
			OpenWire.Proxy.Pin.OWPinRegister(InputPin);
		}
	}

	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies the time source.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(TimeSource.Local)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public TimeSource TimeSource
	{
		// Looks in the buffer first, then the native object, and falls back to Local, which
		// matches the DefaultValue attribute.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.TimeSource.Get();
			else
				if( Get_Own_Handle() != 0 )
					return (TimeSource)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "TimeSource" );
				else
					return TimeSource.Local;
		}
		set
		{
			// With no handle, the first assignment creates the buffer, so later reads return the
			// buffered value instead of the Local fallback.
			if( ( this.Get_Own_Handle() == 0 ) &&
				( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.TimeSource.Set( value );
			}
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(), "TimeSource", (int)value );
		}
	}

	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.TypeConverter(typeof(Vcl.VclTimeConverter))]
	[System.ComponentModel.Description("Specifies the value of the component.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public System.DateTime Value
	{
		// Same lookup order as TimeSource: buffer, then native object, then a fixed default.
		get
		{
			System.DateTime result;
			if( __VCL_TMP_Storage__ != null )
				result = __VCL_TMP_Storage__.Value.Get();
			else
				if( Get_Own_Handle() != 0 )
				{
			        // The native value is an OLE Automation date, a double counting days with the
			        // time as a fraction; for example 0.5 converts to noon on the base day.
			        System.DateTime time = System.DateTime.FromOADate( Vcl.Native.Access.VCL_GetDoubleProperty( this.Get_VCL_Handle(), "Value" ) );
					result = time;
				}	
				else
					result = System.DateTime.FromOADate( 0 );
			return result;
		}
		set
		{
			if( ( this.Get_Own_Handle() == 0 ) &&
				( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Value.Set( value );
			}
			else
				Vcl.Native.Access.VCL_SetDoubleProperty( this.Get_VCL_Handle(), "Value", value.ToOADate() );
		}
	}
	
	/// <summary>
	/// The input pin is registered before the base class registers its own pins;
	/// _VCL_UnRegisterPins removes them in the same order.
	/// </summary>
	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister(InputPin);
		base._VCL_RegisterPins();
	}

	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
		base._VCL_UnRegisterPins();
	}

	/// <summary>
	/// Disposes and clears the buffer, so later property access goes to the native object when a
	/// handle exists; the base class then clears its own storage.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
			__VCL_TMP_Storage__ = null;
		}
		base.VCL_DestroyIntStorge();
	}
	
	/// <summary>
	/// Does nothing while m_InUpdate is non-zero; otherwise it opens the native object and sets up
	/// the pin.
	/// </summary>
	public override void MakeVCLInstance( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool FromAddRange )
	{
		if( m_InUpdate == 0 )
		{
        	_VCL_InitializeDefaults( false, false );
			// Calls coming from AddRange keep the buffer; all other calls discard it after
			// initialization.
			if( !FromAddRange )
				VCL_DestroyIntStorge();
		}
	}

	/// <summary>
	/// Loads the native library, opens the native object unless Opened is true, creates and
	/// registers a new input pin, and then calls the base initialization with Opened set to true.
	/// </summary>
	protected void _VCL_InitializeDefaults(  [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool FormInitSection,  [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool Opened )
	{
		Ixvotix.InstrumentLab.Native.TILExternalClockHandElement._LoagVCLLibrary_();
		if( !Opened )
			OpenVcl( "TILExternalClockHandElement", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ) );
		__m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin");
		OpenWire.Proxy.Pin.OWPinRegister(InputPin);
		base._VCL_InitializeDefaults( FormInitSection, true );
	}


	/// <summary>
	/// Passes true for Opened, so OpenVcl is skipped and only the library load, pin setup and base
	/// initialization run.
	/// </summary>
	public ExternalClockHandElement( System.ComponentModel.IComponent root,  [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool FormInitSection,  [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool unused ) : base( root, FormInitSection, false )
	{
		bool success = false;
		try
		{
			// Raising m_InUpdate during initialization changes the flag handed to OpenVcl; it is
			// lowered again only if initialization returns normally.
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, true );
			m_InUpdate --;
			success = true;
		}
		finally
		{
			// On any exception the partly built object is disposed through the base class before
			// the exception leaves the constructor.
			if( ! success )
				base.Dispose(true);
		}
	}

	public ExternalClockHandElement( System.ComponentModel.IComponent root, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool FormInitSection ) : base( root, FormInitSection, false )
	{
		bool success = false;
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate --;
			success = true;
		}
		finally
		{
			if( ! success )
				base.Dispose(true);
		}
	}

	/// <summary>
	/// Unlike the root constructors, this one does not touch m_InUpdate and passes FormInitSection
	/// straight through.
	/// </summary>
	public ExternalClockHandElement( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool FormInitSection ) : base( FormInitSection )
	{
		bool success = false;
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false );
			success = true;
		}
		finally
		{
			if( ! success )
				base.Dispose(true);
		}
	}

	public ExternalClockHandElement( System.ComponentModel.IComponent root ) : base( root )
	{
		bool success = false;
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate --;
			success = true;
		}
		finally
		{
			if( ! success )
				base.Dispose(true);
		}
	}

	/// <summary>
	/// Calls the base with a fixed argument and initializes with Opened true, so no OpenVcl call is
	/// made here.
	/// </summary>
	public ExternalClockHandElement( int unused ) : base( 100 )
	{
		bool success = false;
		try
		{
			_VCL_InitializeDefaults( false, true );
			success = true;
		}
		finally
		{
			if( ! success )
			    base.Dispose(true);
		}
	}

	/// <summary>
	/// Calls the base with the same fixed argument but opens the native object during
	/// initialization.
	/// </summary>
	public ExternalClockHandElement() : base( 100 )
	{
		bool success = false;
		try
		{
			_VCL_InitializeDefaults( false, false );
			success = true;
		}
		finally
		{
			if( ! success )
			    base.Dispose(true);
		}
	}

	/// <summary>
	/// Returns at once if already disposed; otherwise it releases the buffer, unregisters the input
	/// pin and then disposes it.
	/// </summary>
	private void __Body_Destroy()
	{
		if( m_IsDisposed )
			return;
		if( __VCL_TMP_Storage__ != null )
			(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();

		OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
		(__m_VCL_InputPin as System.IDisposable)?.Dispose();
	}

	/// <summary>
	/// For a managed dispose the finally block runs the base dispose even if __Body_Destroy throws;
	/// a finalizer-style call goes only to the base.
	/// </summary>
	protected override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool __param )
	{
		if( __param )
		{
			try
			{
		 		__Body_Destroy();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
			base.Dispose(false);
	} // Dispose

}



/// <summary>
/// Settings for a seconds hand with Discrete and Color properties, using the same buffer-or-native
/// pattern as ExternalClockHandElement and built by a container such as ClockHands.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Seconds clock hand properties class.")]
public class SecondsClockHand : Ixvotix.InstrumentLab.ClockHand
{
	/// <summary>
	/// Buffer slots for the two properties; IsAssigned tells the copy constructors and
	/// VCL_PopulateFromStorage which values were actually set.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<bool> Discrete;
		public Vcl.VclTmpStorage<System.Drawing.Color> Color;
	}
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		bool result =(__VCL_TMP_Storage__ != null);
		return result;
	}

	/// <summary>
	/// Snapshots Discrete and Color from the native object only when a handle exists, then
	/// publishes the buffer and defers to the base.
	/// </summary>
	public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ tmpStorage = (new __T_VCL_TMP_STORAGE__());
			if( Get_Own_Handle() != 0 )
			{
				tmpStorage.Discrete.Set(Discrete);
				System.Drawing.Color color = Color;
				tmpStorage.Color.Set(color);
			}
			// Assigned after the reads so the getters still read native values instead of the new,
			// empty buffer.
			__VCL_TMP_Storage__ = tmpStorage;
		}
		base.VCL_PopulateStorage(InvalidateHandle);
	}

	public override void VCL_PopulateFromStorage()
	{
		if( ( Get_Own_Handle() != 0 ) &&
			( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__ tmpStorage = __VCL_TMP_Storage__;
			// Cleared first so the setters below write to the native object rather than back into
			// the buffer.
			__VCL_TMP_Storage__ = null;
			if( tmpStorage.Discrete.IsAssigned() )
				Discrete = tmpStorage.Discrete.Get();

			if( tmpStorage.Color.IsAssigned() )
			{
				System.Drawing.Color color = tmpStorage.Color.Get();
				Color = color;
			}

			(tmpStorage as System.IDisposable)?.Dispose();


		}
		base.VCL_PopulateFromStorage();
	}

	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies if the hand is discrete.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public bool Discrete
	{
		get
		{
			bool result;
			// Lookup order is buffer, native object, then true, matching the DefaultValue
			// attribute.
			if( __VCL_TMP_Storage__ != null )
				result = __VCL_TMP_Storage__.Discrete.Get();
			else
				if( Get_Own_Handle() != 0 )
			    {
					// The native flag is an integer; any non-zero value counts as true, and the
					// setter writes 1 or 0.
					result = Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(), "Discrete" ) != 0;
				}
			    else
					result = true;
			return result;
		}
		set
		{
			// With no handle the first assignment creates the buffer, so the value is kept until
			// it can be written to a native object.
			if( ( this.Get_Own_Handle() == 0 ) &&
				( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Discrete.Set( value );
			}
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(), "Discrete", value ? 1 : 0 );
		}
	}
	
	[System.ComponentModel.Editor(typeof(Vcl.VclAlphaColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DefaultValue(System.Drawing.KnownColor.Green)]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public System.Drawing.Color Color
	{
		get
		{
			System.Drawing.Color result;
			// Lookup order is buffer, native object, then Green, matching the DefaultValue
			// attribute.
			if( __VCL_TMP_Storage__ != null )
				result = __VCL_TMP_Storage__.Color.Get();
			else
				if( Get_Own_Handle() != 0 )
			    {
					System.Drawing.Color color;
			        // The native color is read as a 32-bit cardinal and turned into a Color by
			        // GetFromAlphaColorVCL.
			        uint cardColor = Vcl.Native.Access.VCL_GetCardinalProperty( this.Get_VCL_Handle(), "Color" );
			        color = Vcl.Native.Access.GetFromAlphaColorVCL( cardColor );
					result = color;
				}	
				else
					result = System.Drawing.Color.Green;
			return result;
		}
		set
		{
			if( ( this.Get_Own_Handle() == 0 ) &&
				( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Color.Set( value );
			}
			else
			{
				// Packs the color as alpha, red, green, blue from the high byte down; for example
				// Color.Green (A 255, R 0, G 128, B 0) becomes 0xFF008000.
				uint c = System.Convert.ToUInt32( (System.Convert.ToUInt32( value.B ) +
						(System.Convert.ToUInt32( value.G ) << 8 ) +
						(System.Convert.ToUInt32( value.R ) << 16 ) +
						(System.Convert.ToUInt32( value.A ) << 24 )));
				Vcl.Native.Access.VCL_SetCardinalProperty( this.Get_VCL_Handle(), "Color", c );
			}
				
		}
	}

	/// <summary>
	/// Disposes and clears the buffer so later access goes native, then lets the base clear its
	/// storage.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
			__VCL_TMP_Storage__ = null;
		}
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Only the base constructor runs, so no buffer is created here.
	/// </summary>
	public SecondsClockHand( int handle ) : base( handle )
	{
	}

	/// <summary>
	/// Creates a buffer when the container has one, then copies settings from other: its assigned
	/// buffer slots if it has a buffer, nothing if it has neither buffer nor handle, otherwise its
	/// live property values.
	/// </summary>
	public SecondsClockHand( Vcl.IVclContainer container, int handle, SecondsClockHand other ) : base( container, handle, other )
	{
		bool success = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			// A null source leaves this hand with its defaults.
			if( other == null ) {
				success = true;
				return;
			}
			// Only assigned slots are copied; each assignment goes through this object's setters,
			// so it lands in this buffer or on the native object.
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Discrete.IsAssigned() )
					Discrete = other.__VCL_TMP_Storage__.Discrete.Get();

				if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
				{
					System.Drawing.Color color = other.__VCL_TMP_Storage__.Color.Get();
					Color = color;
				}

				success = true;
				return;
			}
			// A source with neither buffer nor handle only has the getter fallbacks, so nothing is
			// copied.
			if( ( ! other.Get_Has_Storage() ) &&
				( other.Get_Own_Handle() == 0 ) ) {
				success = true;
				return;
			}
			// Here the source has a handle, so its getters read native values, which are then
			// written through this object's setters.
			Discrete = other.Discrete;
			System.Drawing.Color otherColor = other.Color;
			Color = otherColor;
			success = true;
		}
		finally
		{
			if( ! success )
				base.Dispose(true);
		}
	}

	/// <summary>
	/// Creates a buffer only when the container reports one, so the hand follows the container's
	/// buffered or native state.
	/// </summary>
	public SecondsClockHand( Vcl.IVclContainer container, int handle ) : base( container, handle )
	{
		bool success = false;
		try
		{
			if( ! container.Get_Has_Storage() ) {
				success = true;
				return;
			}

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			success = true;
		}
		finally
		{
			if( ! success )
				base.Dispose(true);
		}
	}

	/// <summary>
	/// Same copy rules as the handle-based copy constructor, but the hand is identified by property
	/// name within the container.
	/// </summary>
	public SecondsClockHand( Vcl.IVclContainer container, string property_name, SecondsClockHand other ) : base( container, property_name, other )
	{
		bool success = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null ) {
				success = true;
				return;
			}
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Discrete.IsAssigned() )
					Discrete = other.__VCL_TMP_Storage__.Discrete.Get();

				if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
				{
					System.Drawing.Color color = other.__VCL_TMP_Storage__.Color.Get();
					Color = color;
				}

				success = true;
				return;
			}
			if( ( ! other.Get_Has_Storage() ) &&
				( other.Get_Own_Handle() == 0 ) ) {
				success = true;
				return;
			}
			Discrete = other.Discrete;
			System.Drawing.Color otherColor = other.Color;
			Color = otherColor;
			success = true;
		}
		finally
		{
			if( ! success )
				base.Dispose(true);
		}
	}

	public SecondsClockHand( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
	{
		bool success = false;
		try
		{
			if( ! container.Get_Has_Storage() ) {
				success = true;
				return;
			}

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			success = true;
		}
		finally
		{
			if( ! success )
				base.Dispose(true);
		}
	}

	public SecondsClockHand( Vcl.IVclContainer container ) : base( container )
	{
		bool success = false;
		try
		{
			if( ! container.Get_Has_Storage() ) {
				success = true;
				return;
			}

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			success = true;
		}
		finally
		{
			if( ! success )
				base.Dispose(true);
		}
	}

	/// <summary>
	/// Without a container the hand always starts with an empty buffer.
	/// </summary>
	public SecondsClockHand() : base()
	{
		bool success = false;
		try
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			success = true;
		}
		finally
		{
			if( ! success )
				base.Dispose(true);
		}
	}

	/// <summary>
	/// Returns at once if already disposed; otherwise releases the buffer.
	/// </summary>
	private void __Body_Destroy()
	{
		if( m_IsDisposed )
			return;
		if( __VCL_TMP_Storage__ != null )
			(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
	}

	/// <summary>
	/// Managed disposal always reaches the base dispose through finally, even if releasing the
	/// buffer throws.
	/// </summary>
	protected override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool __param )
	{
		if( __param )
		{
			try
			{
		 		__Body_Destroy();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
			base.Dispose(false);
	} // Dispose

}



/// <summary>
/// Groups the hours, minutes and seconds hand settings; each child is created with this object as
/// its container under the names "Hours", "Minutes" and "Seconds".
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Clock hands properties class.")]
public class ClockHands : Ixvotix.SignalLab.BasicControlProperty
{
	/// <summary>
	/// Every constructor fills all three child fields, and VCL_DestroyIntStorge and Dispose act on
	/// each of them.
	/// </summary>
	private Ixvotix.InstrumentLab.ClockHand __m_VCL_Hours;
	private Ixvotix.InstrumentLab.ClockHand __m_VCL_Minutes;
	private Ixvotix.InstrumentLab.SecondsClockHand __m_VCL_Seconds;

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies the hours hand settings.")]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public Ixvotix.InstrumentLab.ClockHand Hours
	{
		get
		{
			var result = __m_VCL_Hours;
			return result;
		}
		set
		{
			// The current child is removed from this container first, then a new child is built as
			// a copy of value under the same name, so the stored object is never the one passed
			// in.
			this.Remove_VCL_Child(__m_VCL_Hours);
			__m_VCL_Hours = new Ixvotix.InstrumentLab.ClockHand( this, "Hours", value );
		}
	}
	
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies the minutes hand settings.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public Ixvotix.InstrumentLab.ClockHand Minutes
	{
		get
		{
			var result = __m_VCL_Minutes;
			return result;
		}
		set
		{
			this.Remove_VCL_Child(__m_VCL_Minutes);
			__m_VCL_Minutes = new Ixvotix.InstrumentLab.ClockHand( this, "Minutes", value );
		}
	}
	
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies the seconds hand settings.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public Ixvotix.InstrumentLab.SecondsClockHand Seconds
	{
		get
		{
			var result = __m_VCL_Seconds;
			return result;
		}
		set
		{
			this.Remove_VCL_Child(__m_VCL_Seconds);
			// Uses the SecondsClockHand copy constructor, so Discrete and Color are copied by its
			// rules.
			__m_VCL_Seconds = new Ixvotix.InstrumentLab.SecondsClockHand( this, "Seconds", value );
		}
	}
	
	/// <summary>
	/// Clears each child hand's buffer before this object's own, so the hands and the container
	/// leave buffered mode together.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		__m_VCL_Hours.VCL_DestroyIntStorge();
		__m_VCL_Minutes.VCL_DestroyIntStorge();
		__m_VCL_Seconds.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Children are created only after the base constructor, because they are constructed with this
	/// object as their container.
	/// </summary>
	public ClockHands( int handle ) : base( handle )
	{
		bool success = false;
		try
		{
			__m_VCL_Hours = new Ixvotix.InstrumentLab.ClockHand( this, "Hours" );
			__m_VCL_Minutes = new Ixvotix.InstrumentLab.ClockHand( this, "Minutes" );
			__m_VCL_Seconds = new Ixvotix.InstrumentLab.SecondsClockHand( this, "Seconds" );
			success = true;
		}
		finally
		{
			if( ! success )
				base.Dispose(true);
		}
	}

	public ClockHands( Vcl.IVclContainer container, int handle, ClockHands other ) : base( container, handle, other )
	{
		bool success = false;
		try
		{
			// With a null source the child hands are created with their defaults.
			if( other == null ) {
				__m_VCL_Hours = new Ixvotix.InstrumentLab.ClockHand( this, "Hours" );
				__m_VCL_Minutes = new Ixvotix.InstrumentLab.ClockHand( this, "Minutes" );
				__m_VCL_Seconds = new Ixvotix.InstrumentLab.SecondsClockHand( this, "Seconds" );
				success = true;
				return;
			}
			// Each child copies the matching hand of other through the child's copy constructor.
			__m_VCL_Hours = new Ixvotix.InstrumentLab.ClockHand( this, "Hours", other.Hours );
			__m_VCL_Minutes = new Ixvotix.InstrumentLab.ClockHand( this, "Minutes", other.Minutes );
			__m_VCL_Seconds = new Ixvotix.InstrumentLab.SecondsClockHand( this, "Seconds", other.Seconds );
			success = true;
		}
		finally
		{
			if( ! success )
				base.Dispose(true);
		}
	}

	public ClockHands( Vcl.IVclContainer container, int handle ) : base( container, handle )
	{
		bool success = false;
		try
		{
			__m_VCL_Hours = new Ixvotix.InstrumentLab.ClockHand( this, "Hours" );
			__m_VCL_Minutes = new Ixvotix.InstrumentLab.ClockHand( this, "Minutes" );
			__m_VCL_Seconds = new Ixvotix.InstrumentLab.SecondsClockHand( this, "Seconds" );
			success = true;
		}
		finally
		{
			if( ! success )
				base.Dispose(true);
		}
	}

	/// <summary>
	/// Same as the handle-based copy constructor, with this object identified by property name in
	/// its container.
	/// </summary>
	public ClockHands( Vcl.IVclContainer container, string property_name, ClockHands other ) : base( container, property_name, other )
	{
		bool success = false;
		try
		{
			if( other == null ) {
				__m_VCL_Hours = new Ixvotix.InstrumentLab.ClockHand( this, "Hours" );
				__m_VCL_Minutes = new Ixvotix.InstrumentLab.ClockHand( this, "Minutes" );
				__m_VCL_Seconds = new Ixvotix.InstrumentLab.SecondsClockHand( this, "Seconds" );
				success = true;
				return;
			}
			__m_VCL_Hours = new Ixvotix.InstrumentLab.ClockHand( this, "Hours", other.Hours );
			__m_VCL_Minutes = new Ixvotix.InstrumentLab.ClockHand( this, "Minutes", other.Minutes );
			__m_VCL_Seconds = new Ixvotix.InstrumentLab.SecondsClockHand( this, "Seconds", other.Seconds );
			success = true;
		}
		finally
		{
			if( ! success )
				base.Dispose(true);
		}
	}

	public ClockHands( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
	{
		bool success = false;
		try
		{
			__m_VCL_Hours = new Ixvotix.InstrumentLab.ClockHand( this, "Hours" );
			__m_VCL_Minutes = new Ixvotix.InstrumentLab.ClockHand( this, "Minutes" );
			__m_VCL_Seconds = new Ixvotix.InstrumentLab.SecondsClockHand( this, "Seconds" );
			success = true;
		}
		finally
		{
			if( ! success )
				base.Dispose(true);
		}
	}

	public ClockHands( Vcl.IVclContainer container ) : base( container )
	{
		bool success = false;
		try
		{
			__m_VCL_Hours = new Ixvotix.InstrumentLab.ClockHand( this, "Hours" );
			__m_VCL_Minutes = new Ixvotix.InstrumentLab.ClockHand( this, "Minutes" );
			__m_VCL_Seconds = new Ixvotix.InstrumentLab.SecondsClockHand( this, "Seconds" );
			success = true;
		}
		finally
		{
			if( ! success )
				base.Dispose(true);
		}
	}

	/// <summary>
	/// Without a container, each child hand is built with this object as its container.
	/// </summary>
	public ClockHands() : base()
	{
		bool success = false;
		try
		{
			__m_VCL_Hours = new Ixvotix.InstrumentLab.ClockHand( this, "Hours" );
			__m_VCL_Minutes = new Ixvotix.InstrumentLab.ClockHand( this, "Minutes" );
			__m_VCL_Seconds = new Ixvotix.InstrumentLab.SecondsClockHand( this, "Seconds" );
			success = true;
		}
		finally
		{
			if( ! success )
				base.Dispose(true);
		}
	}

	/// <summary>
	/// Returns at once if already disposed; otherwise disposes the three child hands.
	/// </summary>
	private void __Body_Destroy()
	{
		if( m_IsDisposed )
			return;
		(__m_VCL_Hours as System.IDisposable)?.Dispose();
		(__m_VCL_Minutes as System.IDisposable)?.Dispose();
		(__m_VCL_Seconds as System.IDisposable)?.Dispose();
	}

	/// <summary>
	/// Managed disposal releases the children and then always reaches the base dispose through
	/// finally.
	/// </summary>
	protected override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool __param )
	{
		if( __param )
		{
			try
			{
		 		__Body_Destroy();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
			base.Dispose(false);
	} // Dispose

}

}
