/*
 * Wraps ExternalThermometer as a layer whose only addition is the native type name. Initialization
 * runs the TILThermometerLayer _LoagVCLLibrary_ hook, opens a native instance under that name when
 * Opened is false, and forwards to the ExternalThermometer defaults with Opened true. Constructors
 * follow the same guarded pattern as the element classes and dispose the object if initialization
 * throws.
 */
namespace Ixvotix
{
namespace InstrumentLab
{
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[System.ComponentModel.Description("Layer drawing thermometer gauge.")]
public class ThermometerLayer : Ixvotix.InstrumentLab.ExternalThermometer
{
	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}
	
	/// <summary>
	/// Outside an update, re-initializing with Opened false opens the native layer. With
	/// FromAddRange false, temporary storage is then also discarded through the base chain.
	/// </summary>
	public override void MakeVCLInstance(bool FromAddRange)
	{
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults( false, false );
			if( !FromAddRange)
				VCL_DestroyIntStorge();
		}
	}
	
	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened)
	{
		Ixvotix.InstrumentLab.Native.TILThermometerLayer._LoagVCLLibrary_();
		if( ! Opened)
			OpenVcl( "TILThermometerLayer", FormInitSection, !( ! m_FromDesignMode && m_InUpdate != 0 ) );
		if( Get_VCL_Handle() != 0 )
		{
			bool SaveInInit = fInInit;
			fInInit = SaveInInit;
		}
		base._VCL_InitializeDefaults( FormInitSection, true );
	}
	
	public ThermometerLayer( System.ComponentModel.IComponent Root, bool FormInitSection, bool __unnamed002 ) : base( Root, FormInitSection, false )
	{
		bool Completed = false;
	  	try
	  	{
			m_InUpdate++;
			_VCL_InitializeDefaults( Root != null, true );
			m_InUpdate--;
			Completed = true;
		}
		
		finally
	  	{
	  		if(! Completed )
	  			base.Dispose( true );
  		}
	}
	
	public ThermometerLayer( System.ComponentModel.IComponent Root, bool FormInitSection ) : base( Root, FormInitSection, false )
	{
		bool Completed = false;
	  	try
	  	{
			m_InUpdate++;
			_VCL_InitializeDefaults( Root != null, false );
			m_InUpdate--;
			Completed = true;
		}
		
		finally
	  	{
	  		if(! Completed )
	  			base.Dispose( true );
  		}
	}
	
	public ThermometerLayer( bool FormInitSection ) : base( FormInitSection )
	{
		bool Completed = false;
	  	try
	  	{
			_VCL_InitializeDefaults( FormInitSection, false );
			Completed = true;
		}
		
		finally
	  	{
	  		if(! Completed )
	  			base.Dispose( true );
  		}
	}
	
	public ThermometerLayer( System.ComponentModel.IComponent Root ) : base( Root )
	{
		bool Completed = false;
	  	try
	  	{
			m_InUpdate++;
			_VCL_InitializeDefaults( Root != null, false );
			m_InUpdate--;
			Completed = true;
		}
		
		finally
	  	{
	  		if(! Completed )
	  			base.Dispose( true );
  		}
	}
	
	/// <summary>
	/// The int argument only selects this overload, which passes 100 to the base and skips opening
	/// at this level.
	/// </summary>
	public ThermometerLayer( int __unnamed001) : base( 100 )
	{
		bool Completed = false;
	  	try
	  	{
			_VCL_InitializeDefaults( false, true );
			Completed = true;
		}
		
		finally
	  	{
	  		if(! Completed )
	  			base.Dispose( true );
  		}
	}
	
	public ThermometerLayer() : base( 100 )
	{
		bool Completed = false;
	  	try
	  	{
			_VCL_InitializeDefaults( false, false );
			Completed = true;
		}
		
		finally
	  	{
	  		if(! Completed )
	  			base.Dispose( true );
  		}
	}
	
}

}
}
