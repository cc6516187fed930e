using Vcl;
using Vcl.Native;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Ixvotix.InstrumentLab
{
/// <summary>
/// Collection item that holds an offset and a size for one segment point.
/// </summary>
[ToolboxItem( false )]
[Description("Segment point collection item.")]
public class SegmentPoint : Vcl.VclCollectionItem
{
	private PointOffset __m_VCL_Offset;
	private Ixvotix.SignalLab.ElementSize __m_VCL_Size;

	public override void VCLUpdate()
	{
		// After the base update the children are rebuilt, so they refer to the item's current
		// native state.
		base.VCLUpdate();
		Remove_VCL_Child( __m_VCL_Offset );
		__m_VCL_Offset = new PointOffset( this, "Offset" );
		Remove_VCL_Child( __m_VCL_Size );
		__m_VCL_Size = new SignalLab.ElementSize( this, "Size" );
	}

	[Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	[ Description( "Specifies the offset of the segment point." ) ]
	[Browsable( true )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	public PointOffset Offset
	{
		get
		{
			return __m_VCL_Offset;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_Offset );
			// The new offset is built from the assigned value after the old child has been
			// detached.
			__m_VCL_Offset = new PointOffset( this, "Offset", value );
		}
	}

	[Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	[ Description( "Specifies the size of the segment point." ) ]
	[ Browsable( true ) ]
	[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
	public Ixvotix.SignalLab.ElementSize Size
	{
		get
		{
			return __m_VCL_Size;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_Size );
			__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", value );
		}
	}

	public override void VCL_DestroyIntStorge()
	{
		// Children release their storage before the item does.
		__m_VCL_Offset.VCL_DestroyIntStorge();
		__m_VCL_Size.VCL_DestroyIntStorge();

		base.VCL_DestroyIntStorge();
	}

	public SegmentPoint( int handle ) : base( handle )
	{
		try
		{
			__m_VCL_Offset = new PointOffset( this, "Offset" );
			__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
			
		}
		catch
		{
			// On a failed construction the item is disposed and the exception is rethrown.
			base.Dispose( true );
			throw;
		}
	}

	public SegmentPoint( Vcl.IVclContainer container, int handle, SegmentPoint other ) : base( container, handle, other )
	{
		try
		{
			// When there is no source item, Offset and Size are created with their defaults.
			if( other == null )
			{
				__m_VCL_Offset = new PointOffset( this, "Offset" );
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
				return;
			}
				
			__m_VCL_Offset = new PointOffset( this, "Offset", other.Offset );
			__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", other.Size );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public SegmentPoint( Vcl.IVclContainer container, int handle ) : base( container, handle )
	{
		try
		{
			__m_VCL_Offset = new PointOffset( this, "Offset" );
			__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public SegmentPoint( Vcl.IVclContainer container, string property_name, SegmentPoint other ) : base( container, property_name, other )
	{
		try
		{
			if( other == null )
			{
				__m_VCL_Offset = new PointOffset( this, "Offset" );
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
				return;
			}
				
			__m_VCL_Offset = new PointOffset( this, "Offset", other.Offset );
			__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", other.Size );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public SegmentPoint( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
	{
		try
		{
			__m_VCL_Offset = new PointOffset( this, "Offset" );
			__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public SegmentPoint( Vcl.IVclContainer container ) : base( container )
	{
		try
		{
			__m_VCL_Offset = new PointOffset( this, "Offset" );
			__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public SegmentPoint()
	{
		try
		{
			__m_VCL_Offset = new PointOffset( this, "Offset" );
			__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	private void Destructor()
	{
		// Returns at once if the item has already been disposed.
		if( m_IsDisposed ) return;

		__m_VCL_Offset?.Dispose();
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
				// The base dispose always runs, even when a child dispose throws.
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}
}
}
