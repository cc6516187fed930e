/*
 * A non-toolbox variant of SegmentIndicator that opens the native "TILSegmentIndicatorLayer"
 * control instead of "TILSegmentIndicator". It reuses all of SegmentIndicator's properties, pins
 * and children. Its initializer opens its own native control, copies the native Color into
 * BackColor, then defers to SegmentIndicator's initializer with Opened true.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Vcl;
using System.Runtime.InteropServices;

using OpenWire;

namespace Ixvotix.InstrumentLab
{
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[ToolboxItem(false)]
[Description( "Layer drawing 7, 9, 14 or 16 segment indicator.")]
public class SegmentIndicatorLayer : SegmentIndicator
{
	protected override	int	GetIntColorType()
	{
		int Result = 2; //intColor;
		return Result;
	}

	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Same gate as in SegmentIndicator, but it must be repeated here so the layer's own
	/// initializer, which opens the layer control, is the one called.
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
	Ixvotix.InstrumentLab.Native.TILSegmentIndicatorLayer._LoagVCLLibrary_();
	// The same rule as in SegmentIndicator decides the last argument: it is false only for a
	// run-time component built while m_InUpdate is non-zero.
	if( ! Opened )	
		OpenVcl( "TILSegmentIndicatorLayer", FormInitSection, ((( ! m_FromDesignMode ) && (m_InUpdate != 0 )) ? ( byte )( 0 ) :( byte )( 1 )) != 0 );
		
	if( Get_VCL_Handle() != 0 )
	{
		bool IsInInit = fInInit;
		uint tempCardinal = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Color");
		BackColor = Vcl.Native.Access.GetFromAlphaColorVCL( tempCardinal );

		fInInit = IsInInit;
	
	}

	// With Opened true, SegmentIndicator's initializer skips OpenVcl but still loads its library,
	// rereads Color and sets the 50×80 size, so the layer ends up with that size too.
	base._VCL_InitializeDefaults(FormInitSection, true);

}

public SegmentIndicatorLayer( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002  ) : base( root, FormInitSection, false )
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

public SegmentIndicatorLayer( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( root, FormInitSection, false )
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

public SegmentIndicatorLayer( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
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

public SegmentIndicatorLayer( IComponent root ) : base( root )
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

public SegmentIndicatorLayer( int Unused ) : base( 100 )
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

public SegmentIndicatorLayer( ) : base( 100 )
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
}
}
