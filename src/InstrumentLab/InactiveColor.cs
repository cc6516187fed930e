/*
 * Holds an inactive-color setting, made of an automatic-calculation flag and a custom color. Each
 * value is kept either in a native object through a handle or in private temporary storage while
 * no handle is owned. Getters check storage, then the named native property, then a default;
 * setters write to storage when present or creatable, else to the native object.
 * VCL_PopulateStorage snapshots native values into storage, and VCL_PopulateFromStorage replays
 * the assigned ones. The constructors pick storage mode from the container and can copy from a
 * source object.
 */
using System;
using System.ComponentModel;
using Vcl;
using Vcl.Native;
using System.Runtime.InteropServices;
using Ixvotix.SignalLab;
using Ixvotix.Design.InstrumentLab;

namespace Ixvotix.InstrumentLab
{
[ToolboxItem( false )]
[Description("Inactive color properties class.")]
public class InactiveColor : Ixvotix.SignalLab.BasicControlProperty
{
	/// <summary>
	/// One slot per property; only slots marked assigned are replayed or copied.
	/// </summary>
	class __T_VCL_TMP_STORAGE__
	{
		public VclTmpStorage<bool> AutoColor;
		public VclTmpStorage<System.Drawing.Color> Color;

	}

	/// <summary>
	/// Non-null selects storage mode for both properties; null sends every read and write through
	/// the handle.
	/// </summary>
	__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	[return: MarshalAs( UnmanagedType.U1 )]
	override public bool Get_Has_Storage()
	{
		int flag;
		if( __VCL_TMP_Storage__ != null )
			flag = 1;
		else
			flag = 0;
		bool result = flag != 0;
		return result;
	}
	/// <summary>
	/// Snapshots the native AutoColor and Color only when a handle is owned, and leaves existing
	/// storage untouched. The base call always follows.
	/// </summary>
	override public void VCL_PopulateStorage( [MarshalAs(UnmanagedType.U1)] bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ tmpStorage = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0)
			{
				tmpStorage.AutoColor.Set( AutoColor );
				System.Drawing.Color color = Color;
				tmpStorage.Color.Set( color );
			}

			// Set after the reads so the getters above still read the native values rather than
			// empty slots.
			__VCL_TMP_Storage__ = tmpStorage;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}
	override public void VCL_PopulateFromStorage()
	{
		if( ( Get_Own_Handle() != 0) && ( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__ tmpStorage = __VCL_TMP_Storage__;
			// Nulling first makes the setters below write to the native object instead of back
			// into the storage being replayed.
			__VCL_TMP_Storage__ = null;

			// A slot that was never set leaves the native value unchanged.
			if( tmpStorage.AutoColor.IsAssigned() )
				AutoColor = tmpStorage.AutoColor.Get();

			if( tmpStorage.Color.IsAssigned() )
			{
				System.Drawing.Color color = tmpStorage.Color.Get();
				Color = color;
			}

			IDisposable disposable = tmpStorage as IDisposable;
			if ( disposable != null ) 
			{
			   disposable.Dispose();
			}
		}

		base.VCL_PopulateFromStorage();
	}
	[Editor(typeof(LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Description("Specifies if the color will be calculated automatically.")]
	[Browsable(true)]
	[DefaultValue(true)]
	public bool AutoColor
	{
	[return: MarshalAs( UnmanagedType.U1 )]
	get
		{
	bool result;
	// Returns the stored slot, else the native integer read as nonzero-is-true, else true to match
	// DefaultValue.
	if( __VCL_TMP_Storage__ != null )
	{
		result =__VCL_TMP_Storage__.AutoColor.Get();
	}
	else
	{
	if( Get_Own_Handle() != 0)
	{
		int flag = 0;
	int nativeValue = Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "AutoColor");
		if( nativeValue != 0 ) 
			     flag = 1;
		else
			flag = 0;
			result = flag != 0;
	}
	else
		result = true;

	}
	 return result;
	}
	[param: MarshalAs( UnmanagedType.U1 )]
	set
		{

	// Detached objects gain storage here, so the native call is reached only when a handle exists.
	if(( Get_Own_Handle() == 0) && ( __VCL_TMP_Storage__ == null ))
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

	if( __VCL_TMP_Storage__ != null ) 
	{
		__VCL_TMP_Storage__.AutoColor.Set( value );
	}
	else
	{
	int nativeValue;
	if( value ) 
		nativeValue = 1;
	else
		nativeValue = 0;
	Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "AutoColor", nativeValue );

	}
		}
	}
	[Description("Specifies custom inactive color.")]
	[DefaultValue(typeof(System.Drawing.Color), "0xFF2D2D2D")]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Vcl.VclAlphaColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public System.Drawing.Color Color
	{
	get
		{
	System.Drawing.Color result;
	if( __VCL_TMP_Storage__ != null )
	{
		result =__VCL_TMP_Storage__.Color.Get();
	}
	else
	{
	// With no storage and no handle, falls back to ARGB 255,45,45,45, the same value as the
	// 0xFF2D2D2D DefaultValue.
	if( Get_Own_Handle() != 0)
	{
					uint nativeValue = Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color");
		System.Drawing.Color color = Vcl.Native.Access.GetFromAlphaColorVCL( nativeValue );;
		result = color;

	}
	else
		result = System.Drawing.Color.FromArgb(  255, 45, 45, 45 );

	}
	 return result;
	}
	set
		{

	if(( Get_Own_Handle() == 0) && ( __VCL_TMP_Storage__ == null ))
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

	if( __VCL_TMP_Storage__ != null ) 
	{
		__VCL_TMP_Storage__.Color.Set( value );
	}
	else
	{
																// Worked packing for the default: 45 + (45<<8) +
																// (45<<16) + (255<<24) = 0xFF2D2D2D. The int sum is
																// negative here, and the uint cast keeps the bits.
																uint nativeValue = (uint)(value.B + ( value.G << 8 ) + ( value.R << 16 ) + ( value.A << 24 ));
	Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Color", nativeValue );

	}
		}
	}
	/// <summary>
	/// Drops storage without replaying it, so unsaved values are lost; it is disposed first if
	/// disposable.
	/// </summary>
	override public void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			IDisposable disposable = __VCL_TMP_Storage__ as IDisposable;
			if ( disposable != null ) 
			{
			   disposable.Dispose();
			}
			__VCL_TMP_Storage__ = null;
		}

		base.VCL_DestroyIntStorge();
	}
	/// <summary>
	/// No storage, so every property access goes straight to the handle.
	/// </summary>
	public InactiveColor( int handle ) : base( handle )
	{
	}

	/// <summary>
	/// Takes storage mode from the container. It copies assigned slots from a source in storage
	/// mode, nothing from a source with neither storage nor handle, and otherwise current values
	/// through the source's getters. On an exception, the base is disposed before the exception
	/// propagates.
	/// </summary>
	public InactiveColor( IVclContainer container, int handle, InactiveColor other ) : base( container, handle, other )
	{
		bool flag = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( other == null ) { flag = true; return; }
			if( other.__VCL_TMP_Storage__ != null )
			{
					if( other.__VCL_TMP_Storage__.AutoColor.IsAssigned() )
					    AutoColor = other.__VCL_TMP_Storage__.AutoColor.Get();

					if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
					    Color = other.__VCL_TMP_Storage__.Color.Get();

				{ flag = true; return; }
			}

			if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				{ flag = true; return; }

			AutoColor = other.AutoColor;
			Color = other.Color;

			flag = true; 
			return;
		}
		finally
		{
			if( ! flag )
				base.Dispose( true );
		}
	}

	public InactiveColor( IVclContainer container, int handle ) : base( container, handle )
	{
		bool flag = false;
		try
		{
			if( ! container.Get_Has_Storage() )
				{ flag = true; return; }

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			flag = true; 
			return;
		}
		finally
		{
			if( ! flag )
				base.Dispose( true );
		}

	}

	/// <summary>
	/// Same copying rules as the handle-based copy constructor, keyed by property name.
	/// </summary>
	public InactiveColor( IVclContainer container, string property_name, InactiveColor other ) : base( container, property_name, other )
	{
		bool flag = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( other == null ) { flag = true; return; }
			if( other.__VCL_TMP_Storage__ != null )
			{
					if( other.__VCL_TMP_Storage__.AutoColor.IsAssigned() )
					    AutoColor = other.__VCL_TMP_Storage__.AutoColor.Get();

					if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
					    Color = other.__VCL_TMP_Storage__.Color.Get();

				{ flag = true; return; }
			}

			if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				{ flag = true; return; }

			AutoColor = other.AutoColor;
			Color = other.Color;

			flag = true; 
			return;
		}
		finally
		{
			if( ! flag )
				base.Dispose( true );
		}

	}

	public InactiveColor( IVclContainer container, string property_name ) : base( container, property_name )
	{
		bool flag = false;
		try
		{
			if( ! container.Get_Has_Storage() )
				{ flag = true; return; }

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			flag = true; 
			return;
		}
		finally
		{
			if( ! flag )
				base.Dispose( true );
		}
	}

	public InactiveColor( IVclContainer container) : base( container)
	{
		bool flag = false;
		try
		{
			if( ! container.Get_Has_Storage() )
				{ flag = true; return; }

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			flag = true; 
			return;
		}
		finally
		{
			if( ! flag )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// Always starts in storage mode.
	/// </summary>
	public InactiveColor() : base()
	{
		bool flag = false;
		try
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			flag = true; 
			return;
		}
		finally
		{
			if( ! flag )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// Skipped once disposed; otherwise disposes storage if it implements IDisposable, without
	/// clearing the field.
	/// </summary>
	void destroy()
	{
		if( m_IsDisposed )
			return;

		if( __VCL_TMP_Storage__ != null )
		{
			IDisposable disposable = __VCL_TMP_Storage__ as IDisposable;
			if ( disposable != null ) 
			{
			   disposable.Dispose();
			}
		}
	}

	/// <summary>
	/// The base is always disposed after destroy, even if destroy throws; the non-disposing path
	/// leaves storage alone.
	/// </summary>
	override protected void Dispose([MarshalAs(UnmanagedType.U1)] bool Disposing)
	{
		if(Disposing)
		{
			try
			{
				destroy();

			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
			base.Dispose(false);
	}
}
}
