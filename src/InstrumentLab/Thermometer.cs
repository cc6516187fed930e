/*
 * A toolbox thermometer that ties the chain to a native instance. Its initializer loads the native
 * library, opens a TILThermometer instance unless told it is already open, and then runs the
 * ancestor initializers. MakeVCLInstance repeats that initialization outside an update bracket,
 * and the constructors follow the same pattern as the ancestors'.
 */
namespace Ixvotix.InstrumentLab;

[System.ComponentModel.ToolboxItem(/* [VCL] True <!!--XML_COMMENT_LINE--> */ true /* /[VCL] [System.ComponentModel.ToolboxItem] */)]
[System.ComponentModel.Description(/* [VCL] ' Thermometer gauge. ' <!!--XML_COMMENT_LINE--> */ """
Thermometer gauge.
""" /* /[VCL] [System.ComponentModel.Description] */)]
[System.Drawing.ToolboxBitmap(typeof(Thermometer))]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[System.ComponentModel.Designer(typeof(Ixvotix.Design.InstrumentLab.LocalControlDesigner))]
public class Thermometer
	: Ixvotix.InstrumentLab.ExternalThermometer
{
	/// <summary>
	/// Adds nothing to the inherited teardown.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}
	
	/// <summary>
	/// Acts only when m_InUpdate is 0, that is, not during a bracketed constructor. Unless
	/// FromAddRange is set, it then discards any parked temporary storage through
	/// VCL_DestroyIntStorge.
	/// </summary>
	public override void MakeVCLInstance( bool FromAddRange )
	{
		if( m_InUpdate == 0 ) 
		{
			_VCL_InitializeDefaults( false /* !!PassedDefaultValue */, false /* !!PassedDefaultValue */ );
			if( !FromAddRange )
				VCL_DestroyIntStorge();
		}
	}
	protected void _VCL_InitializeDefaults(/*《*/ bool FormInitSection /*!!DefaultValue*/ , bool Opened  /*!!DefaultValue*/ /*‖ */)
	{
		
		
		
		// Inits
	Ixvotix.InstrumentLab.Native.TILThermometer._LoagVCLLibrary_();
		// Only this level reads Opened; the unused-flag and int constructors pass true and skip
		// OpenVcl. The last argument is true in design mode or when no update is in progress.
		// Because the instance is opened before the ancestor initializers run, BasicThermometer's
		// Size default can see the new handle.
		if( !Opened )
			OpenVcl( "TILThermometer", FormInitSection, m_FromDesignMode || m_InUpdate == 0 );
		if( Get_VCL_Handle() != 0 )
		{
		bool bkpInInit = fInInit;
		try
		{
		fInInit = bkpInInit;
		}
		finally
		{
		fInInit = bkpInInit;
		};
		}
		
				base._VCL_InitializeDefaults( FormInitSection, true /* !!PassedDefaultValue */ );
	}
	
	/// <summary>
	/// As in the ancestors, the unused flag is ignored and Opened is passed as true, while the
	/// two-argument overload passes false so the native instance gets opened.
	/// </summary>
	public Thermometer( System.ComponentModel.IComponent root, bool FormInitSection, bool unused ) : /*! Call the ancestor !*/ base( root, FormInitSection, false )
	{
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, true /* !!PassedDefaultValue */ );
			--m_InUpdate;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	public Thermometer( System.ComponentModel.IComponent root, bool FormInitSection ) : /*! Call the ancestor !*/ base( root, FormInitSection, false )
	{
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, false /* !!PassedDefaultValue */ );
			--m_InUpdate;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	public Thermometer( bool FormInitSection ) : base ( FormInitSection )
	{
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false /* !!PassedDefaultValue */ );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	public Thermometer( System.ComponentModel.IContainer container ) : /*! Call the ancestor !*/ base( container )
	{
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( container != null, false /* !!PassedDefaultValue */ );
			--m_InUpdate;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	public Thermometer( System.ComponentModel.IComponent root ) : /*! Call the ancestor !*/ base( root )
	{
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, false /* !!PassedDefaultValue */ );
			--m_InUpdate;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	public Thermometer( int dummy ) : /*! Call the ancestor !*/ base( 100 )
	{
		try
		{
			_VCL_InitializeDefaults( false/* !!PassedDefaultValue */, true /* !!PassedDefaultValue */ );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	public Thermometer() : base ( 100 )
	{
		try
		{
			_VCL_InitializeDefaults( false /* !!PassedDefaultValue */, false /* !!PassedDefaultValue */ );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
}
