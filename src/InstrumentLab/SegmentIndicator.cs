/*
 * The toolbox-visible segment indicator, which opens the native "TILSegmentIndicator" control and
 * adds OpenWire input pins, a Value object and an Elements collection on top of
 * BasicSegmentIndicator. Each constructor first runs the base constructor, which initializes the
 * base's children. It then runs this class's _VCL_InitializeDefaults, which loads the native
 * library, opens the control, copies its Color into BackColor, sets a 50×80 size, and calls the
 * base initializer again. Pins are registered with OpenWire on creation and unregistered before
 * disposal.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using Vcl;
using System.Runtime.InteropServices;

using Ixvotix.Design.InstrumentLab;
using OpenWire;

namespace Ixvotix.InstrumentLab
{
[ToolboxItem(true)]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[Description( "7, 9, 14 or 16 segment indicator.")]
[ToolboxBitmap( typeof( Ixvotix.InstrumentLab.SegmentIndicator ))]
[Designer( typeof( LocalControlDesigner ))]
public class SegmentIndicator : BasicSegmentIndicator
{
	private OpenWire.Proxy.PinList __m_VCL_InputPins;
	private SegmentValue __m_VCL_Value;
	private SignalLab.ComponentElements __m_VCL_Elements;

	protected override	int	GetIntColorType()
	{
		int Result = 2; //intColor;
		return Result;
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Category( "OpenWire" ), Browsable(true)]
	[Description( "Pins providing boolean data for the segments.")]
	public OpenWire.Proxy.PinList InputPins
	{ 
		get
		{ 
			OpenWire.Proxy.PinList Result = __m_VCL_InputPins;
			return Result; 
		}
		set
		{ 
			// Replaces the pin list and registers the new one immediately, so the setter alone is
			// enough to make the pins visible to OpenWire.
			__m_VCL_InputPins = new OpenWire.Proxy.PinList( this, "InputPins", value );
			OpenWire.Proxy.Pin.OWPinRegister( InputPins );
		}
	}

	[Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ))]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	[Description( "Specifies the value of the component.")]
	public SegmentValue Value 
	{ 
		get
		{ 
			SegmentValue Result = __m_VCL_Value;
			return Result; 
		}
		set
		{ 
			Remove_VCL_Child( __m_VCL_Value ); 
			__m_VCL_Value = new SegmentValue( this, "Value", value );
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Description("Allows adding component elements.")]
	[Browsable(true)]
	public SignalLab.ComponentElements Elements 
	{ 
		get
		{ 
			SignalLab.ComponentElements Result = __m_VCL_Elements;
			return Result; 
		}
		set
		{ 
			Remove_VCL_Child( __m_VCL_Elements ); 
			__m_VCL_Elements = new SignalLab.ComponentElements( this, "Elements", value );
		}
	}

	/// <summary>
	/// This class's pins are registered or deleted before delegating, so the base class handles its
	/// own pins afterwards.
	/// </summary>
	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister( InputPins );
		base._VCL_RegisterPins();
	}

	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted( InputPins );
		base._VCL_UnRegisterPins();
	}

	public override void VCL_DestroyIntStorge()
	{
		__m_VCL_Value.VCL_DestroyIntStorge();
__m_VCL_Elements.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Only acts when no update is in progress. It reopens the native control through full
	/// initialization; unless called from AddRange, it then drops buffered values, including the
	/// base SegmentsType buffer, without applying them.
	/// </summary>
	public override void MakeVCLInstance( [MarshalAs(UnmanagedType.U1)] bool FromAddRange )
	{
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults(false, false);
			if( ! FromAddRange )
				VCL_DestroyIntStorge();
		}
	}

protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
{
	Ixvotix.InstrumentLab.Native.TILSegmentIndicator._LoagVCLLibrary_();
	// The last argument is false only outside design mode while m_InUpdate is non-zero. For
	// example, a component built through the IComponent constructor at run time passes false; the
	// parameterless constructor passes true.
	if( ! Opened )	
		OpenVcl( "TILSegmentIndicator", FormInitSection, ((( ! m_FromDesignMode ) && (m_InUpdate != 0 )) ? ( byte )( 0 ) :( byte )( 1 )) != 0 );
		
	if( Get_VCL_Handle() != 0 )
	{
		// fInInit is saved and restored so that assigning BackColor and Size here leaves it as it
		// was.
		bool IsInInit = fInInit;
		uint tempCardinal = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Color");
		BackColor = Vcl.Native.Access.GetFromAlphaColorVCL( tempCardinal );
		this.Size = new System.Drawing.Size( 50, 80 );

		fInInit = IsInInit;
	
	}

	// Pins are created and registered after the native control is opened.
	__m_VCL_InputPins = new OpenWire.Proxy.PinList( this, "InputPins" );
	OpenWire.Proxy.Pin.OWPinRegister( InputPins );
	// Removing the old Value and Elements first matters on repeat calls, such as from
	// MakeVCLInstance.
	Remove_VCL_Child( __m_VCL_Value );
	__m_VCL_Value = new SegmentValue( this, "Value" );
	Remove_VCL_Child( __m_VCL_Elements );
	__m_VCL_Elements = new SignalLab.ComponentElements( this, "Elements" );
	// The native control is already open at this point, so the base initializer is told Opened is
	// true and only rebuilds its own children.
	base._VCL_InitializeDefaults(FormInitSection, true);

}

public SegmentIndicator( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002  ) : base( root, FormInitSection, false )
{
	bool Success = false;
	try
	{
		++m_InUpdate;
	 	_VCL_InitializeDefaults(( root != null ? ( byte )( 1 ) :( byte )( 0 )) != 0, true);
		--m_InUpdate;
		Success = true;
	}
	finally
	{
		if( !Success )
			base.Dispose( true );
	}

}

public SegmentIndicator( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( root, FormInitSection, false )
{
	bool Success = false;
	try
	{
		++m_InUpdate;
	 	_VCL_InitializeDefaults(( root != null ? ( byte )( 1 ) :( byte )( 0 )) != 0, false);
		--m_InUpdate;
		Success = true;
	}
	finally
	{
		if( !Success )
			base.Dispose( true );
	}

}

public SegmentIndicator( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
{
	bool Success = false;
	try
	{
	 	_VCL_InitializeDefaults(FormInitSection, false);
		Success = true;
	}
	finally
	{
		if( !Success )
			base.Dispose( true );
	}

}

public SegmentIndicator( IContainer container ) : base( container )
{
	bool Success = false;
	try
	{
		++m_InUpdate;
	 	_VCL_InitializeDefaults(( container != null ? ( byte )( 1 ) :( byte )( 0 )) != 0, false);
		--m_InUpdate;
		Success = true;
	}
	finally
	{
		if( !Success )
			base.Dispose( true );
	}

}

public SegmentIndicator( IComponent root ) : base( root )
{
	bool Success = false;
	try
	{
		++m_InUpdate;
	 	_VCL_InitializeDefaults(( root != null ? ( byte )( 1 ) :( byte )( 0 )) != 0, false);
		--m_InUpdate;
		Success = true;
	}
	finally
	{
		if( !Success )
			base.Dispose( true );
	}

}

public SegmentIndicator( int Unused ) : base( 100 )
{
	bool Success = false;
	try
	{
	 	_VCL_InitializeDefaults(false, true);
		Success = true;
	}
	finally
	{
		if( !Success )
			base.Dispose( true );
	}

}

public SegmentIndicator( ) : base( 100 )
{
	bool Success = false;
	try
	{
	 	_VCL_InitializeDefaults(false, false);
		Success = true;
	}
	finally
	{
		if( !Success )
			base.Dispose( true );
	}

}

void __cleanup_instance()
{
	if( m_IsDisposed ) return ;
	// Pins are unregistered from OpenWire before the list is disposed, so no registration outlives
	// its pin objects.
	OpenWire.Proxy.Pin.OWPinDeleted( InputPins );
	if( __m_VCL_InputPins != null )
		__m_VCL_InputPins.Dispose();
	if( __m_VCL_Value != null )
		__m_VCL_Value.Dispose();
	if( __m_VCL_Elements != null )
		__m_VCL_Elements.Dispose();
}

protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
{
	if( disposing )
		try
		{
			__cleanup_instance();
		}
		finally
		{
			base.Dispose( true );
		}
	else
		base.Dispose( false );
}

}
}
