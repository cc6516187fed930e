/*
 * Thin layer over BasicThermometer that sets how its subclasses are built. Every constructor runs
 * this class's own _VCL_InitializeDefaults, which only forwards to the base defaults, so this
 * level never opens a native instance itself. If initialization throws, the partly built object is
 * disposed.
 */
namespace Ixvotix
{
namespace InstrumentLab
{
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Abstract base class for segment thermometer component elements.")]
public class BasicThermometerElement : Ixvotix.InstrumentLab.BasicThermometer
{
	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}
	
	/// <summary>
	/// This method hides the base method rather than overriding it, so each class's constructors
	/// bind to their own version. It ignores the Opened argument it receives and always forwards
	/// true.
	/// </summary>
	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened)
	{
		base._VCL_InitializeDefaults( FormInitSection, true );
	}
	
	public BasicThermometerElement( System.ComponentModel.IComponent Root, bool FormInitSection, bool __unnamed002 ) : base( Root, FormInitSection, false )
	{
		// Completed turns true only after initialization returns. If _VCL_InitializeDefaults
		// throws, the finally block disposes the object and the exception still reaches the
		// caller.
		bool Completed = false;
	  	try
	  	{
			// m_InUpdate is raised around initialization so that code checking it, such as
			// subclasses' MakeVCLInstance guard and their OpenVcl flag, sees an update in
			// progress.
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
	
	public BasicThermometerElement( System.ComponentModel.IComponent Root, bool FormInitSection ) : base( Root, FormInitSection, false )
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
	
	public BasicThermometerElement( bool FormInitSection ) : base( FormInitSection )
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
	
	public BasicThermometerElement( System.ComponentModel.IContainer container ) : base( container )
	{
		bool Completed = false;
	  	try
	  	{
			m_InUpdate++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate--;
			Completed = true;
		}
		
		finally
	  	{
	  		if(! Completed )
	  			base.Dispose( true );
  		}
	}
	
	public BasicThermometerElement( System.ComponentModel.IComponent Root ) : base( Root )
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
	/// The int argument is unused and only selects this overload, which passes 100 to the base and
	/// initializes with Opened true.
	/// </summary>
	public BasicThermometerElement( int __unnamed001) : base( 100 )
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
	
	public BasicThermometerElement() : base( 100 )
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
