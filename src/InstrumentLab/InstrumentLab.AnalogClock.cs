/*
 * Binds the component to a native instance created under the class name TILAnalogClock. It loads
 * the native library, opens the instance and copies its Color into BackColor, then hands on to the
 * ExternalAnalogClock and BasicAnalogClock defaults. Each constructor runs the same
 * initialization. Most of them raise m_InUpdate around it, so MakeVCLInstance ignores calls made
 * while construction is under way.
 */
using System.ComponentModel;
using System.Drawing;
using Vcl;

namespace Ixvotix.InstrumentLab
{
[ToolboxItem( true )]
[Description("Analog clock.")]
[TypeConverter( typeof(Vcl.VCLCopmonentConverter) )]
[Designer( typeof(Ixvotix.Design.InstrumentLab.LocalControlDesigner) )]
[ToolboxBitmap( typeof(Ixvotix.InstrumentLab.AnalogClock) )]
public class AnalogClock : ExternalAnalogClock
{
	protected override int GetIntColorType()
	{
		const int cctBackground = 2;
		return cctBackground;
	}

public override void VCL_DestroyIntStorge()
{
	
	base.VCL_DestroyIntStorge();
}

public override void MakeVCLInstance( bool FromAddRange )
{
	// Returns while m_InUpdate is raised, as it is inside most of the constructors below.
	if ( m_InUpdate != 0 )
		return;

	_VCL_InitializeDefaults( false, false );
	// Outside an AddRange call, values buffered by the base classes are discarded once the native
	// instance is set up.
	if( !FromAddRange )
		VCL_DestroyIntStorge();

}

protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
{
	Ixvotix.InstrumentLab.Native.TILAnalogClock._LoagVCLLibrary_();

    if( !Opened )
    {
        // The last argument reduces to m_FromDesignMode when a constructor has raised m_InUpdate;
        // for example, m_InUpdate 1 outside design mode gives false.
        OpenVcl( "TILAnalogClock", FormInitSection, (m_FromDesignMode || ( m_InUpdate == 0 )) );

    }

    if( Get_VCL_Handle() != 0 )
    {
		// fInInit is saved and restored so that assigning BackColor leaves it as it was before.
		bool m_tmpInInit = fInInit;
		Color m_local_tmp = Vcl.Native.Access.GetFromAlphaColorVCL(Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" ));
		BackColor = m_local_tmp;
		fInInit = m_tmpInInit;
    }

    base._VCL_InitializeDefaults( FormInitSection, true );
}

/// <summary>
/// Passing true as Opened skips OpenVcl, so this overload does not open the native instance itself.
/// </summary>
public AnalogClock( IComponent root, bool FormInitSection, bool __unnamed002 ) :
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

public AnalogClock( IComponent root, bool FormInitSection ) :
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

public AnalogClock( bool FormInitSection ) :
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

public AnalogClock( IContainer container ) :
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

public AnalogClock( IComponent root ) :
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

public AnalogClock(int ZZZ) : base( 100)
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

public AnalogClock() : base( 100)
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
} // AnalogClock
} // Ixvotix.InstrumentLab
