/*
 * Wraps a native angular gauge hand and exposes its three hover and selection colors and its
 * selected flag as designer properties. Each property reads and writes a private temporary storage
 * object when one exists, and otherwise the native object through its handle. Storage is created
 * whenever a property is set without a handle, or when the owning container has storage.
 * VCL_PopulateFromStorage later pushes the assigned color values to the native object and drops
 * the storage, so colors set before a handle exists are kept. The copy constructors clone values
 * from another hand through whichever of the two paths that hand uses.
 */
using System;
using Ixvotix.InstrumentLab.Native;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using Vcl;
using Vcl.Native;
namespace Ixvotix.InstrumentLab
{
[Description(@"Angular gauge hand properties class.")]
[ToolboxItem(false)]
public class ControlAngularGaugeHand : AngularGaugeHand
{
  /// <summary>
  /// Holds values while properties are routed away from the native object; each slot can report
  /// whether it was assigned, and only assigned slots are copied onward.
  /// </summary>
  private class __T_VCL_TMP_STORAGE__
  {
	public VclTmpStorage<Color> SelectedColor = new VclTmpStorage<Color>();
	public VclTmpStorage<Color> MouseOverColor = new VclTmpStorage<Color>();
	public VclTmpStorage<Color> SelectedMouseOverColor = new VclTmpStorage<Color>();
	public VclTmpStorage<bool> Selected = new VclTmpStorage<bool>();
  }
  /// <summary>
  /// While this is null, properties go straight to the native object; while it is non-null, every
  /// getter and setter uses it instead, even if a handle exists.
  /// </summary>
  private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
  [return: MarshalAs(UnmanagedType.U1)]
  public override bool Get_Has_Storage()
  {
	bool result = (__VCL_TMP_Storage__ != null);
	return result;
  }
  /// <summary>
  /// Existing storage is left unchanged; new storage is seeded from the native colors when a handle
  /// is present, so reads return the same values after the switch to storage as before it.
  /// </summary>
  public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)]  bool InvalidateHandle)
  {
	if(__VCL_TMP_Storage__ == null)
	{
	  __T_VCL_TMP_STORAGE__ NewStorage = new __T_VCL_TMP_STORAGE__();
	  if(Get_Own_Handle() != 0)
	  {
		NewStorage.SelectedColor.Set(SelectedColor);
		NewStorage.MouseOverColor.Set(MouseOverColor);
		NewStorage.SelectedMouseOverColor.Set(SelectedMouseOverColor);
	  }
	  __VCL_TMP_Storage__ = NewStorage;
	}
	base.VCL_PopulateStorage(InvalidateHandle);
  }
  public override void VCL_PopulateFromStorage()
  {
	// Runs only when both a handle and storage exist; otherwise only the base step runs.
	if((Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null))
	{
	  __T_VCL_TMP_STORAGE__ TempStorage = __VCL_TMP_Storage__;
	  // Storage is cleared before the assignments below so that the property setters write to the
	  // native object rather than back into the storage being drained.
	  __VCL_TMP_Storage__ = null;
	  // Unassigned slots are skipped, so the native value for that color stays as it was.
	  if(TempStorage.SelectedColor.IsAssigned())
	  {
		Color Temp_SelectedColor = TempStorage.SelectedColor.Get();
		SelectedColor = Temp_SelectedColor;
	  }
	  if(TempStorage.MouseOverColor.IsAssigned())
	  {
		Color Temp_MouseOverColor = TempStorage.MouseOverColor.Get();
		MouseOverColor = Temp_MouseOverColor;
	  }
	  if(TempStorage.SelectedMouseOverColor.IsAssigned())
	  {
		Color Temp_SelectedMouseOverColor = TempStorage.SelectedMouseOverColor.Get();
		SelectedMouseOverColor = Temp_SelectedMouseOverColor;
	  }
	  if(TempStorage is IDisposable) ((IDisposable) TempStorage).Dispose();
	}
	base.VCL_PopulateFromStorage();
  }
  [Editor(typeof (VclAlphaColorEditor), typeof (UITypeEditor))]
  [Browsable(true)]
  [DefaultValue(KnownColor.Blue)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  [Description(@"Specifies the color of the hand when it is selected and the mouse is not over it.")]
  public Color SelectedColor
  {
		get
		{
			// Read order is storage first, then the native property, then Blue, which matches the
			// DefaultValue attribute.
			if(__VCL_TMP_Storage__ != null)
			{
			  return __VCL_TMP_Storage__.SelectedColor.Get();
			}
		
			if(Get_Own_Handle() != 0)
			{
			  uint TempLocalValue = Access.VCL_GetCardinalProperty(Get_VCL_Handle(), @"SelectedColor");
			  Color Result = Access.GetFromAlphaColorVCL(TempLocalValue);
			  return Result;
			}
		
			return Color.Blue;
		}
		set
		{
			// Without a handle, storage is created on demand so the value is held until
			// VCL_PopulateFromStorage applies it.
			if(Get_Own_Handle() == 0)
			{
			  if(__VCL_TMP_Storage__ == null)
			  {
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			  }
			}
			if(__VCL_TMP_Storage__ != null)
			{
			  __VCL_TMP_Storage__.SelectedColor.Set(value);
			}
			else
			{
			  // Packs the color as ARGB in one 32-bit value, with blue in the low byte and alpha
			  // in the high byte. For opaque blue (A=255, R=0, G=0, B=255) this gives 0xFF0000FF.
			  // Each component fills only its own byte, so the cast to uint loses nothing.
			  ulong StorageValue = value.B + ((((uint) value.G) << 8)) + ((((uint) value.R) << 16)) + ((((uint) value.A) << 24));
			  Access.VCL_SetCardinalProperty(Get_VCL_Handle(), @"SelectedColor", unchecked((uint) StorageValue));
			}
		}
  }
  [Editor(typeof (VclAlphaColorEditor), typeof (UITypeEditor))]
  [Browsable(true)]
  [DefaultValue(KnownColor.Orange)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  [Description(@"Specifies the color of the hand when it is not selected and the mouse is over it.")]
  public Color MouseOverColor
  {
		get
		{
			// Same read order as SelectedColor, falling back to Orange.
			if(__VCL_TMP_Storage__ != null)
			{
			  return __VCL_TMP_Storage__.MouseOverColor.Get();
			}
		
			if(Get_Own_Handle() != 0)
			{
			  uint TempLocalValue = Access.VCL_GetCardinalProperty(Get_VCL_Handle(), @"MouseOverColor");
			  Color Result = Access.GetFromAlphaColorVCL(TempLocalValue);
			  return Result;
			}
		
			return Color.Orange;
		}
		set
		{
			// Same routing as the SelectedColor setter: storage if present or created here, the
			// native property otherwise.
			if(Get_Own_Handle() == 0)
			{
			  if(__VCL_TMP_Storage__ == null)
			  {
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			  }
			}
			if(__VCL_TMP_Storage__ != null)
			{
			  __VCL_TMP_Storage__.MouseOverColor.Set(value);
			}
			else
			{
			  ulong StorageValue = value.B + ((((uint) value.G) << 8)) + ((((uint) value.R) << 16)) + ((((uint) value.A) << 24));
			  Access.VCL_SetCardinalProperty(Get_VCL_Handle(), @"MouseOverColor", unchecked((uint) StorageValue));
			}
		}
  }
  [Editor(typeof (VclAlphaColorEditor), typeof (UITypeEditor))]
  [Browsable(true)]
  [DefaultValue(KnownColor.CornflowerBlue)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  [Description(@"Specifies the color of the hand when it is selected and the mouse is over it.")]
  public Color SelectedMouseOverColor
  {
		get
		{
			// Same read order as SelectedColor, falling back to CornflowerBlue.
			if(__VCL_TMP_Storage__ != null)
			{
			  return __VCL_TMP_Storage__.SelectedMouseOverColor.Get();
			}
		
			if(Get_Own_Handle() != 0)
			{
			  uint TempLocalValue = Access.VCL_GetCardinalProperty(Get_VCL_Handle(), @"SelectedMouseOverColor");
			  Color Result = Access.GetFromAlphaColorVCL(TempLocalValue);
			  return Result;
			}
		
			return Color.CornflowerBlue;
		}
		set
		{
			if(Get_Own_Handle() == 0)
			{
			  if(__VCL_TMP_Storage__ == null)
			  {
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			  }
			}
			if(__VCL_TMP_Storage__ != null)
			{
			  __VCL_TMP_Storage__.SelectedMouseOverColor.Set(value);
			}
			else
			{
			  ulong StorageValue = value.B + ((((uint) value.G) << 8)) + ((((uint) value.R) << 16)) + ((((uint) value.A) << 24));
			  Access.VCL_SetCardinalProperty(Get_VCL_Handle(), @"SelectedMouseOverColor", unchecked((uint) StorageValue));
			}
		}
  }
  [Description(@"Indicates that the hand is currently selected and can be controlled by keys or the mouse wheel.")]
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public bool Selected
  {
	[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			// Reads the flag through a dedicated native call instead of a named property, and
			// falls back to false.
			if(__VCL_TMP_Storage__ != null)
			{
			  return __VCL_TMP_Storage__.Selected.Get();
			}
		
			if(Get_Own_Handle() != 0)
			{
			  return TILControlAngularGaugeHand.GetVC_Selected(Get_Own_Handle());
			}
		
			return false;
		}
	[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			// Routed like the color setters, but a handle-bound write uses a dedicated native
			// setter.
			if(Get_Own_Handle() == 0)
			{
			  if(__VCL_TMP_Storage__ == null)
			  {
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			  }
			}
			if(__VCL_TMP_Storage__ != null)
			{
			  __VCL_TMP_Storage__.Selected.Set(value);
			}
			else
			{
			  TILControlAngularGaugeHand.SetSelected(Get_Own_Handle(), value);
			}
		}
  }
  /// <summary>
  /// Discards any held values without applying them to the native object, then lets the base class
  /// discard its own.
  /// </summary>
  public override void VCL_DestroyIntStorge()
  {
	if(__VCL_TMP_Storage__ != null)
	{
	  if(__VCL_TMP_Storage__ is IDisposable) ((IDisposable) __VCL_TMP_Storage__).Dispose();
	  __VCL_TMP_Storage__ = null;
	}
	base.VCL_DestroyIntStorge();
  }
  public ControlAngularGaugeHand(int handle) : base(handle)
  {
  }
  /// <summary>
  /// Starts with storage when the container has it, then clones from other. If other has storage,
  /// only its assigned slots are copied. If other has neither storage nor a handle, nothing is
  /// copied. Otherwise the values are read through its getters. Each assignment goes through this
  /// hand's setters, so it lands in storage or in the native object by the usual rules.
  /// </summary>
  public ControlAngularGaugeHand(IVclContainer container, int handle, ControlAngularGaugeHand other) : base(container, handle, other)
  {
	bool DoneConstructor = false;
	try
	{
	  if(container.Get_Has_Storage())
	  {
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	  }
	  if(other == null)
	  {
		DoneConstructor = true;
		return;
	  }
	  if(other.__VCL_TMP_Storage__ != null)
	  {
		if(other.__VCL_TMP_Storage__.SelectedColor.IsAssigned())
		{
		  Color Temp_SelectedColor = other.__VCL_TMP_Storage__.SelectedColor.Get();
		  SelectedColor = Temp_SelectedColor;
		}
		if(other.__VCL_TMP_Storage__.MouseOverColor.IsAssigned())
		{
		  Color Temp_MouseOverColor = other.__VCL_TMP_Storage__.MouseOverColor.Get();
		  MouseOverColor = Temp_MouseOverColor;
		}
		if(other.__VCL_TMP_Storage__.SelectedMouseOverColor.IsAssigned())
		{
		  Color Temp_SelectedMouseOverColor = other.__VCL_TMP_Storage__.SelectedMouseOverColor.Get();
		  SelectedMouseOverColor = Temp_SelectedMouseOverColor;
		}
		if(other.__VCL_TMP_Storage__.Selected.IsAssigned())
		{
		  Selected = other.__VCL_TMP_Storage__.Selected.Get();
		}
		DoneConstructor = true;
		return;
	  }
	  // Stops when other has neither storage nor a handle, since its getters would only yield the
	  // built-in defaults.
	  if(!(other.Get_Has_Storage()))
	  {
		if(other.Get_Own_Handle() == 0)
		{
		  DoneConstructor = true;
		  return;
		}
	  }
	  Color Temp_colSelectedColor = other.SelectedColor;
	  SelectedColor = Temp_colSelectedColor;
	  Color Temp_colMouseOverColor = other.MouseOverColor;
	  MouseOverColor = Temp_colMouseOverColor;
	  Color Temp_colSelectedMouseOverColor = other.SelectedMouseOverColor;
	  SelectedMouseOverColor = Temp_colSelectedMouseOverColor;
	  Selected = other.Selected;
	  DoneConstructor = true;
	}
	finally
	{
	  // If any step above threw, DoneConstructor is still false, and the partly built object is
	  // disposed through the base class as the exception propagates.
	  if(!(DoneConstructor))
	    base.Dispose(true);
	}
  }
  /// <summary>
  /// Starts with storage only when the container has it; otherwise properties go to the native
  /// object from the start.
  /// </summary>
  public ControlAngularGaugeHand(IVclContainer container, int handle) : base(container, handle)
  {
	bool DoneConstructor = false;
	try
	{
	  if(!(container.Get_Has_Storage()))
	  {
		DoneConstructor = true;
		return;
	  }
	  __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	  DoneConstructor = true;
	}
	finally
	{
	  if(!(DoneConstructor))
	    base.Dispose(true);
	}
  }
  /// <summary>
  /// Uses the same cloning rules as the handle-based copy constructor, for a hand bound by property
  /// name.
  /// </summary>
  public ControlAngularGaugeHand(IVclContainer container, string property_name, ControlAngularGaugeHand other) : base(container, property_name, other)
  {
	bool DoneConstructor = false;
	try
	{
	  if(container.Get_Has_Storage())
	  {
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	  }
	  if(other == null)
	  {
		DoneConstructor = true;
		return;
	  }
	  if(other.__VCL_TMP_Storage__ != null)
	  {
		if(other.__VCL_TMP_Storage__.SelectedColor.IsAssigned())
		{
		  Color Temp_SelectedColor = other.__VCL_TMP_Storage__.SelectedColor.Get();
		  SelectedColor = Temp_SelectedColor;
		}
		if(other.__VCL_TMP_Storage__.MouseOverColor.IsAssigned())
		{
		  Color Temp_MouseOverColor = other.__VCL_TMP_Storage__.MouseOverColor.Get();
		  MouseOverColor = Temp_MouseOverColor;
		}
		if(other.__VCL_TMP_Storage__.SelectedMouseOverColor.IsAssigned())
		{
		  Color Temp_SelectedMouseOverColor = other.__VCL_TMP_Storage__.SelectedMouseOverColor.Get();
		  SelectedMouseOverColor = Temp_SelectedMouseOverColor;
		}
		if(other.__VCL_TMP_Storage__.Selected.IsAssigned())
		{
		  Selected = other.__VCL_TMP_Storage__.Selected.Get();
		}
		DoneConstructor = true;
		return;
	  }
	  if(!(other.Get_Has_Storage()))
	  {
		if(other.Get_Own_Handle() == 0)
		{
		  DoneConstructor = true;
		  return;
		}
	  }
	  Color Temp_colSelectedColor = other.SelectedColor;
	  SelectedColor = Temp_colSelectedColor;
	  Color Temp_colMouseOverColor = other.MouseOverColor;
	  MouseOverColor = Temp_colMouseOverColor;
	  Color Temp_colSelectedMouseOverColor = other.SelectedMouseOverColor;
	  SelectedMouseOverColor = Temp_colSelectedMouseOverColor;
	  Selected = other.Selected;
	  DoneConstructor = true;
	}
	finally
	{
	  if(!(DoneConstructor))
	    base.Dispose(true);
	}
  }
  /// <summary>
  /// Storage follows the container, as in the handle-based constructor.
  /// </summary>
  public ControlAngularGaugeHand(IVclContainer container, string property_name) : base(container, property_name)
  {
	bool DoneConstructor = false;
	try
	{
	  if(!(container.Get_Has_Storage()))
	  {
		DoneConstructor = true;
		return;
	  }
	  __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	  DoneConstructor = true;
	}
	finally
	{
	  if(!(DoneConstructor))
	    base.Dispose(true);
	}
  }
  public ControlAngularGaugeHand(IVclContainer container) : base(container)
  {
	bool DoneConstructor = false;
	try
	{
	  if(!(container.Get_Has_Storage()))
	  {
		DoneConstructor = true;
		return;
	  }
	  __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	  DoneConstructor = true;
	}
	finally
	{
	  if(!(DoneConstructor))
	    base.Dispose(true);
	}
  }
  /// <summary>
  /// The parameterless form always starts with storage, so properties set right after construction
  /// are held there.
  /// </summary>
  public ControlAngularGaugeHand()
  {
	bool DoneConstructor = false;
	try
	{
	  __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	  DoneConstructor = true;
	}
	finally
	{
	  if(!(DoneConstructor))
	    base.Dispose(true);
	}
  }
  /// <summary>
  /// On explicit disposal this disposes the storage unless the object is already disposed.
  /// base.Dispose(true) sits in the finally block, so it runs even on the early return. A call with
  /// Disposing false goes straight to the base.
  /// </summary>
  protected override void Dispose([MarshalAs(UnmanagedType.U1)]  bool Disposing)
  {
	if(Disposing)
	{
	  try
	  {
		if(m_IsDisposed)
		{
		  return;
		}
		if(this.__VCL_TMP_Storage__ != null)
		{
		  if(this.__VCL_TMP_Storage__ is IDisposable) ((IDisposable) this.__VCL_TMP_Storage__).Dispose();
		}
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
