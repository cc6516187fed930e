/*
 * Gives the thermometer element a position and a size, each held as a child object bound to this
 * element under the names Position and Size. Initialization opens the native instance under the
 * TILThermometerElement name when asked, then recreates both children before forwarding to the
 * BasicThermometerElement defaults. Storage teardown and disposal pass through both children
 * before reaching the base.
 */
namespace Ixvotix
{
namespace InstrumentLab
{
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[System.ComponentModel.Description("Component element drawing internal data thermometer gauge.")]
[System.ComponentModel.ToolboxItem(false)]
public class ThermometerElement : Ixvotix.InstrumentLab.BasicThermometerElement
{
//Backing Fields
	private Ixvotix.SignalLab.ElementOffsets __m_VCL_Position;
	private Ixvotix.SignalLab.Element2DSize __m_VCL_Size;
//Properties
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Specifies the X,Y position of the element.")]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor("Ixvotix.Design.InstrumentLab.LocalPropertyEditor, instrumentlabvcl", typeof(System.Drawing.Design.UITypeEditor))]
	public Ixvotix.SignalLab.ElementOffsets Position
	{
		get
		{
			return __m_VCL_Position;
		}
		
		// Setting detaches the current Position child, then wraps the given value in a new
		// ElementOffsets bound to this element. Size follows the same pattern.
		set
		{
			Remove_VCL_Child(__m_VCL_Position);
			__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this,  "Position", value );
		}
	}
	
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Specifies the size of the element.")]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor("Ixvotix.Design.InstrumentLab.LocalPropertyEditor, instrumentlabvcl", typeof(System.Drawing.Design.UITypeEditor))]
	public Ixvotix.SignalLab.Element2DSize Size
	{
		get
		{
			return __m_VCL_Size;
		}
		
		set
		{
			Remove_VCL_Child(__m_VCL_Size);
			__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this,  "Size", value );
		}
	}
	
//Methods
	public override void VCL_DestroyIntStorge()
	{
		 // Each child drops its own temporary storage before the base does. Both fields are set by
		 // _VCL_InitializeDefaults, which every constructor runs.
		 __m_VCL_Position.VCL_DestroyIntStorge();
		 __m_VCL_Size.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}
	
	/// <summary>
	/// Guarded by m_InUpdate, so nothing is reopened while a constructor is running. With
	/// FromAddRange false it also clears temporary storage, both here and in the children.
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
		Ixvotix.InstrumentLab.Native.TILThermometerElement._LoagVCLLibrary_();
		if( ! Opened)
			OpenVcl( "TILThermometerElement", FormInitSection, !( ! m_FromDesignMode && m_InUpdate != 0 ) );
	//Backing Fields
		if( Get_VCL_Handle() != 0 )
		{
			bool SaveInInit = fInInit;
			fInInit = SaveInInit;
		}
		// This method can run more than once on one instance: the base constructor chain runs it,
		// a subclass's initialization calls it again through base, and MakeVCLInstance re-runs it.
		// For that reason each run detaches the previous child before replacing it.
		Remove_VCL_Child(__m_VCL_Position);
		__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this,  "Position" );
		Remove_VCL_Child(__m_VCL_Size);
		__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this,  "Size" );
		base._VCL_InitializeDefaults( FormInitSection, true );
	}
	
	/// <summary>
	/// Like the other three-argument constructors, this one never opens a native instance at this
	/// level, and its boolean third argument is ignored.
	/// </summary>
	public ThermometerElement( System.ComponentModel.IComponent Root, bool FormInitSection, bool __unnamed002 ) : base( Root, FormInitSection, false )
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
	
	public ThermometerElement( System.ComponentModel.IComponent Root, bool FormInitSection ) : base( Root, FormInitSection, false )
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
	
	public ThermometerElement( bool FormInitSection ) : base( FormInitSection )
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
	
	public ThermometerElement( System.ComponentModel.IComponent Root ) : base( Root )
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
	
	public ThermometerElement( int __unnamed001) : base( 100 )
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
	
	public ThermometerElement() : base( 100 )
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
	
	/// <summary>
	/// Position and Size are disposed only while m_IsDisposed is false, and base Dispose(true) runs
	/// in the finally block regardless.
	/// </summary>
	protected override void Dispose( bool Disposing )
	{
		if( Disposing )
		{
			try
			{
	  			if( ! m_IsDisposed )
	  			{
					if( __m_VCL_Position != null )
						__m_VCL_Position.Dispose();
					if( __m_VCL_Size != null )
						__m_VCL_Size.Dispose();
				}
			}
			
			finally
			{
				base.Dispose( true );
			}
		}
		
		else
			base.Dispose( false );
	}
}
}
}
