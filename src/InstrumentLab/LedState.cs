/*
 * Represents one entry of an LED state collection with three settings, Name, Color and Value. Each
 * setting lives either in a private temporary storage object or in the native object reached
 * through Get_VCL_Handle. All three getters and setters pick their side the same way: storage if
 * present, else the native property when Get_Own_Handle is non-zero, else a default. A setter that
 * finds neither creates storage first. VCL_PopulateStorage moves native values into storage,
 * VCL_PopulateFromStorage writes assigned stored values back, and VCL_DestroyIntStorge drops
 * storage without writing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;


using Vcl;

namespace Ixvotix.InstrumentLab
{ 
[ /* TOOLBOXITEM_ATTRIBUTES */
ToolboxItem(false),
 Description("LED state collection item.")]
 public class LedState : VclCollectionItem
{
/// <summary>
/// Holds pending values while they are kept on the managed side; only fields marked assigned are
/// later written back.
/// </summary>
private class __T_VCL_TMP_STORAGE__
{
	public VclTmpStorage<string> Name;
	public VclTmpStorage<Color> Color;
	public VclTmpStorage<bool> Value;
	public __T_VCL_TMP_STORAGE__()
	{
	}

}

/// <summary>
/// Non-null exactly while values are held on the managed side; Get_Has_Storage reports this.
/// </summary>
private LedState.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

public override void VCLUpdate()
{
{
	base.VCLUpdate();
};}


[ /* GUARD */ Browsable(true), 
 /* GUARD */ Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor)), 
  /* GUARD */ DefaultValue(""), 
  /* GUARD */ DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible), 
  /* GUARD */ Description("Specifies the name of the state.")]
public string Name
{
	get
{
	// Storage takes precedence over the handle, so while both exist a read returns the pending
	// value, not the native one.
	if( __VCL_TMP_Storage__ != null )
		return __VCL_TMP_Storage__.Name.Get();
	else if( Get_Own_Handle() != 0 )
		return Vcl.Native.Access.VCL_GetStringProperty(Get_VCL_Handle(), "Name");
	else
		return "";
}
	set
{
	// With no own handle and no storage, storage is created first so the value lands there instead
	// of going to a zero handle.
	if( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) )
		__VCL_TMP_Storage__ = new LedState.__T_VCL_TMP_STORAGE__();
	if( __VCL_TMP_Storage__ != null )
		__VCL_TMP_Storage__.Name.Set(value);
	else
		Vcl.Native.Access.VCL_SetStringProperty(Get_VCL_Handle(), "Name", value);
}
}

[ /* GUARD */ Browsable(true), 
 /* GUARD */ DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible), 
  /* GUARD */ Editor(typeof(VclAlphaColorEditor), typeof(System.Drawing.Design.UITypeEditor)), 
  /* GUARD */ Description("Specifies the color of the state.")]
public Color Color
{
	get
{
	if( __VCL_TMP_Storage__ != null )
		return __VCL_TMP_Storage__.Color.Get();
	else if( Get_Own_Handle() != 0 )
		return Vcl.Native.Access.GetFromAlphaColorVCL((uint)(Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Color")));
	else
		return Color.FromArgb(0, 0, 0);
}
	set
{
	if( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) )
		__VCL_TMP_Storage__ = new LedState.__T_VCL_TMP_STORAGE__();
	if( __VCL_TMP_Storage__ != null )
		__VCL_TMP_Storage__.Color.Set(value);
	else
		Vcl.Native.Access.VCL_SetCardinalProperty(Get_VCL_Handle(), "Color", (uint)(((uint)(((int)(value.A)) << 24) + ((int)(value.R) << 16) + ((int)(value.G) << 8) + (int)(value.B))));
}
}

[ /* GUARD */ DefaultValue(false), 
 /* GUARD */ Description("Specifies the value of the state."), 
  /* GUARD */ Browsable(true), 
   /* GUARD */ Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor)), 
    /* GUARD */ DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
public bool Value
{
	get
{
	if( __VCL_TMP_Storage__ != null )
		return __VCL_TMP_Storage__.Value.Get();
	else if( Get_Own_Handle() != 0 )
		return Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Value") !=  0;
	else
		return false;
}
	set
{
	if( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) )
		__VCL_TMP_Storage__ = new LedState.__T_VCL_TMP_STORAGE__();
	if( __VCL_TMP_Storage__ != null )
		__VCL_TMP_Storage__.Value.Set(value);
	else
		Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Value", value ? 1 : 0);
}
}




public override Boolean Get_Has_Storage()
{
return __VCL_TMP_Storage__ != null ;
}

/// <summary>
/// New storage is filled from the native properties and only then assigned to the field; assigning
/// first would make those getters read the empty storage. Existing storage is left untouched.
/// </summary>
public override void VCL_PopulateStorage(Boolean InvalidateHandle)
{
if( __VCL_TMP_Storage__ == null )
    {
    LedState.__T_VCL_TMP_STORAGE__ ts = new LedState.__T_VCL_TMP_STORAGE__();
    if ( Get_Own_Handle() != 0 )
        {
        ts.Name.Set(this.Name);
        ts.Color.Set(this.Color);
        ts.Value.Set(this.Value);
        }
    __VCL_TMP_Storage__ = ts;
    }
	base.VCL_PopulateStorage(InvalidateHandle);
}

public override void VCL_PopulateFromStorage()
{
if ( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null)
{
	LedState.__T_VCL_TMP_STORAGE__ ts = __VCL_TMP_Storage__;
	// The field is cleared before the writes so that the setters below go to the native handle and
	// not back into storage; values never assigned are skipped and keep their current native
	// value.
	__VCL_TMP_Storage__ = null;
		if( ts.Name.IsAssigned() )
			Name = ts.Name.Get();
		if( ts.Color.IsAssigned() )
			Color = ts.Color.Get();
		if( ts.Value.IsAssigned() )
			Value = ts.Value.Get();
	 var ivalue = ts as System.IDisposable;
	 if( ivalue != null )
		ivalue.Dispose();
}
	base.VCL_PopulateFromStorage();
}

/// <summary>
/// Discards pending values without writing them anywhere.
/// </summary>
public override void VCL_DestroyIntStorge()
{
if ( __VCL_TMP_Storage__ != null )
{
	LedState.__T_VCL_TMP_STORAGE__ ts = __VCL_TMP_Storage__;
	 var ivalue = ts as System.IDisposable;
	 if( ivalue != null )
		ivalue.Dispose();
	__VCL_TMP_Storage__ = null;
}
	base.VCL_DestroyIntStorge();
}
 /// <summary>
 /// Starts without storage, so properties use the native side when Get_Own_Handle is non-zero and
 /// lazily created storage otherwise.
 /// </summary>
 public LedState(Int32 handle) : base(handle)
{
{
}
}
 /// <summary>
 /// Storage is created first when the container has it, so the copies below land there. From other,
 /// only assigned stored values are copied. If other keeps no storage, its live values are read
 /// through its properties when it has an own handle; otherwise nothing is copied.
 /// </summary>
 public LedState(IVclContainer container, int handle, LedState other) : base(container, handle, other)
{
// StorageReady is set on every normal exit; if anything throws first, the finally disposes the
// base part and the exception propagates.
Boolean StorageReady = false;
try
    {
    if ( container.Get_Has_Storage())
        __VCL_TMP_Storage__ = new LedState.__T_VCL_TMP_STORAGE__();
    if ( other == null )
        {
        StorageReady = true;
        } else
    if ( other.__VCL_TMP_Storage__ != null )
        {
		if( other.__VCL_TMP_Storage__.Name.IsAssigned() )
			Name = other.__VCL_TMP_Storage__.Name.Get();
		if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
			Color = other.__VCL_TMP_Storage__.Color.Get();
		if( other.__VCL_TMP_Storage__.Value.IsAssigned() )
			Value = other.__VCL_TMP_Storage__.Value.Get();
        StorageReady = true;
        } else
	if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ))
		{
		Name = other.Name;
		Color = other.Color;
		Value = other.Value;
        }
    StorageReady = true;
    }
finally
    {
    if ( ! StorageReady )
        base.Dispose(true);
    }
}
 /// <summary>
 /// There is no copy source here; storage exists only if the container reports storage.
 /// </summary>
 public LedState(IVclContainer container, int handle) : base(container, handle)
{
Boolean StorageReady = false;
try
    {
	if( container.Get_Has_Storage() )
		{
		__VCL_TMP_Storage__ = new LedState.__T_VCL_TMP_STORAGE__();
		StorageReady = true;
		}
	else
        StorageReady = true;
    }
finally
    {
    if ( ! StorageReady )
        base.Dispose(true);
    }
}
 /// <summary>
 /// Same copying rules as the handle-based copy constructor, keyed by property name instead.
 /// </summary>
 public LedState(IVclContainer container, string property_name, LedState other) : base(container, property_name, other)
{
Boolean StorageReady = false;
try
    {
    if ( container.Get_Has_Storage())
        __VCL_TMP_Storage__ = new LedState.__T_VCL_TMP_STORAGE__();
    if ( other == null )
        {
        StorageReady = true;
        } else
    if ( other.__VCL_TMP_Storage__ != null )
        {
		if( other.__VCL_TMP_Storage__.Name.IsAssigned() )
			Name = other.__VCL_TMP_Storage__.Name.Get();
		if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
			Color = other.__VCL_TMP_Storage__.Color.Get();
		if( other.__VCL_TMP_Storage__.Value.IsAssigned() )
			Value = other.__VCL_TMP_Storage__.Value.Get();
        StorageReady = true;
        } else
	if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ))
		{
		Name = other.Name;
		Color = other.Color;
		Value = other.Value;
        }
    StorageReady = true;
    }
finally
    {
    if ( ! StorageReady )
        base.Dispose(true);
    }
}
 public LedState(IVclContainer container, string property_name) : base(container, property_name)
{
Boolean StorageReady = false;
try
    {
	if( container.Get_Has_Storage() )
		{
		__VCL_TMP_Storage__ = new LedState.__T_VCL_TMP_STORAGE__();
		StorageReady = true;
		}
	else
        StorageReady = true;
    }
finally
    {
    if ( ! StorageReady )
        base.Dispose(true);
    }
}
 public LedState(IVclContainer container) : base(container)
{
Boolean StorageReady = false;
try
    {
	if( container.Get_Has_Storage() )
		{
		__VCL_TMP_Storage__ = new LedState.__T_VCL_TMP_STORAGE__();
		StorageReady = true;
		}
	else
        StorageReady = true;
    }
finally
    {
    if ( ! StorageReady )
        base.Dispose(true);
    }
}
 /// <summary>
 /// With no container to ask, storage is always created, so values set now are held until
 /// VCL_PopulateFromStorage writes them.
 /// </summary>
 public LedState() : base()
{
Boolean StorageReady = false;
try
    {
	 __VCL_TMP_Storage__ = new LedState.__T_VCL_TMP_STORAGE__();
	StorageReady = true;
    }
finally
    {
    if ( ! StorageReady )
        base.Dispose(true);
    }
}



 /// <summary>
 /// Disposes the storage object if it implements IDisposable, leaving the field set; returns at
 /// once when m_IsDisposed is set.
 /// </summary>
 void Clear()
 {
    if ( m_IsDisposed) return ;
   if( __VCL_TMP_Storage__ != null )
   {
	LedState.__T_VCL_TMP_STORAGE__ ts = __VCL_TMP_Storage__;
	 var ivalue = ts as System.IDisposable;
	 if( ivalue != null )
		ivalue.Dispose();
   }
 }


 /// <summary>
 /// Base disposal runs in a finally so it happens even if Clear throws.
 /// </summary>
 protected override void Dispose(Boolean Disposing)
 {
    if( Disposing) {
		try
				{
                    Clear();
				}
		finally
			{
	   		base.Dispose (true);
    		}
	}
    else
        base.Dispose (false);
}

}}
