/*
 * Exposes a native object's Value, Max and Min as doubles through a handle, together with an
 * OpenWire input pin. While there is no native object, the three values live in a local cache
 * object. VCL_PopulateStorage copies the native values into that cache, and
 * VCL_PopulateFromStorage writes the assigned ones back once a handle exists and then drops the
 * cache. Every constructor runs _VCL_InitializeDefaults, which loads the native library, opens the
 * native object unless told it is already open, copies its Color into BackColor, and creates and
 * registers the input pin. Disposing with disposing true unregisters that pin and disposes it.
 */
namespace Ixvotix.InstrumentLab {
[System.ComponentModel.Description("Component element drawing external data progress bar.")]
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
public class ExternalProgressBarElement : ProgressBarElement {
  /// <summary>
  /// Local cache for the three double properties. Each slot's IsAssigned is checked before its
  /// value is copied back, so only slots that were set are applied.
  /// </summary>
  private class __T_VCL_TMP_STORAGE__ {
    public Vcl.VclTmpStorage<double> Value;
    public Vcl.VclTmpStorage<double> Max;
    public Vcl.VclTmpStorage<double> Min;
  };
  private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
  /// <summary>
  /// While this is non-null, the property getters and setters use it instead of the native object,
  /// even if a handle exists.
  /// </summary>
  private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
  /// <summary>
  /// Overrides the base color-type code with the fixed value 2.
  /// </summary>
  protected override int GetIntColorType ( ) {
    const int RetVal = (int)(2);
    return RetVal;
  }
  /// <summary>
  /// Reports whether property values are currently held in the local cache rather than in the
  /// native object.
  /// </summary>
  public override bool Get_Has_Storage ( ) {
    bool RetVal = (bool)(__VCL_TMP_Storage__ != null);
    return RetVal;
  }
  /// <summary>
  /// Creates the cache if it is absent. When a native handle exists, it fills the cache from the
  /// native object's current Value, Max and Min before passing on to the base.
  /// </summary>
  public override void VCL_PopulateStorage ( bool InvalidateHandle ) {
    if ( (__VCL_TMP_Storage__ == null) ) {
      __T_VCL_TMP_STORAGE__ tempStorage = (__T_VCL_TMP_STORAGE__)new __T_VCL_TMP_STORAGE__();
      if ( (this.Get_Own_Handle() != 0) ) {
        tempStorage.Value.Set( Value );
        tempStorage.Max.Set( Max );
        tempStorage.Min.Set( Min );
      }
      // The field is assigned only after the reads above, so those getters still read the native
      // object and not the empty new cache.
      __VCL_TMP_Storage__ = (ExternalProgressBarElement.__T_VCL_TMP_STORAGE__)tempStorage;
    }
    base.VCL_PopulateStorage( InvalidateHandle );
  }
  /// <summary>
  /// Copies the assigned cached values into the native object once a handle exists, then calls the
  /// base.
  /// </summary>
  public override void VCL_PopulateFromStorage ( ) {
    if ( ( ( this.Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) ) ) {
      ExternalProgressBarElement.__T_VCL_TMP_STORAGE__ tempStorage = (ExternalProgressBarElement.__T_VCL_TMP_STORAGE__)__VCL_TMP_Storage__;
      // The field is cleared before the assignments below so that each setter sees no cache and
      // writes through the handle. If it stayed set, the setters would only write back into the
      // cache. For example, a Max cached as 50 reaches the native Max property here.
      __VCL_TMP_Storage__ = null;
      if ( tempStorage.Value.IsAssigned() ) {
        Value = tempStorage.Value.Get();
      }
      if ( tempStorage.Max.IsAssigned() ) {
        Max = tempStorage.Max.Get();
      }
      if ( tempStorage.Min.IsAssigned() ) {
        Min = tempStorage.Min.Get();
      }
      {
        System.IDisposable obj = (object)tempStorage as System.IDisposable;
        if ( obj != null ) {
          obj.Dispose();
        }
      }
    }
    base.VCL_PopulateFromStorage();
  }
  /// <summary>Specifies the value of the component.</summary>
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
  [System.ComponentModel.Description("Specifies the value of the component.")]
  public double Value {
    // Reads in this order: the cached value, then the native property, else 0.0. With no cache and
    // no handle, every read gives 0.0.
    get {
      if ( (__VCL_TMP_Storage__ != null) ) {
        return __VCL_TMP_Storage__.Value.Get();
      }
      if ( (this.Get_Own_Handle() != 0) ) {
        double RetVal = (double)(Vcl.Native.Access.VCL_GetDoubleProperty(this.Get_VCL_Handle(), "Value"));
        return RetVal;
      }
      return 0.0;
    }
    set {
      // With no handle yet, the first set creates the cache. For example, setting Value to 10
      // before the native object opens stores 10 locally, and Value then reads back 10.
      if ( ( ( this.Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) ) ) {
        __VCL_TMP_Storage__ = (__T_VCL_TMP_STORAGE__)new __T_VCL_TMP_STORAGE__();
      }
      // Once a cache exists it takes the writes even when a handle is present, until
      // VCL_PopulateFromStorage or VCL_DestroyIntStorge removes it.
      if ( (__VCL_TMP_Storage__ != null) ) {
        __VCL_TMP_Storage__.Value.Set( value );
      }
      else {
        Vcl.Native.Access.VCL_SetDoubleProperty(this.Get_VCL_Handle(), "Value", value);
      }
    }
  }
  /// <summary>The real or ranged real input pin of the component.</summary>
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.Category("OpenWire")]
  [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  [System.ComponentModel.Description("The real or ranged real input pin of the component.")]
  public OpenWire.Proxy.SinkPin InputPin {
    get {
      return __m_VCL_InputPin;
    }
    set {
      // Wraps the given pin in a new SinkPin bound to this component under the name InputPin, and
      // registers that wrapper rather than the value passed in.
      __m_VCL_InputPin = new OpenWire.Proxy.SinkPin ((Vcl.IVclContainer)this, "InputPin", value);
      OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPin);
    }
  }
  /// <summary>Specifies the maximal value the component can hold.</summary>
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
  [System.ComponentModel.Description("Specifies the maximal value the component can hold.")]
  public double Max {
    // Uses the same cache, native, 0.0 order as Value, against the native property named Max.
    get {
      if ( (__VCL_TMP_Storage__ != null) ) {
        return __VCL_TMP_Storage__.Max.Get();
      }
      if ( (this.Get_Own_Handle() != 0) ) {
        double RetVal = (double)(Vcl.Native.Access.VCL_GetDoubleProperty(this.Get_VCL_Handle(), "Max"));
        return RetVal;
      }
      return 0.0;
    }
    set {
      if ( ( ( this.Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) ) ) {
        __VCL_TMP_Storage__ = (__T_VCL_TMP_STORAGE__)new __T_VCL_TMP_STORAGE__();
      }
      if ( (__VCL_TMP_Storage__ != null) ) {
        __VCL_TMP_Storage__.Max.Set( value );
      }
      else {
        Vcl.Native.Access.VCL_SetDoubleProperty(this.Get_VCL_Handle(), "Max", value);
      }
    }
  }
  /// <summary>Specifies the minimal value the component can hold.</summary>
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
  [System.ComponentModel.Description("Specifies the minimal value the component can hold.")]
  public double Min {
    // Uses the same cache, native, 0.0 order as Value, against the native property named Min.
    get {
      if ( (__VCL_TMP_Storage__ != null) ) {
        return __VCL_TMP_Storage__.Min.Get();
      }
      if ( (this.Get_Own_Handle() != 0) ) {
        double RetVal = (double)(Vcl.Native.Access.VCL_GetDoubleProperty(this.Get_VCL_Handle(), "Min"));
        return RetVal;
      }
      return 0.0;
    }
    set {
      if ( ( ( this.Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) ) ) {
        __VCL_TMP_Storage__ = (__T_VCL_TMP_STORAGE__)new __T_VCL_TMP_STORAGE__();
      }
      if ( (__VCL_TMP_Storage__ != null) ) {
        __VCL_TMP_Storage__.Min.Set( value );
      }
      else {
        Vcl.Native.Access.VCL_SetDoubleProperty(this.Get_VCL_Handle(), "Min", value);
      }
    }
  }
  /// <summary>
  /// Registers this class's pin before the base registers its own. _VCL_UnRegisterPins mirrors this
  /// with OWPinDeleted.
  /// </summary>
  public override void _VCL_RegisterPins ( ) {
    OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPin);
    base._VCL_RegisterPins();
  }
  public override void _VCL_UnRegisterPins ( ) {
    OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_InputPin);
    base._VCL_UnRegisterPins();
  }
  /// <summary>
  /// Drops the cache without copying its values to the native object, then calls the base.
  /// </summary>
  public override void VCL_DestroyIntStorge ( ) {
    if ( (__VCL_TMP_Storage__ != null) ) {
      {
        System.IDisposable obj = (object)__VCL_TMP_Storage__ as System.IDisposable;
        if ( obj != null ) {
          obj.Dispose();
        }
      }
      __VCL_TMP_Storage__ = (Ixvotix.InstrumentLab.ExternalProgressBarElement.__T_VCL_TMP_STORAGE__)null;
    }
    base.VCL_DestroyIntStorge();
  }
  /// <summary>
  /// Re-runs initialization only when m_InUpdate is 0. Outside an AddRange call, the cache is then
  /// discarded.
  /// </summary>
  public override void MakeVCLInstance ( bool FromAddRange ) {
    if ( (m_InUpdate == 0) ) {
      _VCL_InitializeDefaults( false, false );
      if ( (!FromAddRange) ) {
        VCL_DestroyIntStorge();
      }
    }
  }
  protected void _VCL_InitializeDefaults ( bool FormInitSection, bool Opened ) {
    // Loads the native library before any native object is opened.
    Ixvotix.InstrumentLab.Native.TILExternalProgressBarElement._LoagVCLLibrary_();
    if ( !Opened ) {
      // The last argument is true in design mode or when m_InUpdate is 0. The root-taking
      // constructors raise m_InUpdate first, so for them it is false outside design mode.
      base.OpenVcl("TILExternalProgressBarElement", FormInitSection, (bool) ((m_FromDesignMode || (m_InUpdate == 0))) );
    }
    if ( (this.Get_VCL_Handle() != 0) ) {
      {
        // fInInit is saved and restored around the color copy, so whatever the BackColor
        // assignment does to it, the flag ends as it was.
        bool InInit = fInInit;
        {
          uint intColor = Vcl.Native.Access.VCL_GetCardinalProperty(this.Get_VCL_Handle(), "Color");
          ((System.Windows.Forms.Control)this).BackColor = Vcl.Native.Access.GetFromAlphaColorVCL(intColor);
        }
        fInInit = InInit;
      }
    }
    // A fresh input pin is created and registered on every initialization, including calls from
    // MakeVCLInstance.
    __m_VCL_InputPin = new OpenWire.Proxy.SinkPin ((Vcl.IVclContainer)this, "InputPin");
    OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPin);
    // Passes Opened as true because by this point the native object has been opened, either here
    // or by the caller.
    base._VCL_InitializeDefaults(FormInitSection, true);
  }
  /// <summary>
  /// Opened is passed as true, so this constructor opens no native object of its own.
  /// </summary>
  public ExternalProgressBarElement ( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false ) {
    bool __InitSuccessful = false;
    try {
      // m_InUpdate is raised during initialization so that any MakeVCLInstance call does nothing
      // and OpenVcl's last argument follows design mode only.
      ++m_InUpdate;
      _VCL_InitializeDefaults( (bool)((root != null)), true );
      --m_InUpdate;
      __InitSuccessful = true;
    }
    finally {
      // If initialization throws, the flag stays false and the partly built instance is disposed.
      // The exception still propagates.
      if ( (!__InitSuccessful) ) {
        base.Dispose( true );
      }
    }
  }
  public ExternalProgressBarElement ( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false ) {
    bool __InitSuccessful = false;
    try {
      ++m_InUpdate;
      _VCL_InitializeDefaults( (bool)((root != null)), false );
      --m_InUpdate;
      __InitSuccessful = true;
    }
    finally {
      if ( (!__InitSuccessful) ) {
        base.Dispose( true );
      }
    }
  }
  /// <summary>
  /// Without a root, m_InUpdate is not raised here, so OpenVcl's last argument is true unless an
  /// outer update is running.
  /// </summary>
  public ExternalProgressBarElement ( bool FormInitSection ) : base( FormInitSection ) {
    bool __InitSuccessful = false;
    try {
      _VCL_InitializeDefaults(FormInitSection, false);
      __InitSuccessful = true;
    }
    finally {
      if ( (!__InitSuccessful) ) {
        base.Dispose( true );
      }
    }
  }
  public ExternalProgressBarElement ( System.ComponentModel.IComponent root ) : base( root ) {
    bool __InitSuccessful = false;
    try {
      ++m_InUpdate;
      _VCL_InitializeDefaults( (bool)((root != null)), false );
      --m_InUpdate;
      __InitSuccessful = true;
    }
    finally {
      if ( (!__InitSuccessful) ) {
        base.Dispose( true );
      }
    }
  }
  /// <summary>
  /// Like the parameterless constructor, but with Opened true, so no native object is opened here.
  /// </summary>
  public ExternalProgressBarElement ( int __unnamed000 ) : base( (int)(100) ) {
    bool __InitSuccessful = false;
    try {
      _VCL_InitializeDefaults(false, true);
      __InitSuccessful = true;
    }
    finally {
      if ( (!__InitSuccessful) ) {
        base.Dispose( true );
      }
    }
  }
  public ExternalProgressBarElement () : base( (int)(100) ) {
    bool __InitSuccessful = false;
    try {
      _VCL_InitializeDefaults(false, false);
      __InitSuccessful = true;
    }
    finally {
      if ( (!__InitSuccessful) ) {
        base.Dispose( true );
      }
    }
  }
  /// <summary>
  /// Returns at once if already disposed. Otherwise it unregisters the input pin with OWPinDeleted
  /// before disposing it.
  /// </summary>
  private void ReleaseResources ( ) {
    if ( m_IsDisposed ) {
      return;
    }
    if ( (__VCL_TMP_Storage__ != null) ) {
      {
        System.IDisposable obj = (object)__VCL_TMP_Storage__ as System.IDisposable;
        if ( obj != null ) {
          obj.Dispose();
        }
      }
    }
    OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_InputPin);
    {
      System.IDisposable obj = (object)__m_VCL_InputPin as System.IDisposable;
      if ( obj != null ) {
        obj.Dispose();
      }
    }
  }
  protected override void Dispose ( bool disposing ) {
    // Managed cleanup runs only when disposing is true, and the finally makes the base Dispose run
    // even if ReleaseResources throws.
    if ( disposing ) {
      try {
        ReleaseResources();
      }
      finally {
        base.Dispose( disposing );
      }
    }
    else {
      base.Dispose( disposing );
    }
  }
}
}
