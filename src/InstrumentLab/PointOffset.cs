using Vcl;
using Vcl.Native;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Ixvotix.InstrumentLab
{
/// <summary>
/// Holds the left and top offsets of a point as two nested size properties.
/// </summary>
[ToolboxItem( false )]
[Description("Point offset properties class.")]
public class PointOffset : Ixvotix.SignalLab.BasicControlProperty
{
	private Ixvotix.SignalLab.ElementSize __m_VCL_Left;
	private Ixvotix.SignalLab.ElementSize __m_VCL_Top;

	[ Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	[ Description( "Specifies the left point offset." ) ]
	[ Browsable( true ) ]
	[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
	public Ixvotix.SignalLab.ElementSize Left
	{
		get
		{
			return __m_VCL_Left;
		}
		set
		{
			// The previous child is detached before the new one is created from the assigned
			// value.
			Remove_VCL_Child( __m_VCL_Left );
			__m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left", value );
		}
	}

	[ Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	[ Description( "Specifies the top point offset." ) ]
	[ Browsable( true ) ]
	[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
	public Ixvotix.SignalLab.ElementSize Top
	{
		get
		{
			return __m_VCL_Top;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_Top );
			__m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top", value );
		}
	}

	public override void VCL_DestroyIntStorge()
	{
		// Child storage is released before the base storage.
		__m_VCL_Left.VCL_DestroyIntStorge();
		__m_VCL_Top.VCL_DestroyIntStorge();

		base.VCL_DestroyIntStorge();
	}

	public PointOffset( int handle ) : base( handle )
	{
		try
		{
			__m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left" );
			__m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top" );
		}
		catch
		{
			// A half-built object is disposed before the exception is rethrown.
			base.Dispose( true );
			throw;
		}
	}

	public PointOffset( Vcl.IVclContainer container, int handle, PointOffset other ) : base( container, handle, other )
	{
		try
		{
			// Without a source the Left and Top fields are created with their default values.
			if( other == null )
			{
				__m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left" );
				__m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top" );
				return;
			}

			__m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left", other.Left );
			__m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top", other.Top );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public PointOffset( Vcl.IVclContainer container, int handle ) : base( container, handle )
	{
		try
		{
			__m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left" );
			__m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public PointOffset( Vcl.IVclContainer container, string property_name, PointOffset other ) : base( container, property_name, other )
	{
		try
		{
			if( other == null )
			{
				__m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left" );
				__m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top" );
				return;
			}

			__m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left", other.Left );
			__m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top", other.Top );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public PointOffset( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
	{
		try
		{
			__m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left" );
			__m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public PointOffset( Vcl.IVclContainer container ) : base( container )
	{
		try
		{
			__m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left" );
			__m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public PointOffset()
	{
		try
		{
			__m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left" );
			__m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top" );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	private void Destructor()
	{
		// A second dispose call does nothing.
		if( m_IsDisposed ) return;

		__m_VCL_Left?.Dispose();
		__m_VCL_Top?.Dispose();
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
				// The base dispose runs even if a child dispose throws.
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}
}
}
