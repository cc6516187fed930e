/*
 * Keeps an instrument's Value, Max and Min either in a managed temporary store or in the native
 * object. Reads prefer the store, then the native property when Get_Own_Handle() is non-zero, and
 * otherwise return 0. Writes create the store when there is no own handle. The component also owns
 * an OpenWire sink pin. The pin is created and registered during default setup, registered or
 * deleted alongside the base pins, and deleted and disposed on disposal. Every constructor runs
 * _VCL_InitializeDefaults under a created flag, so a failure disposes the partly built base.
 */
namespace Ixvotix
{
namespace InstrumentLab
{
[global::System.ComponentModel.DescriptionAttribute("Base class for Min/Max instrument components.")]
[global::System.ComponentModel.ToolboxItem(false)]
public class MinMaxInstrument : Ixvotix.InstrumentLab.BasicMinMaxInstrument
{
	/// <summary>
	/// Set by _VCL_InitializeDefaults and replaced whenever InputPin is assigned.
	/// </summary>
	private OpenWire.Proxy.SinkPin __m_VCL_InputPin;

	[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[global::System.ComponentModel.DescriptionAttribute("The real or ranged real input pin of the component.")]
	[global::System.ComponentModel.Category("OpenWire")]
	[global::System.ComponentModel.Browsable(true)]
	public OpenWire.Proxy.SinkPin InputPin
	{
		get
		{
			return __m_VCL_InputPin;
		}

		set
		{
			// Wraps the given pin in a new SinkPin named InputPin and bound to this component,
			// then registers the new wrapper.
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin", value);
			OpenWire.Proxy.Pin.OWPinRegister(InputPin);
		}
	}

#region Private Classes 
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<double> Value;
		public Vcl.VclTmpStorage<double> Max;
		public Vcl.VclTmpStorage<double> Min;
	}

	/// <summary>
	/// Null while the native object holds the values. Non-null routes every property read and write
	/// through the store.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	public override bool Get_Has_Storage()
	{
		bool Result = __VCL_TMP_Storage__ != null;
		return Result;
	}
#endregion Private Classes
	/// <summary>
	/// An existing store is kept as is. Otherwise a new store is filled from the native getters
	/// before the field is set, so those getters still read the native side. Without an own handle,
	/// the store starts with no assigned slots.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ tmp = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				tmp.Value.Set( Value );
				tmp.Max.Set( Max );
				tmp.Min.Set( Min );
			}
			__VCL_TMP_Storage__ = tmp;
		}
		base.VCL_PopulateStorage( InvalidateHandle );
	}

	/// <summary>
	/// The store is detached before assigning so each setter, finding an own handle and no store,
	/// writes to the native property. Unassigned slots are skipped. Example: only Value assigned as
	/// 42 sends Value = 42 and leaves native Max and Min alone.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if(( this.Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
		{
			__T_VCL_TMP_STORAGE__ tmp = __VCL_TMP_Storage__;
			__VCL_TMP_Storage__ = null;
			if( tmp.Value.IsAssigned() )
				Value = tmp.Value.Get();
			if( tmp.Max.IsAssigned() )
				Max = tmp.Max.Get();
			if( tmp.Min.IsAssigned() )
				Min = tmp.Min.Get();
			(tmp as global::System.IDisposable)?.Dispose();
		}
		base.VCL_PopulateFromStorage();
	}
	[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[global::System.ComponentModel.DescriptionAttribute("Specifies the value of the component.")]
	[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
	[global::System.ComponentModel.Browsable(true)]
	public double Value
	{
		get
		{
			// The store always wins over the native value. With neither present, the result is 0.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Value.Get();
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Value" );
			return 0F;
		}

		set
		{
			// With no native object, the first write creates the store so the value survives until
			// VCL_PopulateFromStorage replays it.
			if((( Get_Own_Handle() == 0 )) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Value.Set( value );
			else
				Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Value", value );
		}
	}
	[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[global::System.ComponentModel.DescriptionAttribute("Specifies the maximal value the component can hold.")]
	[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
	[global::System.ComponentModel.Browsable(true)]
	public double Max
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Max.Get();
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Max" );
			return 0F;
		}

		set
		{
			if((( Get_Own_Handle() == 0 )) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Max.Set( value );
			else
				Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Max", value );
		}
	}
	[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[global::System.ComponentModel.DescriptionAttribute("Specifies the minimal value the component can hold.")]
	[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
	[global::System.ComponentModel.Browsable(true)]
	public double Min
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Min.Get();
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Min" );
			return 0F;
		}

		set
		{
			if((( Get_Own_Handle() == 0 )) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Min.Set( value );
			else
				Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Min", value );
		}
	}
	/// <summary>
	/// The input pin is registered before the base pins, and in _VCL_UnRegisterPins it is deleted
	/// before them.
	/// </summary>
	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister(InputPin);
		base._VCL_RegisterPins();
	}

	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
		base._VCL_UnRegisterPins();
	}

	/// <summary>
	/// Drops the store without writing its values to the native object.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			(__VCL_TMP_Storage__ as global::System.IDisposable)?.Dispose();
			__VCL_TMP_Storage__ = null;
		}

		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Creates and registers the pin before the base defaults run, so InputPin is non-null from
	/// here on.
	/// </summary>
	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
		OpenWire.Proxy.Pin.OWPinRegister(InputPin);
		base._VCL_InitializeDefaults( FormInitSection, true );
	}


	/// <summary>
	/// m_InUpdate is raised only around default setup, and FormInitSection becomes true when a root
	/// is given. If setup throws, the decrement is skipped and the finally block disposes the
	/// partly built base.
	/// </summary>
	public MinMaxInstrument( global::System.ComponentModel.IComponent root, bool FormInitSection, bool unused ) : base( root, FormInitSection, false )
	{
		bool created = false;
		try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( root != null, true );
			m_InUpdate--;
			created = true;
		}
		finally
		{
			if( !created )
				base.Dispose( true );
		}
	}

	public MinMaxInstrument( global::System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
	{
		bool created = false;
		try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate--;
			created = true;
		}
		finally
		{
			if( !created )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// Passes FormInitSection straight through and leaves m_InUpdate unchanged.
	/// </summary>
	public MinMaxInstrument( bool FormInitSection ) : base( FormInitSection )
	{
		bool created = false;
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false );
			created = true;
		}
		finally
		{
			if( !created )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// FormInitSection for default setup is true exactly when a container is given.
	/// </summary>
	public MinMaxInstrument( global::System.ComponentModel.IContainer container ) : base( container )
	{
		bool created = false;
		try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate--;
			created = true;
		}
		finally
		{
			if( !created )
				base.Dispose( true );
		}
	}

	public MinMaxInstrument( global::System.ComponentModel.IComponent root ) : base( root )
	{
		bool created = false;
		try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate--;
			created = true;
		}
		finally
		{
			if( !created )
				base.Dispose( true );
		}
	}

	public MinMaxInstrument( int handle ) : base( 100 /* tkCustomControl */)
	{
		bool created = false;
		try
		{
			_VCL_InitializeDefaults( false, true );
			created = true;
		}
		finally
		{
			if( !created )
				base.Dispose( true );
		}
	}

	public MinMaxInstrument() : base( 100 /* tkCustomControl */)
	{
		bool created = false;
		try
		{
			_VCL_InitializeDefaults( false, false );
			created = true;
		}
		finally
		{
			if( !created )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// Returns early once m_IsDisposed is set. OpenWire is told the pin was deleted before the
	/// wrapper itself is disposed.
	/// </summary>
	private void DisposeUnmanaged()
	{
		if( m_IsDisposed )
			return;
		if( __VCL_TMP_Storage__ != null )
		{
			(__VCL_TMP_Storage__ as global::System.IDisposable)?.Dispose();
		}

		OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
		(__m_VCL_InputPin as global::System.IDisposable)?.Dispose();
	}

	/// <summary>
	/// The finally block makes base disposal run even if releasing the store or the pin throws.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			try
			{
				DisposeUnmanaged();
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
