/*
 * Adds an external data path to the thermometer element. Value, Max and Min live in a private
 * temporary storage object while no own native handle exists. Once a handle exists, they are read
 * from and written to the native instance by property name. VCL_PopulateStorage snapshots the
 * native values into storage, VCL_PopulateFromStorage writes the assigned stored values back and
 * drops the storage, and VCL_DestroyIntStorge discards it. A sink pin, InputPin, is created during
 * initialization, registered and unregistered through the pin hooks, and released on dispose.
 */
namespace Ixvotix
{
namespace InstrumentLab
{
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Component element drawing external data thermometer gauge.")]
public class ExternalThermometerElement : ThermometerElement
{
	/// <summary>
	/// Holds pending Value, Max and Min. Each field records whether it was ever set, so only
	/// assigned ones are written back later.
	/// </summary>
	class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<double> Value;
		public Vcl.VclTmpStorage<double> Max;
		public Vcl.VclTmpStorage<double> Min;
	}
	
//Backing Fields
	private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
//Temporary Storage Variables
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	
	/// <summary>
	/// True while values are held in temporary storage rather than in the native instance.
	/// </summary>
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}
	
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		// Storage is created only once. When a native handle exists, its current three values are
		// copied in so later reads return them; otherwise the new storage starts with no assigned
		// fields.
		if( __VCL_TMP_Storage__ == null )
		{
			var Strg = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				Strg.Value.Set( Value );
				Strg.Max.Set( Max );
				Strg.Min.Set( Min );
			}
			__VCL_TMP_Storage__ = Strg;
		}
		base.VCL_PopulateStorage( InvalidateHandle );
	}
		
	public override void VCL_PopulateFromStorage()
	{
		// Nothing is copied back without an own handle, so stored values wait until one exists.
		if( ( Get_Own_Handle() != 0 )&&( __VCL_TMP_Storage__ != null ))
		{
			__T_VCL_TMP_STORAGE__ Strg = __VCL_TMP_Storage__;
			// The field is cleared before the assignments below so each property setter skips its
			// storage branch. With a handle present, each setter then writes straight to the
			// native instance instead of back into this storage.
			__VCL_TMP_Storage__ = null;
			if( Strg.Value.IsAssigned() )
				Value = Strg.Value.Get();
			if( Strg.Max.IsAssigned() )
				Max = Strg.Max.Get();
			if( Strg.Min.IsAssigned() )
				Min = Strg.Min.Get();
			if( Strg is System.IDisposable )
				((System.IDisposable)Strg).Dispose();
		}
		base.VCL_PopulateFromStorage();
	}
		
//Properties
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Category("OpenWire")]
	[System.ComponentModel.Description("The real or ranged real input pin of the component.")]
	public OpenWire.Proxy.SinkPin InputPin
	{
		get
		{
			return __m_VCL_InputPin;
		}
		
		// Assigning wraps the given value in a new SinkPin named InputPin and registers it at
		// once.
		set
		{
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this,  "InputPin", value );
			InputPin.OWPinRegister();
		}
	}
	
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor("Ixvotix.Design.InstrumentLab.LocalPropertyEditor, instrumentlabvcl", typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies the value of the component.")]
	public double Value
	{
		get
		{
			// Storage takes priority over the native instance even when a handle exists. With
			// neither, the getter returns 0.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Value.Get();
			
			else if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetDoubleProperty(Get_VCL_Handle(), "Value" );
			
			else
				return 0;
		}
		
		set
		{
			// Writing with no own handle creates storage on demand, so a value set before the
			// native instance exists is kept until VCL_PopulateFromStorage copies it. Max and Min
			// route their values the same way.
			if( ( Get_Own_Handle() == 0 )&&( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Value.Set( value );
			
			else
				Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Value", value );
		}
	}
	
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor("Ixvotix.Design.InstrumentLab.LocalPropertyEditor, instrumentlabvcl", typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies the maximal value the component can hold.")]
	public double Max
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Max.Get();
			
			else if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetDoubleProperty(Get_VCL_Handle(), "Max" );
			
			else
				return 0;
		}
		
		set
		{
			if( ( Get_Own_Handle() == 0 )&&( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Max.Set( value );
			
			else
				Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Max", value );
		}
	}
	
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor("Ixvotix.Design.InstrumentLab.LocalPropertyEditor, instrumentlabvcl", typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies the minimal value the component can hold.")]
	public double Min
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Min.Get();
			
			else if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetDoubleProperty(Get_VCL_Handle(), "Min" );
			
			else
				return 0;
		}
		
		set
		{
			if( ( Get_Own_Handle() == 0 )&&( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Min.Set( value );
			
			else
				Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Min", value );
		}
	}
	
//Methods
	public override void _VCL_RegisterPins()
	{
		InputPin.OWPinRegister();
		base._VCL_RegisterPins();
	}
	
	public override void _VCL_UnRegisterPins()
	{
		InputPin.OWPinDeleted();
		base._VCL_UnRegisterPins();
	}
	
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is System.IDisposable )
				((System.IDisposable)__VCL_TMP_Storage__).Dispose();
			
			__VCL_TMP_Storage__ = null;
		}
		base.VCL_DestroyIntStorge();
	}
	
	/// <summary>
	/// Runs only outside an update. It re-initializes with Opened false, which opens the native
	/// instance under this class's name, and unless FromAddRange is set it also drops the temporary
	/// storage.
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
	
	/// <summary>
	/// Hides the base method. It ends by calling the ThermometerElement version with Opened true,
	/// which rebuilds Position and Size, so OpenVcl is reached at most once per call, here.
	/// </summary>
	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened)
	{
		Ixvotix.InstrumentLab.Native.TILExternalThermometerElement._LoagVCLLibrary_();
		if( ! Opened)
			OpenVcl( "TILExternalThermometerElement", FormInitSection, !( ! m_FromDesignMode && m_InUpdate != 0 ) );
	//Backing Fields
		if( Get_VCL_Handle() != 0 )
		{
			bool SaveInInit = fInInit;
			fInInit = SaveInInit;
		}
		__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this,  "InputPin" );
		InputPin.OWPinRegister();
		base._VCL_InitializeDefaults( FormInitSection, true );
	}
	
	public ExternalThermometerElement( System.ComponentModel.IComponent Root, bool FormInitSection, bool __unnamed002 ) : base( Root, FormInitSection, false )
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
	
	/// <summary>
	/// Chains to the base three-argument constructor, which opens nothing, then opens here with
	/// Opened false while m_InUpdate is raised.
	/// </summary>
	public ExternalThermometerElement( System.ComponentModel.IComponent Root, bool FormInitSection ) : base( Root, FormInitSection, false )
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
	
	public ExternalThermometerElement( bool FormInitSection ) : base( FormInitSection )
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
	
	public ExternalThermometerElement( System.ComponentModel.IComponent Root ) : base( Root )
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
	
	public ExternalThermometerElement( int __unnamed001) : base( 100 )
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
	
	public ExternalThermometerElement() : base( 100 )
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
	/// Releasing storage and the pin is skipped when m_IsDisposed is already set. The finally block
	/// always reaches base Dispose(true), even if releasing throws.
	/// </summary>
	protected override void Dispose( bool Disposing )
	{
		if( Disposing )
		{
			try
			{
	  			if( ! m_IsDisposed )
	  			{
					if( __VCL_TMP_Storage__ != null )
					{
						if( __VCL_TMP_Storage__ is System.IDisposable )
							((System.IDisposable)__VCL_TMP_Storage__).Dispose();
					}
					InputPin.OWPinDeleted();
					if( __m_VCL_InputPin != null )
						__m_VCL_InputPin.Dispose();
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
