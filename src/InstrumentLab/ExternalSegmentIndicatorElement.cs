using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixvotix.InstrumentLab
{
/// <summary>
/// Designer element that wraps a native segment indicator element and exposes its position and size
/// as nested property objects.
/// </summary>
[ToolboxItem( false )]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[ Description( "Component element drawing external data 7, 9, 14 or 16" ) ]
public class ExternalSegmentIndicatorElement : Ixvotix.InstrumentLab.SegmentIndicator
{
	private Ixvotix.SignalLab.ElementOffsets __m_VCL_Position;
	private Ixvotix.SignalLab.Element2DSize __m_VCL_Size;

	protected override Int32 GetIntColorType()
	{
		Int32 Result = 2;
		return Result;
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[ Editor( typeof( Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	[ Description( "Specifies the X,Y position of the element." ) ]
	[ Browsable( true ) ]
	public Ixvotix.SignalLab.ElementOffsets Position
	{
		get { return __m_VCL_Position; }
		
		set
		{
			// The old child is detached before the replacement is built from the assigned value,
			// so one property never has two children registered.
			Remove_VCL_Child( __m_VCL_Position );
			__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position", value );
		}
	}

	[Editor( typeof( Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[ Description( "Specifies the size of the element." ) ]
	[ Browsable( true ) ]
	public Ixvotix.SignalLab.Element2DSize Size
	{
		get { return __m_VCL_Size; }
		set
		{
			Remove_VCL_Child( __m_VCL_Size );
			__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size", value );
		}
	}

	public override void VCL_DestroyIntStorge()
	{
		// Children release their storage before the base class releases its own.
		__m_VCL_Position.VCL_DestroyIntStorge();
		__m_VCL_Size.VCL_DestroyIntStorge();
		
		base.VCL_DestroyIntStorge();
	}

	public override void MakeVCLInstance( bool FromAddRange )
	{
		// Skipped while a constructor holds m_InUpdate above zero, because that constructor
		// performs the same initialization itself.
		if( m_InUpdate != 0 )
			return;
	
		_VCL_InitializeDefaults( false, false );
		
		// Outside a bulk add, the internal storage is released again straight after the defaults
		// are read.
		if( !FromAddRange )
			VCL_DestroyIntStorge();
	}

	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		Native.TILExternalSegmentIndicatorElement._LoagVCLLibrary_();
		if( !Opened )
			OpenVcl( "TILExternalSegmentIndicatorElement", FormInitSection, !( !m_FromDesignMode && m_InUpdate != 0 ) );

		if( Get_VCL_Handle() != 0 )
		{
			// Setting BackColor can change fInInit, so the flag is saved and restored to keep the
			// caller's initialization state.
			bool old_init = fInInit;
			BackColor = Vcl.Native.Access.GetFromAlphaColorVCL( Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" ));
			fInInit = old_init;
		}



		// Position and Size are rebuilt after the native instance is opened, so the wrappers bind
		// to the current handle rather than to one from an earlier instance.
		Remove_VCL_Child( __m_VCL_Position );
		__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position" );
		
		Remove_VCL_Child( __m_VCL_Size );
		__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size" );
		
		base._VCL_InitializeDefaults( FormInitSection, true );
	}
	
	public ExternalSegmentIndicatorElement( IComponent root, bool FormInitSection, bool dummy ) : base( root, FormInitSection, false )
	{
		try
		{
			// m_InUpdate stays raised while the defaults are applied, so MakeVCLInstance returns
			// early during construction.
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, true );
			--m_InUpdate;
		}
		catch
		{
			// On failure the partly built component is disposed and the exception is rethrown.
			base.Dispose( true );
			throw;
		}
	}

	public ExternalSegmentIndicatorElement( IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
	{
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, false );
			--m_InUpdate;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public ExternalSegmentIndicatorElement( bool FormInitSection ) : base( FormInitSection )
	{
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public ExternalSegmentIndicatorElement( IComponent root ) : base( root )
	{
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, false );
			--m_InUpdate;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public ExternalSegmentIndicatorElement( int dummy ) :
		base( 100 )
	{
		try
		{
			_VCL_InitializeDefaults( false, true );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	public ExternalSegmentIndicatorElement() : base( 100 )
	{
		try
		{
			_VCL_InitializeDefaults( false, false );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	void Destructor()
	{
		// Nothing is done when the component has already been disposed.
		if( m_IsDisposed ) return;

		__m_VCL_Position?.Dispose();
		__m_VCL_Size?.Dispose();
	}

	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			try
			{
				Destructor();
			}
			finally
			{
				// The base dispose runs even if releasing a child throws.
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}
	

}
}
