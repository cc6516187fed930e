/*
 * Exposes three glass-cover settings (visibility, fill color and light color) as designer-editable
 * properties. Each value lives either in a native object reached through a handle or, while no
 * handle is owned, in a private temporary storage object. Each getter reads storage first, then
 * the named native property, then a built-in default. Each setter writes to storage when it exists
 * or can be created, otherwise to the native object. VCL_PopulateStorage snapshots native values
 * into storage, and VCL_PopulateFromStorage replays the assigned ones into the native object and
 * drops the storage.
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
[Description("Glass cover properties class.")]
[ToolboxItem( false )]
public class Glass : Ixvotix.SignalLab.ControlProperty
{
	/// <summary>
	/// One slot per property; IsAssigned tells whether a slot was ever set, so replay and copying
	/// touch only values that were set.
	/// </summary>
	class __T_VCL_TMP_STORAGE__
	{
		public VclTmpStorage<bool> Visible;
		public VclTmpStorage<System.Drawing.Color> Color;
		public VclTmpStorage<System.Drawing.Color> LightColor;

	}

	/// <summary>
	/// Non-null means storage mode, where getters and setters use these slots instead of the native
	/// object; null means every access goes through the handle.
	/// </summary>
	__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	/// <summary>
	/// Reports storage mode; the constructors ask this of the container and the source object to
	/// decide where to read and write.
	/// </summary>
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
	/// Creates storage only once. With an owned handle it first snapshots the three current native
	/// values; without one, every slot stays unassigned. Existing storage is kept untouched, and
	/// the base class is called in every case.
	/// </summary>
	override public void VCL_PopulateStorage( [MarshalAs(UnmanagedType.U1)] bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ tmpStorage = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0)
			{
				tmpStorage.Visible.Set( Visible );
				System.Drawing.Color color = Color;
				tmpStorage.Color.Set( color );
				color = LightColor;
				tmpStorage.LightColor.Set( color );
			}

			// Assigned only after the reads above. Had it been set first, the getters would have
			// read the empty slots instead of the native values.
			__VCL_TMP_Storage__ = tmpStorage;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}
	override public void VCL_PopulateFromStorage()
	{
		// Needs both a handle and storage; otherwise nothing is replayed and only the base class
		// runs.
		if( ( Get_Own_Handle() != 0) && ( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__ tmpStorage = __VCL_TMP_Storage__;
			// Cleared before replaying so the setters below take their native path. With the field
			// still set, they would write the values straight back into storage.
			__VCL_TMP_Storage__ = null;

			// Unassigned slots are skipped, so those properties keep whatever the native object
			// already holds.
			if( tmpStorage.Visible.IsAssigned() )
				Visible = tmpStorage.Visible.Get();

			if( tmpStorage.Color.IsAssigned() )
			{
				System.Drawing.Color color = tmpStorage.Color.Get();
				Color = color;
			}

			if( tmpStorage.LightColor.IsAssigned() )
			{
				System.Drawing.Color color = tmpStorage.LightColor.Get();
				LightColor = color;
			}

			IDisposable disposable = tmpStorage as IDisposable;
			if ( disposable != null ) 
			{
			   disposable.Dispose();
			}
		}

		base.VCL_PopulateFromStorage();
	}
	[Browsable(true)]
	[DefaultValue(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Description("Specifies if the glass is visible.")]
	[Editor(typeof(LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public bool Visible
	{
	[return: MarshalAs( UnmanagedType.U1 )]
	get
		{
	bool result;
	// Fallback order is stored slot, then native integer property, then true, which matches the
	// DefaultValue attribute.
	if( __VCL_TMP_Storage__ != null )
	{
		result =__VCL_TMP_Storage__.Visible.Get();
	}
	else
	{
	if( Get_Own_Handle() != 0)
	{
		int flag = 0;
	int nativeValue = Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Visible");
		// Any nonzero native integer counts as true; for example, 2 reads as true.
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

	// Without a handle, storage is created on demand, so a detached object never reaches the
	// native call below.
	if(( Get_Own_Handle() == 0) && ( __VCL_TMP_Storage__ == null ))
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

	if( __VCL_TMP_Storage__ != null ) 
	{
		__VCL_TMP_Storage__.Visible.Set( value );
	}
	else
	{
	int nativeValue;
	// The boolean crosses to the native side as the integer 1 or 0.
	if( value ) 
		nativeValue = 1;
	else
		nativeValue = 0;
	Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Visible", nativeValue );

	}
		}
	}
	[Description("Specifies the color of the glass.")]
	[DefaultValue ( typeof( System.Drawing.KnownColor ), "Transparent" )]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Vcl.VclAlphaColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public System.Drawing.Color Color
	{
	get
		{
	System.Drawing.Color result;
	// Same fallback order as Visible, ending at Transparent, which is the declared default.
	if( __VCL_TMP_Storage__ != null )
	{
		result =__VCL_TMP_Storage__.Color.Get();
	}
	else
	{
	if( Get_Own_Handle() != 0)
	{
					// The native color is an unsigned 32-bit value that GetFromAlphaColorVCL turns
					// back into a Color.
					uint nativeValue = Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color");
		System.Drawing.Color color = Vcl.Native.Access.GetFromAlphaColorVCL( nativeValue );;
		result = color;

	}
	else
		result = System.Drawing.Color.Transparent;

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
																// Packs ARGB with alpha in the top byte and blue in
																// the lowest; Transparent (A=0, R=G=B=255) becomes
																// 0x00FFFFFF. For alpha of 128 or more, A<<24 goes
																// negative as an int, and the cast to uint keeps the
																// bit pattern.
																uint nativeValue = (uint)(value.B + ( value.G << 8 ) + ( value.R << 16 ) + ( value.A << 24 ));
	Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Color", nativeValue );

	}
		}
	}
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Description("Specifies the light color of the glass.")]
	[Editor(typeof(Vcl.VclAlphaColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Browsable(true)]
	[DefaultValue(typeof(System.Drawing.Color), "0xAAFFFFFF")]
	public System.Drawing.Color LightColor
	{
	get
		{
	System.Drawing.Color result;
	if( __VCL_TMP_Storage__ != null )
	{
		result =__VCL_TMP_Storage__.LightColor.Get();
	}
	else
	{
	if( Get_Own_Handle() != 0)
	{
					uint nativeValue = Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "LightColor");
		System.Drawing.Color color = Vcl.Native.Access.GetFromAlphaColorVCL( nativeValue );;
		result = color;

	}
	else
		result = System.Drawing.Color.FromArgb(  170, 255, 255, 255 );

	}
	 return result;
	}
	set
		{

	if(( Get_Own_Handle() == 0) && ( __VCL_TMP_Storage__ == null ))
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

	if( __VCL_TMP_Storage__ != null ) 
	{
		__VCL_TMP_Storage__.LightColor.Set( value );
	}
	else
	{
																// Same packing as Color; for example,
																// 170,255,255,255 gives 0xAA000000 + 0xFF0000 +
																// 0xFF00 + 0xFF = 0xAAFFFFFF.
																uint nativeValue = (uint)(value.B + ( value.G << 8 ) + ( value.R << 16 ) + ( value.A << 24 ));
	Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "LightColor", nativeValue );

	}
		}
	}
	/// <summary>
	/// Discards storage without replaying it, so values held only there are lost. A later setter
	/// call without a handle creates fresh storage.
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
	/// Wraps the handle with no storage, so every access goes to the native object from the start.
	/// </summary>
	public Glass( int handle ) : base( handle )
	{
	}

	/// <summary>
	/// Storage is created when the container is in storage mode. If the source has storage, only
	/// its assigned slots are copied. If it has neither storage nor a handle, nothing is copied.
	/// Otherwise its getters supply the current values. The flag stays false only if an exception
	/// escapes, and then the finally block disposes the base before the exception propagates.
	/// </summary>
	public Glass( IVclContainer container, int handle, Glass other ) : base( container, handle, other )
	{
		bool flag = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( other == null ) { flag = true; return; }
			if( other.__VCL_TMP_Storage__ != null )
			{
					// Copied through this object's setters, so each value lands in storage or in
					// the native object according to this instance's own mode.
					if( other.__VCL_TMP_Storage__.Visible.IsAssigned() )
					    Visible = other.__VCL_TMP_Storage__.Visible.Get();

					if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
					    Color = other.__VCL_TMP_Storage__.Color.Get();

					if( other.__VCL_TMP_Storage__.LightColor.IsAssigned() )
					    LightColor = other.__VCL_TMP_Storage__.LightColor.Get();

				{ flag = true; return; }
			}

			if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				{ flag = true; return; }

			Visible = other.Visible;
			Color = other.Color;
			LightColor = other.LightColor;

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
	/// Follows the container's mode and creates storage only when the container has it.
	/// </summary>
	public Glass( IVclContainer container, int handle ) : base( container, handle )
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
	/// Same copying rules as the handle-based copy constructor, with the object identified by
	/// property name.
	/// </summary>
	public Glass( IVclContainer container, string property_name, Glass other ) : base( container, property_name, other )
	{
		bool flag = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( other == null ) { flag = true; return; }
			if( other.__VCL_TMP_Storage__ != null )
			{
					if( other.__VCL_TMP_Storage__.Visible.IsAssigned() )
					    Visible = other.__VCL_TMP_Storage__.Visible.Get();

					if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
					    Color = other.__VCL_TMP_Storage__.Color.Get();

					if( other.__VCL_TMP_Storage__.LightColor.IsAssigned() )
					    LightColor = other.__VCL_TMP_Storage__.LightColor.Get();

				{ flag = true; return; }
			}

			if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				{ flag = true; return; }

			Visible = other.Visible;
			Color = other.Color;
			LightColor = other.LightColor;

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
	/// Storage is created only when the container is in storage mode.
	/// </summary>
	public Glass( IVclContainer container, string property_name ) : base( container, property_name )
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

	public Glass( IVclContainer container) : base( container)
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
	/// Always starts in storage mode, since no handle exists yet to write to.
	/// </summary>
	public Glass() : base()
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
	/// Disposes storage only if its type implements IDisposable, and does nothing once the object
	/// is disposed. The field itself is left set.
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
	/// base.Dispose(true) runs even if destroy throws. The false path skips destroy and leaves
	/// storage alone.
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
