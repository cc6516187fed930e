/*
 * Adds a real-valued input pin and Value, Max and Min properties to the thermometer. Each property
 * lives either in the native instance or, when the component has no native handle of its own, in a
 * private temporary storage object. Getters read storage first, then the native property, and
 * otherwise return 0; setters create storage when there is no own handle. VCL_PopulateStorage
 * parks the native values in storage, and VCL_PopulateFromStorage writes the assigned ones back
 * and drops the storage, so the two work as a pair around any period without a handle.
 */
namespace Ixvotix.InstrumentLab;

[System.ComponentModel.Description(/* [VCL] ' Abstract base class for external thermometer components. ' <!!--XML_COMMENT_LINE--> */ """
Abstract base class for external thermometer components.
""" /* /[VCL] [System.ComponentModel.Description] */)]
[System.ComponentModel.ToolboxItem(/* [VCL] false <!!--XML_COMMENT_LINE--> */ false /* /[VCL] [System.ComponentModel.ToolboxItem] */)]
public class ExternalThermometer
	: Ixvotix.InstrumentLab.BasicThermometer
{
	/// <summary>
	/// True while values are parked, from the time a setter or VCL_PopulateStorage creates storage
	/// until VCL_PopulateFromStorage or VCL_DestroyIntStorge clears it.
	/// </summary>
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
		
	}
	
	/// <summary>
	/// Storage that already exists is kept, so values set while there was no handle are not
	/// overwritten. The field is assigned only after copying: while it is still null, the Value,
	/// Max and Min getters read the native properties, whereas assigning first would make them read
	/// back the empty new storage.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ tmpStorage = new __T_VCL_TMP_STORAGE__();
			
			if( Get_Own_Handle() != 0 )
			{
				tmpStorage.Value.Set( Value );
				tmpStorage.Max.Set( Max );
				tmpStorage.Min.Set( Min );
			}
			
			__VCL_TMP_Storage__ = tmpStorage;
		}
	base.VCL_PopulateStorage( InvalidateHandle );
	}
	
	/// <summary>
	/// Acts only when there is both an own handle and storage. The field is cleared before the
	/// setters run so that, with a handle present, they write to the native instance instead of
	/// creating storage again. Only assigned slots are copied; if only Max = 50 was set without a
	/// handle, Value and Min keep their native values.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( (Get_Own_Handle() != 0 ) && (__VCL_TMP_Storage__ != null) )
		{
			__T_VCL_TMP_STORAGE__ tmpStorage = __VCL_TMP_Storage__;
			__VCL_TMP_Storage__ = null;
			
			if( tmpStorage.Value.IsAssigned() )
				Value = tmpStorage.Value.Get();
			if( tmpStorage.Max.IsAssigned() )
				Max = tmpStorage.Max.Get();
			if( tmpStorage.Min.IsAssigned() )
				Min = tmpStorage.Min.Get();
			 (tmpStorage as System.IDisposable)?.Dispose();
		}
		base.VCL_PopulateFromStorage();
	}
	
	/// <summary>
	/// One pending slot each for Value, Max and Min. The setters or VCL_PopulateStorage write them,
	/// and VCL_PopulateFromStorage reads them back.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<double> Value;
		public Vcl.VclTmpStorage<double> Max;
		public Vcl.VclTmpStorage<double> Min;
	}
	/// <summary>
	/// Null whenever property access goes straight to the native instance.
	/// </summary>
	__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	/// <summary>
	/// Assigning builds a new SinkPin owned by this component from the value and registers it under
	/// the name "InputPin".
	/// </summary>
	[System.ComponentModel.Browsable(/* [VCL] True <!!--XML_COMMENT_LINE--> */ true /* /[VCL] [System.ComponentModel.Browsable] */)]
	[System.ComponentModel.Description(/* [VCL] ' The real or ranged real input pin of the component. ' <!!--XML_COMMENT_LINE--> */ """
		The real or ranged real input pin of the component.
		""" /* /[VCL] [System.ComponentModel.Description] */)]
	[System.ComponentModel.Category(/* [VCL] 'OpenWire' <!!--XML_COMMENT_LINE--> */ "OpenWire" /* /[VCL] [System.ComponentModel.Category] */)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	public OpenWire.Proxy.SinkPin InputPin
	{
		get => __m_VCL_InputPin;
		set
		{
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
		}
	}
	OpenWire.Proxy.SinkPin __m_VCL_InputPin;
	
	/// <summary>
	/// Reads prefer storage over the native instance even when a handle exists, and return 0 when
	/// there is neither. A write with no own handle first creates storage, and once storage exists
	/// every write goes there until VCL_PopulateFromStorage clears it.
	/// </summary>
	[System.ComponentModel.Browsable(/* [VCL] True <!!--XML_COMMENT_LINE--> */ true /* /[VCL] [System.ComponentModel.Browsable] */)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description(/* [VCL] ' Specifies the value of the component. ' <!!--XML_COMMENT_LINE--> */ """
		Specifies the value of the component.
		""" /* /[VCL] [System.ComponentModel.Description] */)]
	[System.ComponentModel.DesignerSerializationVisibility(/* [VCL] System.ComponentModel.DesignerSerializationVisibility.Visible <!!--XML_COMMENT_LINE--> */ System.ComponentModel.DesignerSerializationVisibility.Visible /* /[VCL] [System.ComponentModel.DesignerSerializationVisibility] */)]
	public double Value
	{
		get 
		{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.Value.Get();
		else
		if( Get_Own_Handle() != 0 )
		{
			return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Value" /* !OPENSTR! */ );
		}
		else
			return 0.000000;
		
		}
		set
		{
		if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		
		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.Value.Set( value );
		else
		{
			Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Value" /* !OPENSTR! */, value );
		}
		
		}
	}
	
	/// <summary>
	/// Uses the same storage-or-native routing as Value, with the native property name Max.
	/// </summary>
	[System.ComponentModel.Browsable(/* [VCL] True <!!--XML_COMMENT_LINE--> */ true /* /[VCL] [System.ComponentModel.Browsable] */)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description(/* [VCL] ' Specifies the maximal value the component can hold. ' <!!--XML_COMMENT_LINE--> */ """
		Specifies the maximal value the component can hold.
		""" /* /[VCL] [System.ComponentModel.Description] */)]
	[System.ComponentModel.DesignerSerializationVisibility(/* [VCL] System.ComponentModel.DesignerSerializationVisibility.Visible <!!--XML_COMMENT_LINE--> */ System.ComponentModel.DesignerSerializationVisibility.Visible /* /[VCL] [System.ComponentModel.DesignerSerializationVisibility] */)]
	public double Max
	{
		get 
		{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.Max.Get();
		else
		if( Get_Own_Handle() != 0 )
		{
			return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Max" /* !OPENSTR! */ );
		}
		else
			return 0.000000;
		
		}
		set
		{
		if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		
		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.Max.Set( value );
		else
		{
			Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Max" /* !OPENSTR! */, value );
		}
		
		}
	}
	
	/// <summary>
	/// Uses the same storage-or-native routing as Value, with the native property name Min.
	/// </summary>
	[System.ComponentModel.Browsable(/* [VCL] True <!!--XML_COMMENT_LINE--> */ true /* /[VCL] [System.ComponentModel.Browsable] */)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description(/* [VCL] ' Specifies the minimal value the component can hold. ' <!!--XML_COMMENT_LINE--> */ """
		Specifies the minimal value the component can hold.
		""" /* /[VCL] [System.ComponentModel.Description] */)]
	[System.ComponentModel.DesignerSerializationVisibility(/* [VCL] System.ComponentModel.DesignerSerializationVisibility.Visible <!!--XML_COMMENT_LINE--> */ System.ComponentModel.DesignerSerializationVisibility.Visible /* /[VCL] [System.ComponentModel.DesignerSerializationVisibility] */)]
	public double Min
	{
		get 
		{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.Min.Get();
		else
		if( Get_Own_Handle() != 0 )
		{
			return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Min" /* !OPENSTR! */ );
		}
		else
			return 0.000000;
		
		}
		set
		{
		if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		
		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.Min.Set( value );
		else
		{
			Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Min" /* !OPENSTR! */, value );
		}
		
		}
	}
	
	// Register Pins
	public override void _VCL_RegisterPins()
	{
		// Registers this level's pin before the base registers its own.
		OpenWire.Proxy.Pin.OWPinRegister( InputPin );
		base._VCL_RegisterPins();
	}
	
	// UnRegister Pins
	public override void _VCL_UnRegisterPins()
	{
		// Deletes this level's pin registration before the base unregisters its own.
		OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
		base._VCL_UnRegisterPins();
	}
	/// <summary>
	/// Discards any parked values without writing them back, then continues the teardown up the
	/// chain.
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
	/// Creates and registers the input pin, then hands off to the thermometer base, which is told
	/// the instance is already opened; this level does not read Opened either.
	/// </summary>
	protected void _VCL_InitializeDefaults(/*《*/ bool FormInitSection /*!!DefaultValue*/ , bool Opened  /*!!DefaultValue*/ /*‖ */)
	{
		
		// Pins initialization
		
		__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
		OpenWire.Proxy.Pin.OWPinRegister( InputPin );
		base._VCL_InitializeDefaults( FormInitSection, true /* !!PassedDefaultValue */ );
	}
	
	/// <summary>
	/// The constructors mirror BasicThermometer's. Each calls the matching base constructor, which
	/// has already initialized the ancestor levels, then runs this level's initializer, inside an
	/// m_InUpdate bracket when a root or container is involved, and disposes and rethrows on
	/// failure.
	/// </summary>
	public ExternalThermometer( System.ComponentModel.IComponent root, bool FormInitSection, bool unused ) : /*! Call the ancestor !*/ base( root, FormInitSection, false )
	{
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, true /* !!PassedDefaultValue */ );
			--m_InUpdate;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	public ExternalThermometer( System.ComponentModel.IComponent root, bool FormInitSection ) : /*! Call the ancestor !*/ base( root, FormInitSection, false )
	{
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, false /* !!PassedDefaultValue */ );
			--m_InUpdate;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	public ExternalThermometer( bool FormInitSection ) : base ( FormInitSection )
	{
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false /* !!PassedDefaultValue */ );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	public ExternalThermometer( System.ComponentModel.IContainer container ) : /*! Call the ancestor !*/ base( container )
	{
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( container != null, false /* !!PassedDefaultValue */ );
			--m_InUpdate;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	public ExternalThermometer( System.ComponentModel.IComponent root ) : /*! Call the ancestor !*/ base( root )
	{
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, false /* !!PassedDefaultValue */ );
			--m_InUpdate;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	public ExternalThermometer( int dummy ) : /*! Call the ancestor !*/ base( 100 )
	{
		try
		{
			_VCL_InitializeDefaults( false/* !!PassedDefaultValue */, true /* !!PassedDefaultValue */ );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	public ExternalThermometer() : base ( 100 )
	{
		try
		{
			_VCL_InitializeDefaults( false /* !!PassedDefaultValue */, false /* !!PassedDefaultValue */ );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	/// <summary>
	/// Disposes parked storage if it implements IDisposable, then deletes the pin's registration
	/// before disposing the pin itself.
	/// </summary>
	void _dispose_components_() 
	{
		if( m_IsDisposed )
			return;
	if( null != __VCL_TMP_Storage__ )
	{
		System.IDisposable deleting__VCL_TMP_Storage__ = __VCL_TMP_Storage__ as System.IDisposable;
		if( deleting__VCL_TMP_Storage__ != null )
			deleting__VCL_TMP_Storage__.Dispose();
	}
	
		OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
	System.IDisposable deleting__m_VCL_InputPin = __m_VCL_InputPin as System.IDisposable;
	if( deleting__m_VCL_InputPin != null )
		deleting__m_VCL_InputPin.Dispose();
	
	}
	
	/// <summary>
	/// Has the same shape as the base: this level's resources are released first, and the base is
	/// disposed in the finally block even if that throws.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			try
			{
				_dispose_components_( );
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
