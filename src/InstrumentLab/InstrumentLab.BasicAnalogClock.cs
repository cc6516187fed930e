/*
 * Groups the eight parts of an analog clock: border, caption, scale, ranges, glass, hands, center
 * and an element collection, each created with this control as owner and a fixed name.
 * Initialization sets a 160 by 160 size when a native handle exists and builds fresh parts. Each
 * property replaces its part by building a new one from the assigned value. VCL_DestroyIntStorge
 * and Dispose pass down to every part before the base class. Derived clocks chain their own
 * defaults into _VCL_InitializeDefaults here, so it can run several times for one object.
 */
using System.ComponentModel;
using System.Drawing;
using Vcl;

namespace Ixvotix.InstrumentLab
{
[ToolboxItem( false )]
[Description("Abstract base class for analog clock components.")]
public class BasicAnalogClock : Ixvotix.SignalLab.BasicColorControl
{
/// <summary>
/// Part fields are assigned only by their property setters and by _VCL_InitializeDefaults, each
/// time after Remove_VCL_Child is given the old part.
/// </summary>
private Ixvotix.SignalLab.ProportionalControlBorder __Border;
private Ixvotix.SignalLab.Caption __Caption;
private BasicClockScale __Scale;
private AnalogGaugeScaleRanges __Ranges;
private Glass __Glass;
private ClockHands __Hands;
private AnalogGaugeCenter __Center;
private Ixvotix.SignalLab.ClockComponentElements __Elements;

protected override int GetIntColorType()
{
	const int cctBackground = 2;
	return cctBackground;
}

[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
[Browsable( true )]
[Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
[Description("Specifies the border settings.")]
public Ixvotix.SignalLab.ProportionalControlBorder Border
{
	get { return __Border; }
	// The assigned object is not kept: a new Border is built from it with this control as owner,
	// so reading Border afterwards returns that new instance rather than the one assigned, and the
	// other part setters follow the same pattern.
	set
	{
		Remove_VCL_Child( __Border );
		__Border = new Ixvotix.SignalLab.ProportionalControlBorder( this, "Border", value );
	}
}

[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
[Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
[Description("Specifies the caption settings.")]
[Browsable( true )]
public Ixvotix.SignalLab.Caption Caption
{
	get { return __Caption; }
	set
	{
		Remove_VCL_Child( __Caption );
		__Caption = new Ixvotix.SignalLab.Caption( this, "Caption", value );
	}
}

[Description("Specifies the scale settings.")]
[Browsable( true )]
[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
[Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
public BasicClockScale Scale
{
	get { return __Scale; }
	set
	{
		Remove_VCL_Child( __Scale );
		__Scale = new BasicClockScale( this, "Scale", value );
	}
}

[Description("Specifies the ranges area settings.")]
[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
[Browsable( true )]
[Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
public AnalogGaugeScaleRanges Ranges
{
	get { return __Ranges; }
	set
	{
		Remove_VCL_Child( __Ranges );
		__Ranges = new AnalogGaugeScaleRanges( this, "Ranges", value );
	}
}

[Description("Specifies the glass settings.")]
[Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
[Browsable( true )]
public Glass Glass
{
	get { return __Glass; }
	set
	{
		Remove_VCL_Child( __Glass );
		__Glass = new Glass( this, "Glass", value );
	}
}

[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
[Browsable( true )]
[Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
[Description("Specifies the hands settings.")]
public ClockHands Hands
{
	get { return __Hands; }
	set
	{
		Remove_VCL_Child( __Hands );
		__Hands = new ClockHands( this, "Hands", value );
	}
}

[Description("Specifies the center settings of the clock.")]
[Browsable( true )]
[Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
public AnalogGaugeCenter Center
{
	get { return __Center; }
	set
	{
		Remove_VCL_Child( __Center );
		__Center = new AnalogGaugeCenter( this, "Center", value );
	}
}

/// <summary>
/// Content visibility makes the designer serialize the items of the collection rather than the
/// property object, unlike the other parts marked Visible.
/// </summary>
[Description("Allows adding component elements.")]
[Browsable( true )]
[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
public Ixvotix.SignalLab.ClockComponentElements Elements
{
	get { return __Elements; }
	set
	{
		Remove_VCL_Child( __Elements );
		__Elements = new Ixvotix.SignalLab.ClockComponentElements( this, "Elements", value );
	}
}

public override void VCL_DestroyIntStorge()
{
	// Every part releases its own buffered state before the base class releases its own.
	__Border.VCL_DestroyIntStorge();
	__Caption.VCL_DestroyIntStorge();
	__Scale.VCL_DestroyIntStorge();
	__Ranges.VCL_DestroyIntStorge();
	__Glass.VCL_DestroyIntStorge();
	__Hands.VCL_DestroyIntStorge();
	__Center.VCL_DestroyIntStorge();
	__Elements.VCL_DestroyIntStorge();
	
	base.VCL_DestroyIntStorge();
}

protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
{
    // The default size is applied only once a native handle exists, and fInInit is restored so the
    // Size assignment leaves it unchanged.
    if( Get_VCL_Handle() != 0 )
    {
		bool m_tmpInInit = fInInit;
		Size = new Size( 160, 160 );
		fInInit = m_tmpInInit;
    }
	// Because ExternalAnalogClock and the constructors each reach this method, it runs more than
	// once per derived object; each pass gives the previous part to Remove_VCL_Child before
	// building the replacement.
	Remove_VCL_Child( __Border );
	__Border = new Ixvotix.SignalLab.ProportionalControlBorder( this, "Border"  );
	Remove_VCL_Child( __Caption );
	__Caption = new Ixvotix.SignalLab.Caption( this, "Caption"  );
	Remove_VCL_Child( __Scale );
	__Scale = new BasicClockScale( this, "Scale"  );
	Remove_VCL_Child( __Ranges );
	__Ranges = new AnalogGaugeScaleRanges( this, "Ranges"  );
	Remove_VCL_Child( __Glass );
	__Glass = new Glass( this, "Glass"  );
	Remove_VCL_Child( __Hands );
	__Hands = new ClockHands( this, "Hands"  );
	Remove_VCL_Child( __Center );
	__Center = new AnalogGaugeCenter( this, "Center"  );
	Remove_VCL_Child( __Elements );
	__Elements = new Ixvotix.SignalLab.ClockComponentElements( this, "Elements"  );

    base._VCL_InitializeDefaults( FormInitSection, true );
}

/// <summary>
/// This overload passes Opened as true, and m_InUpdate is raised while defaults run so overrides
/// such as MakeVCLInstance can tell construction is in progress.
/// </summary>
public BasicAnalogClock( IComponent root, bool FormInitSection, bool __unnamed002 ) :
	base( root, FormInitSection, false )
{
	try
	{
		++m_InUpdate;
		_VCL_InitializeDefaults( root != null, true );

		--m_InUpdate; }
	catch
	{
		// On failure the base class disposes the half-built control before the exception is
		// rethrown.
		base.Dispose( true );

		throw;
	}

}

public BasicAnalogClock( IComponent root, bool FormInitSection ) :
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

public BasicAnalogClock( bool FormInitSection ) :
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

public BasicAnalogClock( IContainer container ) :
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

public BasicAnalogClock( IComponent root ) :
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

public BasicAnalogClock(int ZZZ) : base( 100)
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

public BasicAnalogClock() : base( 100)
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
// The m_IsDisposed check keeps a second dispose from reaching the parts again, and the ?. calls
// skip any part that is still null.
if( m_IsDisposed )
return;
__Border?.Dispose();
__Caption?.Dispose();
__Scale?.Dispose();
__Ranges?.Dispose();
__Glass?.Dispose();
__Hands?.Dispose();
__Center?.Dispose();
__Elements?.Dispose();
}

protected override void Dispose(bool Disposing)
{
	if ( Disposing ) 
	{
		// finally makes base.Dispose(true) run even when disposing a part throws.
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
} // BasicAnalogClock
} // Ixvotix.InstrumentLab
