/*
 * LinearGaugeRail holds the settings of a linear gauge rail: visibility, color, and the position,
 * width and length child objects. Visible and Color are read and written through a native handle
 * with Vcl.Native.Access, or kept in a temporary storage object while no handle is owned.
 * VCL_PopulateStorage copies live values into that storage, and VCL_PopulateFromStorage writes
 * them back and drops it once a handle exists. Each constructor creates the three child objects,
 * and the copying constructors also take the other instance's values, from its storage if it has
 * one, otherwise from its live properties. Dispose releases the storage and children before the
 * base class.
 */
namespace Ixvotix
{
namespace InstrumentLab
{
////////////////////////////////////////////////////////////////////////////////
[System.ComponentModel.Description("Linear gauge hand rail properties class.")]
[System.ComponentModel.ToolboxItem(false)]
public class LinearGaugeRail : Ixvotix.SignalLab.BasicControlProperty
{
	/// <summary>
	/// Pending Visible and Color values; each entry tracks whether it was assigned, so only values
	/// that were set are written back later.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<System.Boolean> Visible;
		public Vcl.VclTmpStorage<System.Drawing.Color> Color;
	};
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		// True while values are buffered in storage rather than going straight to the native
		// handle.
		return __VCL_TMP_Storage__ != null;
	}
	public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool InvalidateHandle)
	{
		// Storage is built only once; if it already exists, its buffered values are kept and only
		// the base call runs.
		if(__VCL_TMP_Storage__ == null)
		{
			__T_VCL_TMP_STORAGE__ __VCL_Storage = new __T_VCL_TMP_STORAGE__();
			// Without a handle there is nothing to read, so the storage starts with no entry
			// assigned.
			if(Get_Own_Handle() != 0)
			{
				// The getters still read from the native handle here, because the new storage is
				// only put in the field afterwards; assigning the field first would make them read
				// from the empty storage.
				__VCL_Storage.Visible.Set(Visible);
				__VCL_Storage.Color.Set(Color);
			}
			__VCL_TMP_Storage__ = __VCL_Storage;
		}
		// Base storage is filled after this class's own values.
		base.VCL_PopulateStorage(InvalidateHandle);
	}
	public override void VCL_PopulateFromStorage()
	{
		// Writing back needs both a live handle and buffered values; otherwise only the base call
		// runs.
		if(Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null)
		{
			__T_VCL_TMP_STORAGE__ __VCL_Storage = __VCL_TMP_Storage__;
			// The field is cleared before the setters run, so they see no storage and write to the
			// native handle instead of back into storage.
			__VCL_TMP_Storage__ = null;
			// Entries that were never assigned are skipped, leaving the native value as it is.
			if(__VCL_Storage.Visible.IsAssigned()) Visible = __VCL_Storage.Visible.Get();
			if(__VCL_Storage.Color.IsAssigned()) Color = __VCL_Storage.Color.Get();
			if(__VCL_Storage is System.IDisposable) (__VCL_Storage as System.IDisposable).Dispose();
		}
		base.VCL_PopulateFromStorage();
	}
	private Ixvotix.SignalLab.ElementOffsets __m_Position;
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor("Ixvotix.Design.InstrumentLab.LocalPropertyEditor, InstrumentLabDesign", "System.Drawing.Design.UITypeEditor, System.Drawing")]
	[System.ComponentModel.Description("Specifies the position of the rail.")]
	public Ixvotix.SignalLab.ElementOffsets Position
	{
		get
		{
			return __m_Position;
		}
		set
		{
			// Assigning replaces the child object: the old one is removed, and a new one named
			// "Position" is built from the given value under this owner.
			Remove_VCL_Child(__m_Position);
			__m_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position", value);
		}
	}
	private Ixvotix.SignalLab.ElementSize __m_Width;
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor("Ixvotix.Design.InstrumentLab.LocalPropertyEditor, InstrumentLabDesign", "System.Drawing.Design.UITypeEditor, System.Drawing")]
	[System.ComponentModel.Description("Specifies the width of the rail.")]
	public Ixvotix.SignalLab.ElementSize Width
	{
		get
		{
			return __m_Width;
		}
		set
		{
			Remove_VCL_Child(__m_Width);
			__m_Width = new Ixvotix.SignalLab.ElementSize(this, "Width", value);
		}
	}
	private Ixvotix.SignalLab.ElementSize __m_Length;
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor("Ixvotix.Design.InstrumentLab.LocalPropertyEditor, InstrumentLabDesign", "System.Drawing.Design.UITypeEditor, System.Drawing")]
	[System.ComponentModel.Description("Specifies the length of the rail.")]
	public Ixvotix.SignalLab.ElementSize Length
	{
		get
		{
			return __m_Length;
		}
		set
		{
			Remove_VCL_Child(__m_Length);
			__m_Length = new Ixvotix.SignalLab.ElementSize(this, "Length", value);
		}
	}
	/// <summary>
	/// Null means Visible and Color go through the native handle; non-null means they are buffered.
	/// </summary>
	__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor("Ixvotix.Design.InstrumentLab.LocalPropertyEditor, InstrumentLabDesign", "System.Drawing.Design.UITypeEditor, System.Drawing")]
	[System.ComponentModel.Description("Specifies if the rail is visible.")]
	public bool Visible
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			// Order of lookup: buffered value first, then the native property when a handle is
			// owned, else false.
			if(__VCL_TMP_Storage__ != null) return __VCL_TMP_Storage__.Visible.Get();
			if(Get_Own_Handle() != 0) return Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Visible") != 0;
			return false;
		}
		[param:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			// Without a handle, storage is created on demand so the value is kept until a handle
			// appears.
			if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if(__VCL_TMP_Storage__ != null) __VCL_TMP_Storage__.Visible.Set(value);
			else Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Visible", (value ? 1 : 0));
		}
	}
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xFF3C3C3C")]
	[System.ComponentModel.Editor("Vcl.VclAlphaColorEditor, InstrumentLabDesign", "System.Drawing.Design.UITypeEditor, System.Drawing")]
	[System.ComponentModel.Description("Specifies the color of the rail.")]
	public System.Drawing.Color Color
	{
		get
		{
			// Same lookup order as Visible; the fallback color equals the DefaultValue attribute,
			// 0xFF3C3C3C, since 0x3C is 60.
			if(__VCL_TMP_Storage__ != null) return __VCL_TMP_Storage__.Color.Get();
			if(Get_Own_Handle() != 0) return Vcl.Native.Access.GetFromAlphaColorVCL(Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Color"));
			return System.Drawing.Color.FromArgb(255, 60, 60, 60);
		}
		set
		{
			if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if(__VCL_TMP_Storage__ != null) __VCL_TMP_Storage__.Color.Set(value);
			else
			{
				// Packs the color as A in bits 24 to 31, R in 16 to 23, G in 8 to 15 and B in 0 to
				// 7; for example ARGB (255, 60, 60, 60) gives 0xFF3C3C3C, which is 4282137660.
				uint __VCL_Temp = ((uint)(value.B)) + ((uint)(value.G) << 8) + ((uint)(value.R) << 16) + ((uint)(value.A) << 24);
				Vcl.Native.Access.VCL_SetCardinalProperty(Get_VCL_Handle(), "Color", __VCL_Temp);
			}
		}
	}
	/// <summary>
	/// Discards buffered values without writing them to the handle, then has each child and the
	/// base class drop their own storage.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if(__VCL_TMP_Storage__ != null)
		{
			if(__VCL_TMP_Storage__ is System.IDisposable) (__VCL_TMP_Storage__ as System.IDisposable).Dispose();
			__VCL_TMP_Storage__ = null;
		}
		__m_Position.VCL_DestroyIntStorge();
		__m_Width.VCL_DestroyIntStorge();
		__m_Length.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}
	/// <summary>
	/// No storage is created here, so Visible and Color go through the handle if one is owned.
	/// </summary>
	public LinearGaugeRail(int handle) : base(handle)
	{
		// The flag is set only after all three children exist; if any step throws, the finally
		// block disposes the base object so a half-built instance is not left alive.
		bool __VCP_Temp_Success = false;
		try
		{
			__m_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position");
			__m_Width = new Ixvotix.SignalLab.ElementSize(this, "Width");
			__m_Length = new Ixvotix.SignalLab.ElementSize(this, "Length");
			__VCP_Temp_Success = true;
		}
		finally
		{
			if(! __VCP_Temp_Success) 
				base.Dispose(true);
		}
	}
	public LinearGaugeRail(Vcl.IVclContainer container, int handle, LinearGaugeRail other) : base(container, handle, other)
	{
		bool __VCP_Temp_Success = false;
		try
		{
			// Storage is created only when the container itself is buffering, so property writes
			// below land in storage in that case.
			if(container.Get_Has_Storage()) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			// With a null source, Position, Width and Length are created with their defaults.
			if(other == null)
			{
				__m_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position");
				__m_Width = new Ixvotix.SignalLab.ElementSize(this, "Width");
				__m_Length = new Ixvotix.SignalLab.ElementSize(this, "Length");
				__VCP_Temp_Success = true;
				return;
			}
			// Children are built from copies of the other instance's child objects.
			__m_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position", other.Position);
			__m_Width = new Ixvotix.SignalLab.ElementSize(this, "Width", other.Width);
			__m_Length = new Ixvotix.SignalLab.ElementSize(this, "Length", other.Length);
			// When the source is buffered, only its assigned entries are copied, and its live
			// handle is not read.
			if(other.__VCL_TMP_Storage__ != null)
			{
				if(other.__VCL_TMP_Storage__.Visible.IsAssigned()) Visible = other.__VCL_TMP_Storage__.Visible.Get();
				if(other.__VCL_TMP_Storage__.Color.IsAssigned()) Color = other.__VCL_TMP_Storage__.Color.Get();
				__VCP_Temp_Success = true;
				return;
			}
			// A source with neither storage nor a handle has no values to give, so this instance
			// keeps its defaults.
			if(other.Get_Has_Storage() == false && other.Get_Own_Handle() == 0)
			{
				__VCP_Temp_Success = true;
				return;
			}
			// Otherwise the values are read through the source's getters and written through this
			// instance's setters, landing in storage or on the handle.
			Visible = other.Visible;
			System.Drawing.Color __Temp_Color = other.Color;
			Color = __Temp_Color;
			__VCP_Temp_Success = true;
		}
		finally
		{
			if(! __VCP_Temp_Success) 
				base.Dispose(true);
		}
	}
	/// <summary>
	/// Same as the copying form, but the children always start with defaults.
	/// </summary>
	public LinearGaugeRail(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
		bool __VCP_Temp_Success = false;
		try
		{
			if(container.Get_Has_Storage()) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position");
			__m_Width = new Ixvotix.SignalLab.ElementSize(this, "Width");
			__m_Length = new Ixvotix.SignalLab.ElementSize(this, "Length");
			__VCP_Temp_Success = true;
		}
		finally
		{
			if(! __VCP_Temp_Success) 
				base.Dispose(true);
		}
	}
	/// <summary>
	/// Same steps as the handle-based copying constructor, with the base class given a property
	/// name instead of a handle.
	/// </summary>
	public LinearGaugeRail(Vcl.IVclContainer container, string property_name, LinearGaugeRail other) : base(container, property_name, other)
	{
		bool __VCP_Temp_Success = false;
		try
		{
			if(container.Get_Has_Storage()) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if(other == null)
			{
				__m_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position");
				__m_Width = new Ixvotix.SignalLab.ElementSize(this, "Width");
				__m_Length = new Ixvotix.SignalLab.ElementSize(this, "Length");
				__VCP_Temp_Success = true;
				return;
			}
			__m_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position", other.Position);
			__m_Width = new Ixvotix.SignalLab.ElementSize(this, "Width", other.Width);
			__m_Length = new Ixvotix.SignalLab.ElementSize(this, "Length", other.Length);
			if(other.__VCL_TMP_Storage__ != null)
			{
				if(other.__VCL_TMP_Storage__.Visible.IsAssigned()) Visible = other.__VCL_TMP_Storage__.Visible.Get();
				if(other.__VCL_TMP_Storage__.Color.IsAssigned()) Color = other.__VCL_TMP_Storage__.Color.Get();
				__VCP_Temp_Success = true;
				return;
			}
			if(other.Get_Has_Storage() == false && other.Get_Own_Handle() == 0)
			{
				__VCP_Temp_Success = true;
				return;
			}
			Visible = other.Visible;
			System.Drawing.Color __Temp_Color = other.Color;
			Color = __Temp_Color;
			__VCP_Temp_Success = true;
		}
		finally
		{
			if(! __VCP_Temp_Success) 
				base.Dispose(true);
		}
	}
	/// <summary>
	/// Children start with defaults; storage is created only if the container buffers.
	/// </summary>
	public LinearGaugeRail(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
		bool __VCP_Temp_Success = false;
		try
		{
			if(container.Get_Has_Storage()) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position");
			__m_Width = new Ixvotix.SignalLab.ElementSize(this, "Width");
			__m_Length = new Ixvotix.SignalLab.ElementSize(this, "Length");
			__VCP_Temp_Success = true;
		}
		finally
		{
			if(! __VCP_Temp_Success) 
				base.Dispose(true);
		}
	}
	/// <summary>
	/// Children start with defaults; storage is created only if the container buffers.
	/// </summary>
	public LinearGaugeRail(Vcl.IVclContainer container) : base(container)
	{
		bool __VCP_Temp_Success = false;
		try
		{
			if(container.Get_Has_Storage()) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position");
			__m_Width = new Ixvotix.SignalLab.ElementSize(this, "Width");
			__m_Length = new Ixvotix.SignalLab.ElementSize(this, "Length");
			__VCP_Temp_Success = true;
		}
		finally
		{
			if(! __VCP_Temp_Success) 
				base.Dispose(true);
		}
	}
	/// <summary>
	/// With no container or handle, storage is always created, so property writes are buffered from
	/// the start.
	/// </summary>
	public LinearGaugeRail()
	{
		bool __VCP_Temp_Success = false;
		try
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position");
			__m_Width = new Ixvotix.SignalLab.ElementSize(this, "Width");
			__m_Length = new Ixvotix.SignalLab.ElementSize(this, "Length");
			__VCP_Temp_Success = true;
		}
		finally
		{
			if(! __VCP_Temp_Success) 
				base.Dispose(true);
		}
	}
	private void _Destroy()
	{
		// Returns at once for an instance already marked as disposed, so its resources are not
		// released twice.
		if(m_IsDisposed == true)
			return;
		// The storage is disposed only if it implements IDisposable; the children are disposed
		// whenever they are non-null.
		if(__VCL_TMP_Storage__ is System.IDisposable) (__VCL_TMP_Storage__ as System.IDisposable).Dispose();
		if(__m_Position != null) (__m_Position as System.IDisposable).Dispose();
		if(__m_Width != null) (__m_Width as System.IDisposable).Dispose();
		if(__m_Length != null) (__m_Length as System.IDisposable).Dispose();
	}
	protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool TheDisposing)
	{
		// When disposing, this class's resources are released first and the base is disposed in
		// finally even if that throws; otherwise only the base runs with false.
		if(TheDisposing)
		try
		{
			_Destroy();
		}
		finally
		{
			base.Dispose(true);
		}
		else
		base.Dispose(false);
	}
}
////////////////////////////////////////////////////////////////////////////////
}
}
