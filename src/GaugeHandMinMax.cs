/*
 * Keeps a gauge hand's Min, Max and Enabled values either in a managed temporary store or in the
 * native object behind the handle. Each getter reads the store first, then the native property
 * when Get_Own_Handle() is non-zero, and otherwise returns 0 or false. Each setter creates the
 * store if there is no own handle yet. VCL_PopulateStorage snapshots the native values into the
 * store, and VCL_PopulateFromStorage writes the assigned ones back and drops the store, so the
 * pair brackets any period when the native side is replaced.
 */
namespace Ixvotix
{

namespace InstrumentLab
{
[global::System.ComponentModel.DescriptionAttribute("Gauge hand Min/Max properties class.")]
[global::System.ComponentModel.ToolboxItem(false)]
public class GaugeHandMinMax : Ixvotix.SignalLab.BasicControlProperty
{
#region Private Classes 
	/// <summary>
	/// Holds one slot per property while no native object is used. Only slots that report
	/// IsAssigned are copied back, so an unset slot leaves the native value as it is.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<double> Min;
		public Vcl.VclTmpStorage<double> Max;
		public Vcl.VclTmpStorage<bool> Enabled;
	}

	/// <summary>
	/// Null while the native object holds the values. Non-null means every read and write goes
	/// through the store, even if a handle exists.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	public override bool Get_Has_Storage()
	{
		bool Result = __VCL_TMP_Storage__ != null;
		return Result;
	}
#endregion Private Classes
	/// <summary>
	/// Leaves an existing store untouched. Otherwise it fills a new store from the native getters,
	/// before the field is assigned, so those getters still reach the native side. Without an own
	/// handle, the new store has no assigned slots.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ tmp = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				tmp.Min.Set( Min );
				tmp.Max.Set( Max );
				tmp.Enabled.Set( Enabled );
			}
			__VCL_TMP_Storage__ = tmp;
		}
		base.VCL_PopulateStorage( InvalidateHandle );
	}

	/// <summary>
	/// Acts only when both a native object and a store exist. The store is detached first so each
	/// setter, seeing an own handle and no store, writes straight to the native property. Example:
	/// a store with only Max set to 10 sends Max = 10 and leaves native Min and Enabled unchanged.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if(( this.Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
		{
			__T_VCL_TMP_STORAGE__ tmp = __VCL_TMP_Storage__;
			__VCL_TMP_Storage__ = null;
			if( tmp.Min.IsAssigned() )
				Min = tmp.Min.Get();
			if( tmp.Max.IsAssigned() )
				Max = tmp.Max.Get();
			if( tmp.Enabled.IsAssigned() )
				Enabled = tmp.Enabled.Get();
			(tmp as global::System.IDisposable)?.Dispose();
		}
		base.VCL_PopulateFromStorage();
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
			// With no native object, the first write creates the store so a later
			// VCL_PopulateFromStorage can replay the value.
			if((( Get_Own_Handle() == 0 )) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Min.Set( value );
			else
				Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Min", value );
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
	[global::System.ComponentModel.DefaultValue(false)]
	[global::System.ComponentModel.DescriptionAttribute("Enables or disables the Min/Max range.")]
	[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
	[global::System.ComponentModel.Browsable(true)]
	public bool Enabled
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Enabled.Get();
			// The native side keeps Enabled as an integer: any non-zero value reads as true, and
			// the setter writes 1 or 0.
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0;
			return false;
		}

		set
		{
			if((( Get_Own_Handle() == 0 )) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Enabled.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", value ? 1 : 0 );
		}
	}
	/// <summary>
	/// Drops the store without writing its values to the native object, so values held only there
	/// are lost.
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

	public GaugeHandMinMax( int handle ) : base( handle )
	{
	}

	/// <summary>
	/// When the container keeps storage, copied values land in the new store; otherwise the setters
	/// pick native or store as usual. A source with a store gives only its assigned slots. A source
	/// with neither a store nor an own handle gives nothing. If any step throws, created stays
	/// false and the finally block disposes the partly built base.
	/// </summary>
	public GaugeHandMinMax( Vcl.IVclContainer container, int handle, GaugeHandMinMax other  ) : base( container, handle, other )
	{
		bool created = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( other == null )
			{
				created = true;
				return;
			}
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Min.IsAssigned() )
					Min = other.__VCL_TMP_Storage__.Min.Get();
				if( other.__VCL_TMP_Storage__.Max.IsAssigned() )
					Max = other.__VCL_TMP_Storage__.Max.Get();
				if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
					Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
				created = true;
				return;
			}
			if( !( other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ))
			{
				created = true;
				return;
			}
			// The source has a native object but no store, so these getters read its native
			// properties.
			Min = other.Min;
			Max = other.Max;
			Enabled = other.Enabled;
			created = true;
		}
		finally
		{
			if( !created )
				base.Dispose( true );
		}
	}


	public GaugeHandMinMax( Vcl.IVclContainer container, int handle ) : base( container, handle )
	{
		bool created = false;
		try
		{
			if( !( container.Get_Has_Storage() ))
			{
				created = true;
				return;
			}
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			created = true;
		}
		finally
		{
			if( !created )
				base.Dispose( true );
		}
	}


	/// <summary>
	/// Follows the same copy rules as the handle-based copy constructor, with the base bound by
	/// property name.
	/// </summary>
	public GaugeHandMinMax( Vcl.IVclContainer container, string property_name, GaugeHandMinMax other  ) : base( container, property_name, other )
	{
		bool created = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( other == null )
			{
				created = true;
				return;
			}
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Min.IsAssigned() )
					Min = other.__VCL_TMP_Storage__.Min.Get();
				if( other.__VCL_TMP_Storage__.Max.IsAssigned() )
					Max = other.__VCL_TMP_Storage__.Max.Get();
				if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
					Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
				created = true;
				return;
			}
			if( !( other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ))
			{
				created = true;
				return;
			}
			Min = other.Min;
			Max = other.Max;
			Enabled = other.Enabled;
			created = true;
		}
		finally
		{
			if( !created )
				base.Dispose( true );
		}
	}


	public GaugeHandMinMax( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
	{
		bool created = false;
		try
		{
			if( !( container.Get_Has_Storage() ))
			{
				created = true;
				return;
			}
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			created = true;
		}
		finally
		{
			if( !created )
				base.Dispose( true );
		}
	}


	public GaugeHandMinMax( Vcl.IVclContainer container ) : base( container )
	{
		bool created = false;
		try
		{
			if( !( container.Get_Has_Storage() ))
			{
				created = true;
				return;
			}
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			created = true;
		}
		finally
		{
			if( !created )
				base.Dispose( true );
		}
	}


	/// <summary>
	/// Always starts with a store, so values set before any native object exists are kept for
	/// VCL_PopulateFromStorage.
	/// </summary>
	public GaugeHandMinMax()
	{
		bool created = false;
		try
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			created = true;
		}
		finally
		{
			if( !created )
				base.Dispose( true );
		}
	}



	/// <summary>
	/// Returns early once m_IsDisposed is set. The store is disposed but the field stays non-null.
	/// </summary>
	private void DisposeUnmanaged()
	{
		if( m_IsDisposed )
			return;
		if( __VCL_TMP_Storage__ != null )
		{
			(__VCL_TMP_Storage__ as global::System.IDisposable)?.Dispose();
		}

	}

	/// <summary>
	/// The finally block makes base disposal run even if releasing the store throws.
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
