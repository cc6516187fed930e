/*
 * Wraps the TILLevelDetectLedElement VCL object, whose Mode and Level live either in that object
 * or, while this element has no own handle, in a private temporary storage. The setters create
 * that storage when there is no handle. VCL_PopulateStorage snapshots the current values into it,
 * and VCL_PopulateFromStorage writes the stored values back once a handle exists and then drops
 * the storage. Position and Size are child objects rebuilt on assignment and on every
 * initialization. VCL_DestroyIntStorge discards the storage together with the children's.
 */
using System;
using System.ComponentModel;

using System.Drawing.Design;

namespace Ixvotix.InstrumentLab 
{ 
[Description("Component element drawing internal level triggered LED control.")]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[ToolboxItem(false)]
public partial class LevelDetectLedElement : InstrumentLab.BasicLevelDetectLedElement
{
	protected override int GetIntColorType()
	{
		int RetValue = 2;
		return RetValue;
	}

	/// <summary>
	/// Holds values set without a handle; each slot records whether it was assigned, so only
	/// assigned values are written back.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<Ixvotix.SignalLab.LevelDetectMode> Mode;
		public Vcl.VclTmpStorage<double> Level;

		public __T_VCL_TMP_STORAGE__()
		{
		}
	}

	private LevelDetectLedElement.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	
	/// <summary>
	/// True while pending values are held locally instead of in the VCL object.
	/// </summary>
	public override bool Get_Has_Storage()
	{
		bool RetValue = ( __VCL_TMP_Storage__ != null );
		return RetValue;
	}

	/// <summary>
	/// Existing storage is kept, so earlier pending values are not overwritten. New storage is
	/// filled only when a handle exists, and because the field is still null at that point,
	/// this.Mode and this.Level read from the VCL object.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ vStorage = new  __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				vStorage.Mode.Set( this.Mode  );
				vStorage.Level.Set( this.Level  );
			}		
			__VCL_TMP_Storage__ = vStorage;
		}
		base.VCL_PopulateStorage( InvalidateHandle );
	}

	public override void VCL_PopulateFromStorage()
	{
		// Storage is detached before assigning, so the setters write through to the VCL object
		// instead of back into the storage.
		if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
		{
			__T_VCL_TMP_STORAGE__ vStorage = __VCL_TMP_Storage__;
			__VCL_TMP_Storage__ = null;
			if( vStorage.Mode.IsAssigned() )
				Mode  = vStorage.Mode.Get();
			if( vStorage.Level.IsAssigned() )
				Level  = vStorage.Level.Get();
			if( vStorage is IDisposable )
				(vStorage as IDisposable).Dispose();
		}
		base.VCL_PopulateFromStorage();
	}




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
			Remove_VCL_Child(__m_VCL_Position);
			__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position", value );
		}

	}
	

	/// <summary>
	/// The Size child; the setter and _VCL_InitializeDefaults replace it the same way as Position.
	/// </summary>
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
	
	[DefaultValue((Ixvotix.SignalLab.LevelDetectMode)(0))]
	[Description("Specifies the level mode of the level to be detected.")]
	[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
		public Ixvotix.SignalLab.LevelDetectMode Mode
	{
		// Reads prefer pending storage, then the VCL integer property cast to LevelDetectMode, and
		// fall back to mode 0 when neither exists.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Mode.Get();
			else
				if( Get_Own_Handle() != 0 )
					return (Ixvotix.SignalLab.LevelDetectMode)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Mode" );
				else
					return (Ixvotix.SignalLab.LevelDetectMode)(0);
		}

		set
		{
			// The first assignment without a handle creates storage. Once storage exists, values
			// go there even if a handle has since appeared, until VCL_PopulateFromStorage or
			// VCL_DestroyIntStorge clears it.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new  __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Mode.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Mode", (int)(value) );
		}
	}
	
	[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Description("Specifies the value of the level to be detected.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
		public double Level
	{

		// Same order as Mode; with no storage and no handle the result is 0.0.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Level.Get();
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Level" );
			return default(double);
		}

		set
		{
			// Same storage rule as Mode: storage is created only when there is no handle, and it
			// takes priority over the VCL object while it exists.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new  __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Level.Set( value );
			else
				Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Level", value );
		}
	}

	/// <summary>
	/// Pending Mode and Level are dropped without being written to the VCL object, and then the
	/// children's and the base's storage are cleared.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is IDisposable )
				(__VCL_TMP_Storage__ as IDisposable).Dispose();
			__VCL_TMP_Storage__ = null;
		}
		
		__m_VCL_Position.VCL_DestroyIntStorge();
		__m_VCL_Size.VCL_DestroyIntStorge();

		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// If Level was set before a handle existed and this runs with FromAddRange false, the stored
	/// Level is discarded right after reinitialization and never reaches the VCL object.
	/// </summary>
	public override void MakeVCLInstance( bool FromAddRange)
	{    
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults( false, false ); 
			if( ! FromAddRange )
				VCL_DestroyIntStorge();
		}
	}

	/// <summary>
	/// Hides the base class's method of the same name and forwards to it with Opened true, so
	/// OpenVcl runs here at most once per call.
	/// </summary>
	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		Ixvotix.InstrumentLab.Native.TILLevelDetectLedElement._LoagVCLLibrary_();

		if( ! Opened )
			OpenVcl( "TILLevelDetectLedElement", FormInitSection, ( m_FromDesignMode || ( m_InUpdate == 0 ) ) );
		
		if (Get_VCL_Handle() != 0)
		{
			// fInInit is saved and restored because assigning BackColor may change it.
			bool vVal = fInInit;
			uint vUintValue = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Color");
			System.Drawing.Color vAlphaVal = Vcl.Native.Access.GetFromAlphaColorVCL(vUintValue);
			BackColor = vAlphaVal;

			fInInit = vVal;
		}

		
		// Both children are recreated with default values, dropping any earlier Position or Size.
		Remove_VCL_Child( __m_VCL_Position );
		__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position" );

		Remove_VCL_Child( __m_VCL_Size );
		__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size" );

		base._VCL_InitializeDefaults( FormInitSection, true );
	}

	/// <summary>
	/// The third argument is not used; whether root is non-null becomes FormInitSection, and Opened
	/// is true.
	/// </summary>
	public LevelDetectLedElement( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : 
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
	
	public LevelDetectLedElement( System.ComponentModel.IComponent root, bool FormInitSection ) : 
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

	public LevelDetectLedElement( bool FormInitSection ) : base( FormInitSection ) 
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

	public LevelDetectLedElement( System.ComponentModel.IComponent root ) : base( root ) 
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
	public LevelDetectLedElement( int iDummy ) : base( 100 ) 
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

	public LevelDetectLedElement() : base( 100 )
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

	/// <summary>
	/// Releases the pending storage, if its type is disposable, and both children; does nothing
	/// once the element is disposed.
	/// </summary>
	private void LocalDispose()
	{
		if( m_IsDisposed )
			return;

		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is IDisposable )
				(__VCL_TMP_Storage__ as IDisposable).Dispose();
		}

		__m_VCL_Position?.Dispose();
		__m_VCL_Size?.Dispose();
	}

    /// <summary>
    /// The base is disposed in finally, so a throw from LocalDispose still releases it; the
    /// finalizer path skips the managed children.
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
