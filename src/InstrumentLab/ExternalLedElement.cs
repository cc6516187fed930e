/*
 * Wraps the TILExternalLedElement VCL object and exposes its Position offsets and Size as child
 * objects, which are rebuilt whenever they are assigned or defaults are reapplied. Initialization
 * loads that element's library and opens the object unless Opened says it already is. It then
 * copies the object's Color into BackColor, recreates both children and lets the base finish with
 * Opened set to true. MakeVCLInstance repeats this setup only when m_InUpdate is zero. Disposal
 * releases the two children before the base.
 */
using System;
using System.ComponentModel;

using System.Drawing.Design;

namespace Ixvotix.InstrumentLab 
{ 
[Description("Component element drawing external LED control with On/Off states.")]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[ToolboxItem(false)]
public class ExternalLedElement : InstrumentLab.ExternalLed
{
	protected override int GetIntColorType()
	{
		int RetValue = 2;
		return RetValue;
	}

	/// <summary>
	/// The Position child; the setter and _VCL_InitializeDefaults replace it with a new instance
	/// rather than change it.
	/// </summary>
	private Ixvotix.SignalLab.ElementOffsets	__m_VCL_Position;
	[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Description("Specifies the X,Y position of the element.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	public Ixvotix.SignalLab.ElementOffsets Position
	{
		get
		{
			Ixvotix.SignalLab.ElementOffsets	RetValue = __m_VCL_Position;
			return RetValue;
            
		}
		set
		{
			// The old child is detached first, then replaced by one built from value and bound to
			// this element under the name "Position".
			Remove_VCL_Child(__m_VCL_Position);
			__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position", value );
		}

	}
	
	private Ixvotix.SignalLab.Element2DSize	__m_VCL_Size;
	[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Description("Specifies the size of the element.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	public Ixvotix.SignalLab.Element2DSize Size
	{
		get
		{
			Ixvotix.SignalLab.Element2DSize	RetValue = __m_VCL_Size;
			return RetValue;
            
		}
		set
		{
			Remove_VCL_Child(__m_VCL_Size);
			__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size", value );
		}

	}

	/// <summary>
	/// Clears the children's temporary storage before the base's; both fields must be non-null,
	/// which holds once _VCL_InitializeDefaults has run.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		__m_VCL_Position.VCL_DestroyIntStorge();
		__m_VCL_Size.VCL_DestroyIntStorge();

		base.VCL_DestroyIntStorge();
	}

	public override void MakeVCLInstance( bool FromAddRange)
	{    
		// While a constructor holds m_InUpdate above zero, nothing is rebuilt; otherwise defaults
		// are reapplied and, unless called from an add-range, the temporary storage is then
		// discarded.
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults( false, false ); 
			if( ! FromAddRange )
				VCL_DestroyIntStorge();
		}
	}

	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		Ixvotix.InstrumentLab.Native.TILExternalLedElement._LoagVCLLibrary_();

		// OpenVcl's last argument is true in design mode or when m_InUpdate is zero.
		if( ! Opened )
			OpenVcl( "TILExternalLedElement", FormInitSection, ( m_FromDesignMode || ( m_InUpdate == 0 ) ) );
		
		if (Get_VCL_Handle() != 0)
		{
			// Assigning BackColor may change fInInit, so its value is saved and restored around
			// the assignment.
			bool vVal = fInInit;
			uint vUintValue = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Color");
			System.Drawing.Color vAlphaVal = Vcl.Native.Access.GetFromAlphaColorVCL(vUintValue);
			BackColor = vAlphaVal;

			fInInit = vVal;
		}

		
		// Both children are recreated with default values, so any earlier Position or Size is
		// dropped.
		Remove_VCL_Child( __m_VCL_Position );
		__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position" );

		Remove_VCL_Child( __m_VCL_Size );
		__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size" );

		base._VCL_InitializeDefaults( FormInitSection, true );
	}

	/// <summary>
	/// The third argument is not used; whether root is non-null stands in for FormInitSection, and
	/// Opened is true.
	/// </summary>
	public ExternalLedElement( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : 
		base( root, FormInitSection, false ) 
	{
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( ( root != null ), true );
			m_InUpdate --;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	public ExternalLedElement( System.ComponentModel.IComponent root, bool FormInitSection ) : 
		base( root, FormInitSection, false ) 
	{
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( ( root != null ), false );
			m_InUpdate --;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public ExternalLedElement( bool FormInitSection ) : base( FormInitSection ) 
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

	public ExternalLedElement( System.ComponentModel.IComponent root ) : base( root ) 
	{
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( ( root != null ), false );
			m_InUpdate --;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public ExternalLedElement( int iDummy ) : base( 100 ) 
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

	public ExternalLedElement() : base( 100 )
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

	private void LocalDispose()
	{
		// Skips the children once the element is disposed; the null-conditional calls cover a
		// failure before the children were created.
		if( m_IsDisposed )
			return;

		__m_VCL_Position?.Dispose();
		__m_VCL_Size?.Dispose();
	}

    /// <summary>
    /// The base is disposed in finally, so a throw from child disposal still releases it; the
    /// finalizer path touches only the base.
    /// </summary>
    protected override void Dispose(bool Disposing)
    {
        if( Disposing )
        {
			try
			{
				LocalDispose(); 
			}
			finally
			{
				base.Dispose(true);
			}
        }
        else
        {
            base.Dispose(false);
        }
    }
}
}
