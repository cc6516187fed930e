using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixvotix.InstrumentLab
{
/// <summary>
/// Matrix layer variant of the external segment element; it opens its own native class and then
/// lets the base initialize Position and Size.
/// </summary>
[ Description( "Matrix layer drawing 7, 9, 14 or 16 segment indicator." ) ]
[ToolboxItem( false )]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
public class ExternalSegmentIndicatorMatrixLayer : Ixvotix.InstrumentLab.ExternalSegmentIndicatorElement
{
	protected override Int32 GetIntColorType()
	{
		Int32 Result = 2;
		return Result;
	}


	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}

	public override void MakeVCLInstance( bool FromAddRange )
	{
		// Returns early during construction, because the constructor already applies the defaults.
		if( m_InUpdate != 0 )
			return;
	
		_VCL_InitializeDefaults( false, false );
		
		if( !FromAddRange )
			VCL_DestroyIntStorge();
	}

	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		Native.TILExternalSegmentIndicatorMatrixLayer._LoagVCLLibrary_();
		if( !Opened )
			OpenVcl( "TILExternalSegmentIndicatorMatrixLayer", FormInitSection, !( !m_FromDesignMode && m_InUpdate != 0 ) );
			
		if( Get_VCL_Handle() != 0 )
		{
			// The init flag is kept across the BackColor assignment, as in the base class.
			bool old_init = fInInit;
			BackColor = Vcl.Native.Access.GetFromAlphaColorVCL( Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" ));
			fInInit = old_init;
		}
		// The base is called with Opened set to true, so it does not open a second native instance
		// over the one opened here.
		base._VCL_InitializeDefaults( FormInitSection, true );
	}
	
	public ExternalSegmentIndicatorMatrixLayer( IComponent root, bool FormInitSection, bool dummy ) : base( root, FormInitSection, false )
	{
		try
		{
			// Keeps MakeVCLInstance inert until the constructor's own initialization is finished.
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, true );
			--m_InUpdate;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public ExternalSegmentIndicatorMatrixLayer( IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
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

	public ExternalSegmentIndicatorMatrixLayer( bool FormInitSection ) : base( FormInitSection )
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

	public ExternalSegmentIndicatorMatrixLayer( IComponent root ) : base( root )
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

	public ExternalSegmentIndicatorMatrixLayer( int dummy ) :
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
	
	public ExternalSegmentIndicatorMatrixLayer() : base( 100 )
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

}
}
