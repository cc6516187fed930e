/*
 * Adds a date/time input pin and two values, TimeSource and Value, to the analog clock, and
 * buffers those values while the control has no native handle of its own. Without an own handle,
 * the setters create a private storage object and write into it, and the getters read from it.
 * VCL_PopulateStorage snapshots the native values into new storage. VCL_PopulateFromStorage
 * detaches that storage and writes its assigned values back to the native instance.
 * VCL_DestroyIntStorge and Dispose discard the storage, and the pin is registered on creation and
 * deleted on disposal.
 */
using System.ComponentModel;
using System.Drawing;
using Vcl;

namespace Ixvotix.InstrumentLab
{
[ToolboxItem( false )]
[Description("Abstract base class for external analog clock components.")]
public partial class ExternalAnalogClock : BasicAnalogClock
{
/// <summary>
/// Replaced by the InputPin setter and by _VCL_InitializeDefaults, each time followed by
/// OWPinRegister.
/// </summary>
private OpenWire.Proxy.SinkPin __InputPin;
/// <summary>
/// Non-null while values are buffered; while it exists, the TimeSource and Value accessors use it
/// even if a native handle is present.
/// </summary>
private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

protected override int GetIntColorType()
{
	const int cctBackground = 2;
	return cctBackground;
}

public override bool Get_Has_Storage()
{
	return __VCL_TMP_Storage__ != null;
}

public override void VCL_PopulateStorage( bool InvalidateHandle )
{
    if( __VCL_TMP_Storage__ == null )
    {
        __T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
		// The storage field is still null here, so the getters read the native properties;
		// assigning it first would make them read the new, empty storage.
		if( Get_Own_Handle() != 0 )
		{
			Storage.TimeSource.Set( TimeSource );
			System.DateTime TempValue = Value;
			Storage.Value.Set( TempValue );
		}

        __VCL_TMP_Storage__ = Storage;
    }

    base.VCL_PopulateStorage( InvalidateHandle );
}

public override void VCL_PopulateFromStorage()
{
    if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
    {
		__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
		// Detaching before applying makes the setters below write to the native instance instead
		// of back into this storage.
		__VCL_TMP_Storage__ = null;

        // Only slots that were set are applied, so a slot never set leaves the native property as
        // it is.
        if( Storage.TimeSource.IsAssigned() )
            TimeSource = Storage.TimeSource.Get();

        if( Storage.Value.IsAssigned() )
        {
            System.DateTime m_local_tmp = Storage.Value.Get();
            Value = m_local_tmp;
        }

		(Storage as System.IDisposable)?.Dispose();
    }

    base.VCL_PopulateFromStorage();
}

[Browsable( true )]
[Category( "OpenWire" )]
[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
[Description("The date/time input pin of the component.")]
public OpenWire.Proxy.SinkPin InputPin
{
	get { return __InputPin; }
	set
	{
		__InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
		OpenWire.Proxy.Pin.OWPinRegister( InputPin );
	}
}

[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
[Browsable( true )]
[DefaultValue( TimeSource.tsClock )]
[Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
[Description("Specifies the time source.")]
public TimeSource TimeSource
{
	get
	{
		// Reads the buffered value first, then the native property, then falls back to tsClock,
		// which matches the DefaultValue attribute.
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.TimeSource.Get();
		else
			if( Get_Own_Handle() != 0 )
				return (TimeSource)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "TimeSource" );
			else
				return TimeSource.tsClock;
	}
	set
    {
        // Without an own handle, a set starts buffering so that VCL_PopulateFromStorage can apply
        // the value later.
        if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		
        if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.TimeSource.Set( value );
		else
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "TimeSource", (int) value );

	}
}

[Description("Specifies the time value of the component.")]
[Browsable( true )]
[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
[Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
[TypeConverter( typeof(Vcl.VclTimeConverter) )]
public System.DateTime Value
{
	get
    {
        if( __VCL_TMP_Storage__ != null )
            return __VCL_TMP_Storage__.Value.Get();

        if( Get_Own_Handle() != 0 )
        {
            System.DateTime m_local_tmp;
            // The native value is a double in OLE Automation date form; for example, 1.5 means one
            // and a half days past that epoch, so the time of day is 12 hours.
            m_local_tmp = System.DateTime.FromOADate(Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Value" ));
            return m_local_tmp;
        }

        // With neither storage nor handle, the result is a DateTime of zero ticks.
        return new System.DateTime( 0 );
	}
	set
    {
        if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		
        if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.Value.Set( value );
		else
			Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Value", value.ToOADate() );

	}
}

public override void _VCL_RegisterPins()
{
    OpenWire.Proxy.Pin.OWPinRegister( InputPin );
	
	base._VCL_RegisterPins();
}

public override void _VCL_UnRegisterPins()
{
    OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
	
	base._VCL_UnRegisterPins();
}

public override void VCL_DestroyIntStorge()
{
	// Buffered values are dropped without being written to the native instance.
	if( __VCL_TMP_Storage__ != null )
    {
		(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
        __VCL_TMP_Storage__ = null;
    }
	
	base.VCL_DestroyIntStorge();
}

protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
{
    if( Get_VCL_Handle() != 0 )
    {
		bool m_tmpInInit = fInInit;
		Size = new Size( 160, 160 );
		fInInit = m_tmpInInit;
    }
	// A fresh pin replaces whatever an earlier pass created and is then registered with OpenWire.
	__InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
	OpenWire.Proxy.Pin.OWPinRegister( InputPin );

    base._VCL_InitializeDefaults( FormInitSection, true );
}

public ExternalAnalogClock( IComponent root, bool FormInitSection, bool __unnamed002 ) :
	base( root, FormInitSection, false )
{
	try
	{
		++m_InUpdate;
		_VCL_InitializeDefaults( root != null, true );

		--m_InUpdate; }
	catch
	{
		base.Dispose( true );

		throw;
	}

}

public ExternalAnalogClock( IComponent root, bool FormInitSection ) :
	base( root, FormInitSection, false )
{
	try
	{
		++m_InUpdate;
		_VCL_InitializeDefaults( root != null, false );

		--m_InUpdate; }
	catch
	{
		base.Dispose( true );

		throw;
	}

}

public ExternalAnalogClock( bool FormInitSection ) :
	base( FormInitSection )
{
	try
	{ 
		_VCL_InitializeDefaults( FormInitSection, false ); }
	catch
	{
		base.Dispose( true );

		throw;
	}

}

public ExternalAnalogClock( IContainer container ) :
	base( container )
{
	try
	{
		++m_InUpdate;
		_VCL_InitializeDefaults( container != null, false );

		--m_InUpdate; }
	catch
	{
		base.Dispose( true );

		throw;
	}

}

public ExternalAnalogClock( IComponent root ) :
	base( root )
{
	try
	{
		++m_InUpdate;
		_VCL_InitializeDefaults( root != null, false );

		--m_InUpdate; }
	catch
	{
		base.Dispose( true );

		throw;
	}

}

public ExternalAnalogClock(int ZZZ) : base( 100)
{
	try
	{ 
		_VCL_InitializeDefaults( false, true ); }
	catch
	{
		base.Dispose( true );

		throw;
	}
}

public ExternalAnalogClock() : base( 100)
{
	try
	{ 
		_VCL_InitializeDefaults( false, false ); }
	catch
	{
		base.Dispose( true );

		throw;
	}
}

void Cleanup()
{
// Skipped once m_IsDisposed is set; otherwise the storage is disposed, and the pin is deregistered
// before being disposed.
if( m_IsDisposed )
return;
if( __VCL_TMP_Storage__ != null )
{
(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
}
OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
(__InputPin as System.IDisposable)?.Dispose();
}

protected override void Dispose(bool Disposing)
{
	if ( Disposing ) 
	{
		try
		{
			Cleanup();
		}
		finally
		{
			base.Dispose( true );
		}
	}
	else
		base.Dispose( false );
}

/// <summary>
/// Each VclTmpStorage slot records whether it was assigned, which lets VCL_PopulateFromStorage
/// apply only values that were actually set.
/// </summary>
private class __T_VCL_TMP_STORAGE__
{
	public Vcl.VclTmpStorage<TimeSource> TimeSource;
	public Vcl.VclTmpStorage<System.DateTime> Value;
}
} // ExternalAnalogClock
} // Ixvotix.InstrumentLab
