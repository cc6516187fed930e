/*
 * Wraps the properties of a linear gauge hand that live in a native control reached through an
 * integer handle. Each scalar property is kept in a private temporary storage object while the
 * instance has no handle of its own or is told to buffer, and is otherwise read and written
 * directly through Vcl.Native.Access. VCL_PopulateStorage copies live native values into a fresh
 * storage object, and VCL_PopulateFromStorage writes buffered values back once a handle exists and
 * then discards the buffer. Both calls chain to the base class, so each layer moves its own
 * values. The size properties are ElementSize children bound to this object by property name.
 * OptionalLinearGaugeHand adds a Visible flag with the same buffer-or-native pattern on top of the
 * inherited Color and sizes.
 */
namespace Ixvotix.InstrumentLab
{
/// <summary>
/// Adds a Color value and five named ElementSize children to the base property class, and takes
/// part in the base class's storage-population and destruction protocol.
/// </summary>
[System.ComponentModel.Description("Linear gauge hand properties class.")]
[System.ComponentModel.ToolboxItem(false)]
public class LinearGaugeHand : Ixvotix.SignalLab.BasicControlProperty
{
  /// <summary>
  /// Reports true only while this class's own buffer exists. Derived classes that override this
  /// method report their own buffer instead, and the copy constructors below call it through that
  /// override.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  public override bool Get_Has_Storage()
  {
  bool hasStorage;
  if (__VCL_TMP_Storage__ != null)
      hasStorage = true;
  else
      hasStorage = false;
  return hasStorage;
  }
  /// <summary>
  /// Switches this layer into buffered mode before the base class does the same. An existing buffer
  /// is left untouched, so values already buffered are not overwritten by a second call.
  /// </summary>
  public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool
                                          InvalidateHandle)
  {
    if (__VCL_TMP_Storage__ == null)
      {
        __T_VCL_TMP_STORAGE__ varTmpStorage = new
             __T_VCL_TMP_STORAGE__();
        // The current Color is captured only when a native handle exists to read it from. Without
        // one, the new buffer starts with Color unassigned, and the getter then returns whatever
        // the buffer yields.
        if (Get_Own_Handle() != 0)
            varTmpStorage.Color.Set(Color);
        __VCL_TMP_Storage__ = varTmpStorage;
      }
    // Runs after this layer's buffer is in place so the base class populates its own state with
    // this object already in buffered mode.
    base.VCL_PopulateStorage(InvalidateHandle);
  }
  /// <summary>
  /// The reverse of VCL_PopulateStorage: buffered values move to the native object, but only once
  /// this instance owns a handle. Without a handle the buffer is kept and nothing is written.
  /// </summary>
  public override void VCL_PopulateFromStorage()
  {
    if (Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null)
      {
        __T_VCL_TMP_STORAGE__ varTmpStorage = __VCL_TMP_Storage__;
        // The field is cleared before Color is assigned because the Color setter writes into the
        // buffer whenever the field is non-null. Without this step the value would be stored back
        // into the buffer being drained and would never reach the native object.
        __VCL_TMP_Storage__ = null;
        // Only values that were actually set are pushed. An unassigned slot leaves the native
        // Color as it is.
        if (varTmpStorage.Color.IsAssigned())
            Color = varTmpStorage.Color.Get();
        System.IDisposable disposableStorage = varTmpStorage as System.IDisposable;
        if (disposableStorage != null)
          {
            disposableStorage.Dispose();
          }
      }
    // The base class drains its own state after this layer, mirroring the order used in
    // VCL_PopulateStorage.
    base.VCL_PopulateFromStorage();
  }
  /// <summary>
  /// Backing child for Width. Every constructor assigns it unless the constructor throws, so the
  /// members below that dereference it can rely on a non-null value.
  /// </summary>
  private Ixvotix.SignalLab.ElementSize __m_VCL_Width;
                   [System.ComponentModel.Description("Specifies the body width of the hand.")]
                   [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
                   [System.ComponentModel.Browsable(true)]
                   [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
  public Ixvotix.SignalLab.ElementSize Width
  {
    set
      {
        // Setting a size does not change the existing child in place. The old child is detached
        // from this object first and a new ElementSize is built from the given value, so a
        // reference read from the getter before the set stops being the current child.
        Remove_VCL_Child(__m_VCL_Width);
        // The string is the property name the child is registered under on this object. It must
        // match the name used in the constructors so both paths address the same native property.
        __m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this,
                        "Width",
                        value);
      }
    get
      {
      Ixvotix.SignalLab.ElementSize result;
      result = __m_VCL_Width;
      return result;
      }
  }
  /// <summary>
  /// Backing child for TipWidth, replaced in the same detach-then-rebuild way as Width.
  /// </summary>
  private Ixvotix.SignalLab.ElementSize __m_VCL_TipWidth;
                   [System.ComponentModel.Description("Specifies the tip width of the hand.")]
                   [System.ComponentModel.Browsable(true)]
                   [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
                   [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  public Ixvotix.SignalLab.ElementSize TipWidth
  {
    set
      {
        Remove_VCL_Child(__m_VCL_TipWidth);
        __m_VCL_TipWidth = new
            Ixvotix.SignalLab.ElementSize(this,
                                        "TipWidth",
                                        value);
      }
    get
      {
      Ixvotix.SignalLab.ElementSize result;
      result = __m_VCL_TipWidth;
      return result;
      }
  }
  /// <summary>
  /// Backing child for TipLength, replaced in the same detach-then-rebuild way as Width.
  /// </summary>
  private Ixvotix.SignalLab.ElementSize __m_VCL_TipLength;
                   [System.ComponentModel.Description("Specifies the tip length of the hand.")]
                   [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
                   [System.ComponentModel.Browsable(true)]
                   [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
  public Ixvotix.SignalLab.ElementSize TipLength
  {
    set
      {
        Remove_VCL_Child(__m_VCL_TipLength);
        __m_VCL_TipLength = new
            Ixvotix.SignalLab.ElementSize(this,
                                        "TipLength",
                                        value);
      }
    get
      {
      Ixvotix.SignalLab.ElementSize result;
      result = __m_VCL_TipLength;
      return result;
      }
  }
  /// <summary>
  /// Backing child for TailIndentSize, replaced in the same detach-then-rebuild way as Width.
  /// </summary>
  private Ixvotix.SignalLab.ElementSize __m_VCL_TailIndentSize;
                   [System.ComponentModel.Description("Specifies the size of the tail indent of the hand.")]
                   [System.ComponentModel.Browsable(true)]
                   [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
                   [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  public Ixvotix.SignalLab.ElementSize TailIndentSize
  {
    set
      {
        Remove_VCL_Child(__m_VCL_TailIndentSize);
        __m_VCL_TailIndentSize = new
            Ixvotix.SignalLab.ElementSize(this,
                                        "TailIndentSize",
                                        value);
      }
    get
      {
      Ixvotix.SignalLab.ElementSize result;
      result = __m_VCL_TailIndentSize;
      return result;
      }
  }
  /// <summary>
  /// Backing child for Length, replaced in the same detach-then-rebuild way as Width.
  /// </summary>
  private Ixvotix.SignalLab.ElementSize __m_VCL_Length;
                   [System.ComponentModel.Description("Specifies the length of the hand.")]
                   [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
                   [System.ComponentModel.Browsable(true)]
                   [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
  public Ixvotix.SignalLab.ElementSize Length
  {
    set
      {
        Remove_VCL_Child(__m_VCL_Length);
        __m_VCL_Length = new
            Ixvotix.SignalLab.ElementSize(this,
                                        "Length",
                                        value);
      }
    get
      {
      Ixvotix.SignalLab.ElementSize result;
      result = __m_VCL_Length;
      return result;
      }
  }
  /// <summary>
  /// Buffer for Color. When non-null, the Color getter and setter use it instead of the native
  /// object. It is private to this class, so OptionalLinearGaugeHand keeps a separate field of its
  /// own.
  /// </summary>
  private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
                   /// <summary>
                   /// Color's default of red appears both in the DefaultValue attribute and in the
                   /// getter's fallback for an instance that has neither a buffer nor a handle.
                   /// </summary>
                   [System.ComponentModel.Browsable(true)]
                   [System.ComponentModel.DefaultValue((object)System.Drawing.KnownColor.Red)]
                   [System.ComponentModel.Editor(typeof(Vcl.VclAlphaColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
                   [System.ComponentModel.Description("Specifies the color of the hand.")]
                   [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  public System.Drawing.Color Color
  {
    set
      {
        // An instance that has no handle starts buffering on its first Color assignment instead of
        // calling native code with a zero handle.
        if ((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        if (__VCL_TMP_Storage__ != null)
            __VCL_TMP_Storage__.Color.Set(value);
        else
          {
            // Packs the color into one 32-bit value with alpha in the top byte, then red, green
            // and blue. For opaque red (A=255, R=255, G=0, B=0) this gives 0 + 0 + 0x00FF0000 +
            // 0xFF000000 = 0xFFFF0000.
            uint alphaColor = value.B + ((uint)(value.G) << 8) + ((uint)value.R << 16) + ((uint)value.A << 24);
            Vcl.Native.Access.VCL_SetCardinalProperty(Get_VCL_Handle(),
                           "Color",
                           alphaColor);
          }
      }
    get
      {
      System.Drawing.Color result;
      // The buffer takes priority over the handle, so while buffering, reads return the buffered
      // value even if a handle exists. The native value is unpacked by GetFromAlphaColorVCL, which
      // is the read counterpart of the packing in the setter.
      if (__VCL_TMP_Storage__ != null)
          result = __VCL_TMP_Storage__.Color.Get();
      else
        if (Get_Own_Handle() != 0)
        {
          uint alphaColor = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(),
                    "Color");
          System.Drawing.Color color;
          color = Vcl.Native.Access.GetFromAlphaColorVCL(alphaColor);
          result = color;
        }
      else
          result = System.Drawing.Color.Red;
      return result;
      }
  }
  /// <summary>
  /// Drops the Color buffer without writing it back, unlike VCL_PopulateFromStorage. The five size
  /// children and then the base class discard their own buffers afterwards.
  /// </summary>
  public override void VCL_DestroyIntStorge()
  {
    if (__VCL_TMP_Storage__ != null)
      {
        System.IDisposable disposableStorage;
        disposableStorage = __VCL_TMP_Storage__ as System.IDisposable;
        if (disposableStorage != null)
          {
            disposableStorage.Dispose();
          }
        // Clearing the field returns Color to native mode, so reads and writes go through the
        // handle from this point on.
        __VCL_TMP_Storage__ = null;
      }
    // Each child is dereferenced without a null check. This relies on the constructors having
    // assigned all five children.
    __m_VCL_Width.VCL_DestroyIntStorge();
    __m_VCL_TipWidth.VCL_DestroyIntStorge();
    __m_VCL_TipLength.VCL_DestroyIntStorge();
    __m_VCL_TailIndentSize.VCL_DestroyIntStorge();
    __m_VCL_Length.VCL_DestroyIntStorge();
    base.VCL_DestroyIntStorge();
  }
  /// <summary>
  /// Wraps an existing handle and never creates a buffer, so Color goes straight to the native
  /// object from the start. The five children are created with default values.
  /// </summary>
  public LinearGaugeHand(int
                        handle) : base(handle)
  {
  {
  // The flag stays false if any child construction throws, and the finally block then releases
  // what the base constructor acquired before the exception leaves the constructor.
  bool succeeded = false;
  try
  {
    __m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this,
                    "Width");
    __m_VCL_TipWidth = new Ixvotix.SignalLab.ElementSize(this,
                       "TipWidth");
    __m_VCL_TipLength = new Ixvotix.SignalLab.ElementSize(this,
                        "TipLength");
    __m_VCL_TailIndentSize = new Ixvotix.SignalLab.ElementSize(this,
                             "TailIndentSize");
    __m_VCL_Length = new Ixvotix.SignalLab.ElementSize(this,
                     "Length");
    succeeded = true;
  }
  finally
  {
    if (!succeeded)
      {
        // Runs only on the failure path. A successfully built object is left for its owner to
        // dispose.
        base.Dispose(true);
      }
  }
  }
  }
  /// <summary>
  /// Copy constructor over an existing handle. The buffer is created only when the container
  /// reports buffering, so that this copy's Color writes follow the container's mode.
  /// </summary>
  public LinearGaugeHand(Vcl.IVclContainer
                        container,
                        int handle,
                        LinearGaugeHand other) : base(container,
                                handle,other)
  {
  {
    bool succeeded = false;
    try
    {
    // The buffer must exist before Color is copied below. Otherwise the Color setter would either
    // create a buffer (no own handle) or write to the native object.
    if (container.Get_Has_Storage())
      {
        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      }
    // A null other gets all five element sizes created with their defaults.
    if (other != null)
    {
    __m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this,
                "Width",
                other.
                Width);
    __m_VCL_TipWidth = new Ixvotix.SignalLab.ElementSize(this,
                   "TipWidth",
                   other.
                   TipWidth);
    __m_VCL_TipLength = new Ixvotix.SignalLab.ElementSize(this,
                    "TipLength",
                    other.
                    TipLength);
    __m_VCL_TailIndentSize = new Ixvotix.SignalLab.ElementSize(this,
                         "TailIndentSize",
                         other.
                         TailIndentSize);
    __m_VCL_Length = new Ixvotix.SignalLab.ElementSize(this,
                 "Length",
                 other.
                 Length);
    // When the source is buffering, only a Color it was explicitly given is copied, which leaves
    // this copy's own default in place. Otherwise Color is read through the source's getter, and
    // only when the source reports a buffer through Get_Has_Storage (which a derived source
    // overrides) or owns a handle.
    if (other.__VCL_TMP_Storage__ != null)
      {
        if (other.__VCL_TMP_Storage__.Color.IsAssigned())
            Color = other.__VCL_TMP_Storage__.Color.Get();
      }
    else if (other.Get_Has_Storage() || (other.Get_Own_Handle() != 0))
      {
        // This assignment runs through this object's setter, so it lands in this copy's buffer or
        // native object according to the mode chosen above.
        Color = other.Color;
      }
    }
    else
    {
    __m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this,
                    "Width");
    __m_VCL_TipWidth = new Ixvotix.SignalLab.ElementSize(this,
                       "TipWidth");
    __m_VCL_TipLength = new Ixvotix.SignalLab.ElementSize(this,
                        "TipLength");
    __m_VCL_TailIndentSize = new Ixvotix.SignalLab.ElementSize(this,
                             "TailIndentSize");
    __m_VCL_Length = new Ixvotix.SignalLab.ElementSize(this,
                     "Length");
    }
    succeeded = true;
    }
    finally
    {
      if (!succeeded)
        {
          base.Dispose(true);
        }
    }
  }
  }
  /// <summary>
  /// Creates a hand over an existing handle within a container, with default sizes. It buffers
  /// Color only when the container does.
  /// </summary>
  public LinearGaugeHand(Vcl.IVclContainer
                        container,
                        int handle) : base(container,
                                         handle)
  {
  {
  bool succeeded = false;
  try
  {
    if (container.Get_Has_Storage())
    {
      __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    }
    __m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this,
                    "Width");
    __m_VCL_TipWidth = new Ixvotix.SignalLab.ElementSize(this,
                       "TipWidth");
    __m_VCL_TipLength = new Ixvotix.SignalLab.ElementSize(this,
                        "TipLength");
    __m_VCL_TailIndentSize = new Ixvotix.SignalLab.ElementSize(this,
                             "TailIndentSize");
    __m_VCL_Length = new Ixvotix.SignalLab.ElementSize(this,
                     "Length");
    succeeded = true;
  }
  finally
  {
    if (!succeeded)
      {
        base.Dispose(true);
      }
  }
  }
  }
  /// <summary>
  /// Same copying rules as the handle-based copy constructor, but the base object is identified by
  /// a property name on the container instead of a handle.
  /// </summary>
  public LinearGaugeHand(Vcl.IVclContainer
                        container,
                        string property_name,
                        LinearGaugeHand other) : base(container,
                                property_name
                                                     , other)
  {
  {
    bool succeeded = false;
    try
    {
    if (container.Get_Has_Storage())
      {
        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      }
    if (other != null)
    {
    __m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this,
                "Width",
                other.
                Width);
    __m_VCL_TipWidth = new Ixvotix.SignalLab.ElementSize(this,
                   "TipWidth",
                   other.
                   TipWidth);
    __m_VCL_TipLength = new Ixvotix.SignalLab.ElementSize(this,
                    "TipLength",
                    other.
                    TipLength);
    __m_VCL_TailIndentSize = new Ixvotix.SignalLab.ElementSize(this,
                         "TailIndentSize",
                         other.
                         TailIndentSize);
    __m_VCL_Length = new Ixvotix.SignalLab.ElementSize(this,
                 "Length",
                 other.
                 Length);
    if (other.__VCL_TMP_Storage__ != null)
      {
        if (other.__VCL_TMP_Storage__.Color.IsAssigned())
            Color = other.__VCL_TMP_Storage__.Color.Get();
      }
    else if (other.Get_Has_Storage() || (other.Get_Own_Handle() != 0))
      {
        Color = other.Color;
      }
    }
    else
    {
    __m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this,
                    "Width");
    __m_VCL_TipWidth = new Ixvotix.SignalLab.ElementSize(this,
                       "TipWidth");
    __m_VCL_TipLength = new Ixvotix.SignalLab.ElementSize(this,
                        "TipLength");
    __m_VCL_TailIndentSize = new Ixvotix.SignalLab.ElementSize(this,
                             "TailIndentSize");
    __m_VCL_Length = new Ixvotix.SignalLab.ElementSize(this,
                     "Length");
    }
    succeeded = true;
    }
    finally
    {
      if (!succeeded)
        {
          base.Dispose(true);
        }
    }
  }
  }
  /// <summary>
  /// Creates a hand addressed by a property name on the container, with default sizes. It buffers
  /// Color only when the container is buffering.
  /// </summary>
  public LinearGaugeHand(Vcl.IVclContainer container, string
                        property_name) : base(container,
                                        property_name)
  {
  {
  bool succeeded = false;
  try
  {
    if (container.Get_Has_Storage())
    {
      __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    }
    __m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this,
                    "Width");
    __m_VCL_TipWidth = new Ixvotix.SignalLab.ElementSize(this,
                       "TipWidth");
    __m_VCL_TipLength = new Ixvotix.SignalLab.ElementSize(this,
                        "TipLength");
    __m_VCL_TailIndentSize = new Ixvotix.SignalLab.ElementSize(this,
                             "TailIndentSize");
    __m_VCL_Length = new Ixvotix.SignalLab.ElementSize(this,
                     "Length");
    succeeded = true;
  }
  finally
  {
    if (!succeeded)
      {
        base.Dispose(true);
      }
  }
  }
  }
  /// <summary>
  /// Creates a hand from a container alone, following the container's buffering mode.
  /// </summary>
  public LinearGaugeHand(Vcl.IVclContainer container) : base(container)
  {
  {
  bool succeeded = false;
  try
  {
    if (container.Get_Has_Storage())
    {
      __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    }
    __m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this,
                    "Width");
    __m_VCL_TipWidth = new Ixvotix.SignalLab.ElementSize(this,
                       "TipWidth");
    __m_VCL_TipLength = new Ixvotix.SignalLab.ElementSize(this,
                        "TipLength");
    __m_VCL_TailIndentSize = new Ixvotix.SignalLab.ElementSize(this,
                             "TailIndentSize");
    __m_VCL_Length = new Ixvotix.SignalLab.ElementSize(this,
                     "Length");
    succeeded = true;
  }
  finally
  {
    if (!succeeded)
      {
        base.Dispose(true);
      }
  }
  }
  }
  /// <summary>
  /// Starts with no container or handle, so Color is always buffered until VCL_PopulateFromStorage
  /// runs with a handle.
  /// </summary>
  public LinearGaugeHand() : base()
  {
  {
  bool succeeded = false;
  try
  {
    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    __m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this,
                    "Width");
    __m_VCL_TipWidth = new Ixvotix.SignalLab.ElementSize(this,
                       "TipWidth");
    __m_VCL_TipLength = new Ixvotix.SignalLab.ElementSize(this,
                        "TipLength");
    __m_VCL_TailIndentSize = new Ixvotix.SignalLab.ElementSize(this,
                             "TailIndentSize");
    __m_VCL_Length = new Ixvotix.SignalLab.ElementSize(this,
                     "Length");
    succeeded = true;
  }
  finally
  {
    if (!succeeded)
      {
        base.Dispose(true);
      }
  }
  }
  }
  /// <summary>
  /// Releases this layer's buffer and the five children. It does nothing once the base class has
  /// marked the object disposed, so a second Dispose does not touch the children again.
  /// </summary>
  private void DisposeMembers()
  {
  if (m_IsDisposed)
    {
        return;
    }
  // The buffer is released but the field is not cleared, so this method must not be followed by
  // buffered reads.
  if (__VCL_TMP_Storage__ != null)
    {
      System.IDisposable disposableStorage;
      disposableStorage = __VCL_TMP_Storage__ as System.IDisposable;
      if (disposableStorage != null)
        {
          disposableStorage.Dispose();
        }
    }
  // Each child is null-checked here, unlike in VCL_DestroyIntStorge, because this can run from a
  // constructor's failure path before all children exist.
  System.IDisposable width;
  width = __m_VCL_Width;
  if (width != null)
    {
      width.Dispose();
    }
  System.IDisposable tipWidth;
  tipWidth = __m_VCL_TipWidth;
  if (tipWidth != null)
    {
      tipWidth.Dispose();
    }
  System.IDisposable tipLength;
  tipLength = __m_VCL_TipLength;
  if (tipLength != null)
    {
      tipLength.Dispose();
    }
  System.IDisposable tailIndentSize;
  tailIndentSize = __m_VCL_TailIndentSize;
  if (tailIndentSize != null)
    {
      tailIndentSize.Dispose();
    }
  System.IDisposable length;
  length = __m_VCL_Length;
  if (length != null)
    {
      length.Dispose();
    }
  }
  /// <summary>
  /// The finalizer path (Disposing false) skips the managed children and goes straight to the base
  /// class.
  /// </summary>
  protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool
                                  Disposing)
  {
  if (Disposing)
    {
      try
      {
        DisposeMembers();
      }
      finally
      {
        // Placed in a finally block so the base class is disposed even if releasing a child
        // throws.
        base.Dispose(true);
      }
    }
  else
      base.Dispose(false);
  }
    /// <summary>
    /// One slot per buffered property. VclTmpStorage distinguishes an assigned value from an unset
    /// one through IsAssigned.
    /// </summary>
    private class __T_VCL_TMP_STORAGE__
    {
      public Vcl.VclTmpStorage<System.Drawing.Color> Color;
    }
}
/// <summary>
/// Adds a Visible flag, buffered separately from the inherited Color through its own private
/// storage field. Every override chains to LinearGaugeHand so both layers act together.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Abstract base class for optional linear gauge hands.")]
public class OptionalLinearGaugeHand : LinearGaugeHand
{
  /// <summary>
  /// Reports only the Visible buffer of this class. The inherited Color buffer is not consulted
  /// here, and base constructors calling Get_Has_Storage on an instance of this type see this
  /// result.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  public override bool Get_Has_Storage()
  {
  bool hasStorage;
  if (__VCL_TMP_Storage__ != null)
      hasStorage = true;
  else
      hasStorage = false;
  return hasStorage;
  }
  /// <summary>
  /// Captures Visible into a new buffer when a handle exists, then lets LinearGaugeHand do the same
  /// for Color.
  /// </summary>
  public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool
                                          InvalidateHandle)
  {
    if (__VCL_TMP_Storage__ == null)
      {
        __T_VCL_TMP_STORAGE__ varTmpStorage = new
             __T_VCL_TMP_STORAGE__();
        if (Get_Own_Handle() != 0)
            varTmpStorage.Visible.Set(Visible);
        __VCL_TMP_Storage__ = varTmpStorage;
      }
    base.VCL_PopulateStorage(InvalidateHandle);
  }
  /// <summary>
  /// Writes a buffered Visible back to the native object once a handle exists, then lets
  /// LinearGaugeHand drain Color.
  /// </summary>
  public override void VCL_PopulateFromStorage()
  {
    if (Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null)
      {
        __T_VCL_TMP_STORAGE__ varTmpStorage = __VCL_TMP_Storage__;
        // Cleared before assigning for the same reason as in the base class: the Visible setter
        // would otherwise write back into the buffer being drained.
        __VCL_TMP_Storage__ = null;
        if (varTmpStorage.Visible.IsAssigned())
            Visible = varTmpStorage.Visible.Get();
        System.IDisposable disposableStorage = varTmpStorage as System.IDisposable;
        if (disposableStorage != null)
          {
            disposableStorage.Dispose();
          }
      }
    base.VCL_PopulateFromStorage();
  }
  /// <summary>
  /// Buffer for Visible. It is separate from the base class's Color buffer, so the two layers can
  /// be in different modes at once.
  /// </summary>
  private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
                   /// <summary>
                   /// Visible defaults to true, matching the getter's result when there is neither
                   /// a buffer nor a handle.
                   /// </summary>
                   [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
                   [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
                   [System.ComponentModel.DefaultValue(true)]
                   [System.ComponentModel.Browsable(true)]
                   [System.ComponentModel.Description("Specifies if the hand is visible.")]
  public bool Visible
  {
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    get
      {
      bool result;
      if (__VCL_TMP_Storage__ != null)
          result = __VCL_TMP_Storage__.Visible.Get();
      else
        if (Get_Own_Handle() != 0)
        {
          // The native flag is an integer. Any nonzero value reads as true, so 2 and 1 both give
          // true, and only 0 gives false.
          int nativeValue = Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(),
                    "Visible");
          int flag;
          if (nativeValue != 0)
              flag = 1;
          else
              flag = 0;
          bool visible = flag != 0;
          result = visible;
        }
      else
          result = true;
      return result;
      }
    [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    set
      {
        // As with Color, an instance with no handle starts buffering instead of calling native
        // code with a zero handle. Writes send exactly 1 or 0.
        if ((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        if (__VCL_TMP_Storage__ != null)
            __VCL_TMP_Storage__.Visible.Set(value);
        else
            Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(),
                           "Visible",
                           value ? 1 : 0);
      }
  }
  /// <summary>
  /// Discards the Visible buffer without writing it back, then lets LinearGaugeHand discard Color
  /// and the size buffers.
  /// </summary>
  public override void VCL_DestroyIntStorge()
  {
    if (__VCL_TMP_Storage__ != null)
      {
        System.IDisposable disposableStorage;
        disposableStorage = __VCL_TMP_Storage__ as System.IDisposable;
        if (disposableStorage != null)
          {
            disposableStorage.Dispose();
          }
        __VCL_TMP_Storage__ = null;
      }
    base.VCL_DestroyIntStorge();
  }
  /// <summary>
  /// Adds nothing to the base handle constructor, so Visible starts in native mode along with
  /// Color.
  /// </summary>
  public OptionalLinearGaugeHand(int
                                handle) : base(handle)
  {
  }
  /// <summary>
  /// The base constructor has already copied the sizes and Color from other by the time this body
  /// runs. This layer then copies only Visible, using the same rule: an assigned buffered value, or
  /// the source's getter when it reports a buffer or owns a handle.
  /// </summary>
  public OptionalLinearGaugeHand(Vcl.IVclContainer
                                container,
                                int handle,
                                OptionalLinearGaugeHand other) : base(container,
                                        handle,other)
  {
  {
    bool succeeded = false;
    try
    {
    if (container.Get_Has_Storage())
      {
        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      }
    if (other != null)
    {
    // A null other leaves Visible at its default, just as the base leaves default sizes.
    if (other.__VCL_TMP_Storage__ != null)
      {
        if (other.__VCL_TMP_Storage__.Visible.IsAssigned())
            Visible = other.__VCL_TMP_Storage__.Visible.Get();
      }
    else if (other.Get_Has_Storage() || (other.Get_Own_Handle() != 0))
      {
        Visible = other.Visible;
      }
    }
    succeeded = true;
    }
    finally
    {
      if (!succeeded)
        {
          base.Dispose(true);
        }
    }
  }
  }
  /// <summary>
  /// Buffers Visible only when the container is buffering. The base constructor has already made
  /// the same choice for Color.
  /// </summary>
  public OptionalLinearGaugeHand(Vcl.IVclContainer
                                container,
                                int handle) : base(container,
                                                 handle)
  {
  {
    bool succeeded = false;
    try
    {
    if (container.Get_Has_Storage())
      {
        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      }
    succeeded = true;
    }
    finally
    {
      if (!succeeded)
        {
          base.Dispose(true);
        }
    }
  }
  }
  /// <summary>
  /// Name-addressed variant of the copy constructor, with identical rules for copying Visible.
  /// </summary>
  public OptionalLinearGaugeHand(Vcl.IVclContainer
                                container,
                                string property_name,
                                OptionalLinearGaugeHand other) : base(container,
                                        property_name
                                        ,other)
  {
  {
    bool succeeded = false;
    try
    {
    if (container.Get_Has_Storage())
      {
        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      }
    if (other != null)
    {
    if (other.__VCL_TMP_Storage__ != null)
      {
        if (other.__VCL_TMP_Storage__.Visible.IsAssigned())
            Visible = other.__VCL_TMP_Storage__.Visible.Get();
      }
    else if (other.Get_Has_Storage() || (other.Get_Own_Handle() != 0))
      {
        Visible = other.Visible;
      }
    }
    succeeded = true;
    }
    finally
    {
      if (!succeeded)
        {
          base.Dispose(true);
        }
    }
  }
  }
  /// <summary>
  /// Name-addressed constructor that follows the container's buffering mode for Visible.
  /// </summary>
  public OptionalLinearGaugeHand(Vcl.IVclContainer container, string
                                property_name) : base(container,
                                                property_name)
  {
  {
    bool succeeded = false;
    try
    {
    if (container.Get_Has_Storage())
      {
        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      }
    succeeded = true;
    }
    finally
    {
      if (!succeeded)
        {
          base.Dispose(true);
        }
    }
  }
  }
  /// <summary>
  /// Container-only constructor. Visible buffers only when the container does.
  /// </summary>
  public OptionalLinearGaugeHand(Vcl.IVclContainer container) : base(container)
  {
  {
    bool succeeded = false;
    try
    {
    if (container.Get_Has_Storage())
      {
        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      }
    succeeded = true;
    }
    finally
    {
      if (!succeeded)
        {
          base.Dispose(true);
        }
    }
  }
  }
  /// <summary>
  /// Like the base parameterless constructor, always starts buffering, so Visible and Color are
  /// both held locally until populated from storage.
  /// </summary>
  public OptionalLinearGaugeHand() : base()
  {
  {
  bool succeeded = false;
  try
  {
    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    succeeded = true;
  }
  finally
  {
    if (!succeeded)
      {
        base.Dispose(true);
      }
  }
  }
  }
  /// <summary>
  /// Releases only the Visible buffer. The inherited members are released when Dispose reaches
  /// LinearGaugeHand through base.Dispose.
  /// </summary>
  private void DisposeMembers()
  {
  if (m_IsDisposed)
    {
        return;
    }
  if (__VCL_TMP_Storage__ != null)
    {
      System.IDisposable disposableStorage;
      disposableStorage = __VCL_TMP_Storage__ as System.IDisposable;
      if (disposableStorage != null)
        {
          disposableStorage.Dispose();
        }
    }
  }
  /// <summary>
  /// Runs this layer's cleanup first and then LinearGaugeHand's Dispose, which releases Color and
  /// the sizes before reaching the root class.
  /// </summary>
  protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool
                                  Disposing)
  {
  if (Disposing)
    {
      try
      {
        DisposeMembers();
      }
      finally
      {
        base.Dispose(true);
      }
    }
  else
      base.Dispose(false);
  }
    /// <summary>
    /// Holds the single buffered Visible slot for this layer.
    /// </summary>
    private class __T_VCL_TMP_STORAGE__
    {
      public Vcl.VclTmpStorage<bool> Visible;
    }
}
}
