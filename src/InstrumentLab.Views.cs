namespace Ixvotix
{
namespace InstrumentLab
{
/// <summary>
/// Tick label text settings. Visible and Angle live in temporary storage while there is no own
/// handle, and in the native control once there is one. Font is a child property object.
/// </summary>
[System.ComponentModel.Description("Ticks text properties class.")]
[System.ComponentModel.ToolboxItem(false)]
public class InstrumentTicksText : Ixvotix.SignalLab.ControlElement
{
	/// <summary>
	/// Pending values for the native properties, held until a native control exists. A field that
	/// is never Set reads as not assigned, so it is skipped when values are pushed to the control.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
	public Vcl.VclTmpStorage<bool> Visible;
	public Vcl.VclTmpStorage<float> Angle;
	}

	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
	private Ixvotix.SignalLab.ControlFont __m_VCL_Font;

	/// <summary>
	/// True while values are buffered locally rather than read from or written to the native
	/// control.
	/// </summary>
	public override bool Get_Has_Storage() { bool int_tempvar_1 = (__VCL_TMP_Storage__ != null); return int_tempvar_1; }
	/// <summary>
	/// Snapshots current native values into fresh storage before the handle goes away. Without an
	/// own handle the storage starts empty, so nothing unassigned is written back later. Existing
	/// storage is kept as is, so values set earlier are not overwritten.
	/// </summary>
	public override void VCL_PopulateStorage(bool InvalidateHandle)
	{
	if((__VCL_TMP_Storage__ == null))
	{
	__T_VCL_TMP_STORAGE__ Dest = new __T_VCL_TMP_STORAGE__();
	if(Get_Own_Handle() != 0)
	{
	Dest.Visible.Set(Visible);
	Dest.Angle.Set(Angle);
	}
	__VCL_TMP_Storage__ = Dest;
	}
	base.VCL_PopulateStorage(InvalidateHandle);
	}

	public override void VCL_PopulateFromStorage()
	{
	// Pushes buffered values to the native control only once it has an own handle. Otherwise the
	// storage stays in place and the values wait.
	if((Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null))
	{
	__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
	// Storage is cleared before the setters run, so Visible and Angle take the native branch
	// instead of writing back into the storage being drained.
	__VCL_TMP_Storage__ = null;

	if(Storage.Visible.IsAssigned())
	Visible = Storage.Visible.Get();
	if(Storage.Angle.IsAssigned())
	Angle = Storage.Angle.Get();

	System.IDisposable disposable = Storage as System.IDisposable;
	if(disposable != null)
	disposable.Dispose();
	}

	base.VCL_PopulateFromStorage();
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("Specifies the Font of the text.")]
	public Ixvotix.SignalLab.ControlFont Font
	{
	get { return __m_VCL_Font; }
	set
	{
	// The old font child is removed before the replacement is created, so only one child is
	// registered under "Font".
	Remove_VCL_Child(__m_VCL_Font);
	__m_VCL_Font = new Ixvotix.SignalLab.ControlFont(this, "Font", value);
	}
	}

	[System.ComponentModel.Description("Specifies if the text is visible.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public bool Visible
	{
	get
	{
	// Storage takes priority over the handle, so a value set before the control existed reads back
	// unchanged.
	if(__VCL_TMP_Storage__ != null)
	return __VCL_TMP_Storage__.Visible.Get();
	if(Get_Own_Handle() != 0)
	return Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Visible") != 0;
	// With neither storage nor handle, the getter reports false.
	return false;
	}
	set
	{
	// With no handle, the setter creates storage on demand so the value is not lost.
	if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	if(__VCL_TMP_Storage__ != null)
	__VCL_TMP_Storage__.Visible.Set(value);
	else
	Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Visible", value ? 1 : 0);
	}
	}

	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Specifies the angle of rotation of the text.")]
	public float Angle
	{
	get
	{
	if(__VCL_TMP_Storage__ != null)
	return __VCL_TMP_Storage__.Angle.Get();
	if(Get_Own_Handle() != 0)
	return Vcl.Native.Access.VCL_GetFloatProperty(Get_VCL_Handle(), "Angle");
	return 0f;
	}
	set
	{
	if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	if(__VCL_TMP_Storage__ != null)
	__VCL_TMP_Storage__.Angle.Set(value);
	else
	Vcl.Native.Access.VCL_SetFloatProperty(Get_VCL_Handle(), "Angle", value);
	}
	}

	public override void VCL_DestroyIntStorge()
	{
	if (__VCL_TMP_Storage__ != null)
	{
	System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
	if(disposable != null)
	disposable.Dispose();
	__VCL_TMP_Storage__ = null;
	}

	// __m_VCL_Font is dereferenced without a null check. Every constructor assigns it, including
	// those given a null other.
	__m_VCL_Font.VCL_DestroyIntStorge();
	base.VCL_DestroyIntStorge();
	}

	public InstrumentTicksText(int handle) : base(handle)
	{
	try
	{
	__m_VCL_Font = new Ixvotix.SignalLab.ControlFont(this, "Font");
	}
	catch
	{
	base.Dispose(true);
	throw;
	}
	}
	
	public InstrumentTicksText(Vcl.IVclContainer container, int handle, InstrumentTicksText other) : base(container, handle, other)
	{
	try
	{
	// A container that is still buffering makes this object buffer too, so the copied values below
	// land in storage rather than going to native calls.
	if(container.Get_Has_Storage())
	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	if(other == null)
	{
	__m_VCL_Font = new Ixvotix.SignalLab.ControlFont(this, "Font");
	return;
	}

	__m_VCL_Font = new Ixvotix.SignalLab.ControlFont(this, "Font", other.Font);

	// When the source is still buffering, only its assigned fields are copied, and its unassigned
	// fields stay unassigned here.
	if(other.__VCL_TMP_Storage__ != null)
	{
	if(other.__VCL_TMP_Storage__.Visible.IsAssigned())
	this.Visible = other.__VCL_TMP_Storage__.Visible.Get();
	if(other.__VCL_TMP_Storage__.Angle.IsAssigned())
	this.Angle = other.__VCL_TMP_Storage__.Angle.Get();

	return;
	}
	// A source with no storage and no own handle has no values to copy. Reading it would only give
	// the getter defaults.
	if((!other.Get_Has_Storage() && other.Get_Own_Handle() == 0))
	return;

	this.Visible = other.Visible;
	this.Angle = other.Angle;
	}
	catch
	{
	base.Dispose(true);
	throw;
	}
	}
	
	public InstrumentTicksText(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
	try
	{
	if(container.Get_Has_Storage())
	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

	__m_VCL_Font = new Ixvotix.SignalLab.ControlFont(this, "Font");
	}
	catch
	{
	base.Dispose(true);
	throw;
	}
	}
	
	public InstrumentTicksText(Vcl.IVclContainer container, string property_name, InstrumentTicksText other) : base(container, property_name, other)
	{
	try
	{
	if(container.Get_Has_Storage())
	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	if(other == null)
	{
	__m_VCL_Font = new Ixvotix.SignalLab.ControlFont(this, "Font");
	return;
	}

	__m_VCL_Font = new Ixvotix.SignalLab.ControlFont(this, "Font", other.Font);

	if(other.__VCL_TMP_Storage__ != null)
	{
	if(other.__VCL_TMP_Storage__.Visible.IsAssigned())
	this.Visible = other.__VCL_TMP_Storage__.Visible.Get();
	if(other.__VCL_TMP_Storage__.Angle.IsAssigned())
	this.Angle = other.__VCL_TMP_Storage__.Angle.Get();

	return;
	}

	if(!other.Get_Has_Storage() && other.Get_Own_Handle() == 0)
	return;

	this.Visible = other.Visible;
	this.Angle = other.Angle;
	}
	catch
	{
	base.Dispose(true);
	throw;
	}
	}
	
	public InstrumentTicksText(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
	try
	{
	if(container.Get_Has_Storage())
	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

	__m_VCL_Font = new Ixvotix.SignalLab.ControlFont(this, "Font");
	}
	catch
	{
	base.Dispose(true);
	throw;
	}
	}
	
	public InstrumentTicksText(Vcl.IVclContainer container) : base(container)
	{
	try
	{
	if(container.Get_Has_Storage())
	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

	__m_VCL_Font = new Ixvotix.SignalLab.ControlFont(this, "Font");
	}
	catch
	{
	base.Dispose(true);
	throw;
	}
	}
	
	/// <summary>
	/// The parameterless constructor always starts buffered, because no native control exists yet.
	/// </summary>
	public InstrumentTicksText()
	{
	try
	{
	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

	__m_VCL_Font = new Ixvotix.SignalLab.ControlFont(this, "Font");
	}
	catch
	{
	base.Dispose(true);
	throw;
	}
	}
	
	/// <summary>
	/// Releases local resources only. The m_IsDisposed check keeps a second Dispose from disposing
	/// the font twice.
	/// </summary>
	private void DestroyWindowHandle()
	{
	if(m_IsDisposed)
	return;

	System.IDisposable storage = __VCL_TMP_Storage__ as System.IDisposable;
	if(storage != null)
	storage.Dispose();

	if(__m_VCL_Font != null)
	__m_VCL_Font.Dispose();
	}
	
	protected override void Dispose(bool disposing)
	{
	// On the finalizer path, managed members such as the font are not touched. Only the base class
	// is released.
	if(disposing)
	{
	try
	{
	DestroyWindowHandle();
	}
	finally
	{
	// Placed in finally so the base class is released even if releasing the font throws.
	base.Dispose(true);
	}
	}
	else
	base.Dispose(false);
	}
}

/// <summary>
/// Settings for the gauge min/max auto-reset: whether it is on, and the delay before it fires. It
/// uses the same buffer-then-push scheme as InstrumentTicksText, without a font child.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Auto reset properties class.")]
public class GaugeMinMaxAutoReset : Vcl.VclProperty
{
	private class __T_VCL_TMP_STORAGE__
	{
	public Vcl.VclTmpStorage<bool> Enabled;
	public Vcl.VclTmpStorage<int> Interval;
	}

	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

	public override bool Get_Has_Storage() { bool int_tempvar_1 = (__VCL_TMP_Storage__ != null); return int_tempvar_1; }
	public override void VCL_PopulateStorage(bool InvalidateHandle)
	{
	if((__VCL_TMP_Storage__ == null))
	{
	__T_VCL_TMP_STORAGE__ Dest = new __T_VCL_TMP_STORAGE__();
	if(Get_Own_Handle() != 0)
	{
	Dest.Enabled.Set(Enabled);
	Dest.Interval.Set(Interval);
	}
	__VCL_TMP_Storage__ = Dest;
	}
	base.VCL_PopulateStorage(InvalidateHandle);
	}

	public override void VCL_PopulateFromStorage()
	{
	if((Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null))
	{
	__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
	// Cleared first so the Enabled and Interval setters write to the native control and not back
	// into the drained storage.
	__VCL_TMP_Storage__ = null;

	if(Storage.Enabled.IsAssigned())
	Enabled = Storage.Enabled.Get();
	if(Storage.Interval.IsAssigned())
	Interval = Storage.Interval.Get();

	System.IDisposable disposable = Storage as System.IDisposable;
	if(disposable != null)
	disposable.Dispose();
	}

	base.VCL_PopulateFromStorage();
	}

	[System.ComponentModel.Description("Enables/Disables the auto reset.")]
	[System.ComponentModel.DefaultValue(true)]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public bool Enabled
	{
	get
	{
	if(__VCL_TMP_Storage__ != null)
	return __VCL_TMP_Storage__.Enabled.Get();
	if(Get_Own_Handle() != 0)
	return Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Enabled") != 0;
	// The fallback true matches DefaultValue(true), so the designer treats an unconnected object
	// as unchanged.
	return true;
	}
	set
	{
	if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	if(__VCL_TMP_Storage__ != null)
	__VCL_TMP_Storage__.Enabled.Set(value);
	else
	Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Enabled", value ? 1 : 0);
	}
	}

	/// <summary>Specifies the time interval before auto resetting.</summary>
	[System.ComponentModel.Description("Specifies the time interval before auto resetting.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(1000)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public int Interval
	{
	get
	{
	if(__VCL_TMP_Storage__ != null)
	return __VCL_TMP_Storage__.Interval.Get();
	// Interval goes through a dedicated native accessor keyed by the own handle, not through the
	// generic property call used for Enabled.
	if(Get_Own_Handle() != 0)
	return Ixvotix.InstrumentLab.Native.TILGaugeMinMaxAutoReset.GetInterval(Get_Own_Handle());
	// The fallback 1000 matches DefaultValue(1000). Any change to one must be made to the other,
	// or designer serialization will misjudge what counts as a default.
	return 1000;
	}
	set
	{
	if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	if(__VCL_TMP_Storage__ != null)
	__VCL_TMP_Storage__.Interval.Set(value);
	else
	Ixvotix.InstrumentLab.Native.TILGaugeMinMaxAutoReset.SetInterval(Get_Own_Handle(), value);
	}
	}

	public override void VCL_DestroyIntStorge()
	{
	if (__VCL_TMP_Storage__ != null)
	{
	System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
	if(disposable != null)
	disposable.Dispose();
	__VCL_TMP_Storage__ = null;
	}

	base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// A handle-only instance never buffers, so reads and writes always go straight to the native
	/// control.
	/// </summary>
	public GaugeMinMaxAutoReset(int handle) : base(handle)
	{
	}
	
	public GaugeMinMaxAutoReset(Vcl.IVclContainer container, int handle, GaugeMinMaxAutoReset other) : base(container, handle, other)
	{
	try
	{
	if(container.Get_Has_Storage())
	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	if(other == null)
	return;

	if(other.__VCL_TMP_Storage__ != null)
	{
	if(other.__VCL_TMP_Storage__.Enabled.IsAssigned())
	this.Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
	if(other.__VCL_TMP_Storage__.Interval.IsAssigned())
	this.Interval = other.__VCL_TMP_Storage__.Interval.Get();

	return;
	}

	// A source that has neither storage nor a handle holds only defaults, so nothing is copied.
	if(!other.Get_Has_Storage() && other.Get_Own_Handle() == 0)
	return;

	this.Enabled = other.Enabled;
	this.Interval = other.Interval;
	}
	catch
	{
	base.Dispose(true);
	throw;
	}
	}
	
	public GaugeMinMaxAutoReset(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
	try
	{
	// Storage is created only while the container buffers. Otherwise every access goes to the
	// native control.
	if(!container.Get_Has_Storage())
	return;

	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}
	catch
	{
	base.Dispose(true);
	throw;
	}
	}
	
	public GaugeMinMaxAutoReset(Vcl.IVclContainer container, string property_name, GaugeMinMaxAutoReset other) : base(container, property_name, other)
	{
	try
	{
	if(container.Get_Has_Storage())
	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	if(other == null)
	return;

	if(other.__VCL_TMP_Storage__ != null)
	{
	if(other.__VCL_TMP_Storage__.Enabled.IsAssigned())
	this.Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
	if(other.__VCL_TMP_Storage__.Interval.IsAssigned())
	this.Interval = other.__VCL_TMP_Storage__.Interval.Get();

	return;
	}

	if(!other.Get_Has_Storage() && other.Get_Own_Handle() == 0)
	return;

	this.Enabled = other.Enabled;
	this.Interval = other.Interval;
	}
	catch
	{
	base.Dispose(true);
	throw;
	}
	}
	
	public GaugeMinMaxAutoReset(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
	try
	{
	if(!container.Get_Has_Storage())
	return;

	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}
	catch
	{
	base.Dispose(true);
	throw;
	}
	}
	
	public GaugeMinMaxAutoReset(Vcl.IVclContainer container) : base(container)
	{
	try
	{
	if(!container.Get_Has_Storage())
	return;

	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}
	catch
	{
	base.Dispose(true);
	throw;
	}
	}
	
	public GaugeMinMaxAutoReset()
	{
	try
	{
	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}
	catch
	{
	base.Dispose(true);
	throw;
	}
	}
	
	private void DestroyWindowHandle()
	{
	if(m_IsDisposed)
	return;

	System.IDisposable storage = __VCL_TMP_Storage__ as System.IDisposable;
	if(storage != null)
	storage.Dispose();
	}
	
	protected override void Dispose(bool disposing)
	{
	if(disposing)
	{
	try
	{
	DestroyWindowHandle();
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
}
