/*
 * Wraps the TILLedLayer VCL object as an ExternalLed layer with no properties of its own.
 * _VCL_InitializeDefaults loads that element's library and opens the object unless Opened is true.
 * It then copies the object's Color into BackColor while keeping fInInit unchanged, and hands over
 * to the base with Opened true. MakeVCLInstance reinitializes only when m_InUpdate is zero.
 */
using System;
using System.ComponentModel;

using System.Drawing.Design;

namespace Ixvotix.InstrumentLab 
{ 
[Description("Layer drawing LED control with On/Off states.")]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[ToolboxItem(false)]
public class LedLayer : InstrumentLab.ExternalLed
{
	/// <summary>
	/// Same fixed code 2 as the sibling elements.
	/// </summary>
	protected override int GetIntColorType()
	{
		int RetValue = 2;
		return RetValue;
	}

	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}

	public override void MakeVCLInstance( bool FromAddRange)
	{    
		if( m_InUpdate == 0 )
		{
			// Called with FromAddRange false, any temporary storage is discarded right after the
			// defaults are reapplied.
			_VCL_InitializeDefaults( false, false ); 
			if( ! FromAddRange )
				VCL_DestroyIntStorge();
		}
	}

	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		Ixvotix.InstrumentLab.Native.TILLedLayer._LoagVCLLibrary_();

		if( ! Opened )
			OpenVcl( "TILLedLayer", FormInitSection, ( m_FromDesignMode || ( m_InUpdate == 0 ) ) );
		
		if (Get_VCL_Handle() != 0)
		{
			// fInInit is saved and restored because assigning BackColor may change it.
			bool vVal = fInInit;
			uint vUintValue = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Color");
			System.Drawing.Color vAlphaVal = Vcl.Native.Access.GetFromAlphaColorVCL(vUintValue);
			BackColor = vAlphaVal;

			fInInit = vVal;
		}

		base._VCL_InitializeDefaults( FormInitSection, true );
	}

	/// <summary>
	/// The third argument is not used; the non-null test on root is passed as FormInitSection.
	/// </summary>
	public LedLayer( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : 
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
	
	public LedLayer( System.ComponentModel.IComponent root, bool FormInitSection ) : 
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

	public LedLayer( bool FormInitSection ) : base( FormInitSection ) 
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

	public LedLayer( System.ComponentModel.IComponent root ) : base( root ) 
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

	/// <summary>
	/// iDummy is not used; the base receives 100, and Opened true skips OpenVcl.
	/// </summary>
	public LedLayer( int iDummy ) : base( 100 ) 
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

	public LedLayer() : base( 100 )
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
