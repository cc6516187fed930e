/*
 * Wraps a segment clock whose Value and TimeSource live in one of two places: the handle-backed
 * instance, or a private temporary storage object while no own handle exists. Property setters
 * create that storage on demand, and getters read it first. VCL_PopulateStorage snapshots live
 * values into the storage, and VCL_PopulateFromStorage writes the assigned ones back and drops it.
 * Initialization loads the library, opens the instance unless told it is already open, copies its
 * Color into BackColor, and creates and registers the InputPin sink pin.
 */
namespace Ixvotix.InstrumentLab
{
	[System.ComponentModel.Description("7, 9, 14 or 16 segment clock.")]
  [System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.Designer(typeof(Ixvotix.Design.InstrumentLab.LocalControlDesigner))]
	[System.ComponentModel.ToolboxItem(true)]
	[global::System.Drawing.ToolboxBitmap(typeof(SegmentClock))]
	public partial class SegmentClock : InstrumentLab.BasicSegmentClock
  {
    protected override int	GetIntColorType()
    {
      return 2;
    }

    public override bool Get_Has_Storage()
    {
			return (__VCL_TMP_Storage__ != null);
    }

    /// <summary>
    /// Builds storage only when none exists. Values are copied from the live instance only if an
    /// own handle is present; otherwise the new storage starts with no assigned slots.
    /// </summary>
    public override void VCL_PopulateStorage(bool InvalidateHandle)
    {
      if(__VCL_TMP_Storage__ == null)
      {
        __T_VCL_TMP_STORAGE__	P = new __T_VCL_TMP_STORAGE__();
        if(Get_Own_Handle() != 0)
        {
          { System.DateTime Temp = Value; P.Value.Set(Temp); }
          P.TimeSource.Set(TimeSource);
        }
        __VCL_TMP_Storage__ = P;
      }
      base.VCL_PopulateStorage(InvalidateHandle);
    }

    public override void VCL_PopulateFromStorage()
    {
      if((Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null))
      {
        __T_VCL_TMP_STORAGE__ P = __VCL_TMP_Storage__;
        // Storage is cleared before the writes below. The Value and TimeSource setters prefer
        // storage whenever it exists, so clearing it first sends the values through to the handle
        // instead of back into the storage object.
        __VCL_TMP_Storage__ = null;

        // Only slots that were set are applied, so a property never assigned while detached keeps
        // the instance's current value.
        if(P.Value.IsAssigned())
        {
          System.DateTime Temp = P.Value.Get();
          Value = Temp;
        }
        if(P.TimeSource.IsAssigned())
        {
          TimeSource = P.TimeSource.Get();
        }
        if(P is System.IDisposable)
          (P as System.IDisposable).Dispose();
      }
      base.VCL_PopulateFromStorage();
    }
		/// <summary>
		/// Holds one VclTmpStorage slot per kept property; each slot carries a value plus whether
		/// it has been assigned.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage< System.DateTime >	Value;
			public Vcl.VclTmpStorage< Ixvotix.InstrumentLab.TimeSource >	TimeSource;

		}//__end_of_private_class__
    __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
    OpenWire.Proxy.SinkPin __m_VCL_InputPin;
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("OpenWire")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Description("The date/time input pin of the component.")]
    public OpenWire.Proxy.SinkPin	InputPin
    {
      get
      {
        return __m_VCL_InputPin;
      }
      set
      {
        // The assigned pin is wrapped in a new SinkPin owned by this component and registered
        // immediately.
        __m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin", value);
        OpenWire.Proxy.Pin.OWPinRegister(InputPin);
      }
    }
    [System.ComponentModel.TypeConverter(typeof(Vcl.VclTimeConverter))]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Description("Specifies the time value of the component.")]
    public System.DateTime	Value
    {
      get
      {
        // Storage wins over the handle, so a value set while detached is what callers see until
        // VCL_PopulateFromStorage runs. The handle keeps the value as an OLE Automation date
        // double, where 06:00 is a day fraction of 0.25.
        if(__VCL_TMP_Storage__ != null)
          return __VCL_TMP_Storage__.Value.Get();
        else if(Get_Own_Handle() != 0)
          return System.DateTime.FromOADate(Vcl.Native.Access.VCL_GetDoubleProperty(Get_VCL_Handle(), "Value"));
        // With neither storage nor an own handle, the result is zero ticks, the same value as
        // DateTime.MinValue.
        return new System.DateTime(0);
      }
      set
      {
        // With no own handle, storage is created on demand. Once storage exists, every write lands
        // there until VCL_PopulateFromStorage or VCL_DestroyIntStorge clears it.
        if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        if(__VCL_TMP_Storage__ != null)
          __VCL_TMP_Storage__.Value.Set(value);
        else
          Vcl.Native.Access.VCL_SetDoubleProperty(Get_VCL_Handle(), "Value", value.ToOADate());
      }
    }
    [System.ComponentModel.Description("Specifies the time source.")]
    [System.ComponentModel.DefaultValue(TimeSource.None)]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public TimeSource	TimeSource
    {
    	get
    	{
    		// Uses the same lookup order as Value: storage first, then the handle's integer
    		// property, then None.
    		if( __VCL_TMP_Storage__ != null )
    			return __VCL_TMP_Storage__.TimeSource.Get();
    		else
    			if( Get_Own_Handle() != 0 )
    				return (TimeSource)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "TimeSource" );
    			else
    				return TimeSource.None;
    	}
      set
      {
        if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        if(__VCL_TMP_Storage__ != null)
          __VCL_TMP_Storage__.TimeSource.Set(value);
        else
          Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "TimeSource", (int)value);
      }
    }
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
    /// Disposes the storage if it implements IDisposable and drops it, discarding any values not
    /// yet applied to the handle.
    /// </summary>
    public override void VCL_DestroyIntStorge()
    {
      if(__VCL_TMP_Storage__ != null)
      {
				if(__VCL_TMP_Storage__ is System.IDisposable)
					(__VCL_TMP_Storage__ as System.IDisposable).Dispose();
        __VCL_TMP_Storage__ = null;
      }
      base.VCL_DestroyIntStorge();
    }
    /// <summary>
    /// Does nothing while m_InUpdate is nonzero, as it is inside most constructors. Otherwise it
    /// reruns initialization with Opened false, so a new instance is opened, and it discards
    /// storage unless FromAddRange is true.
    /// </summary>
    public override void MakeVCLInstance(bool FromAddRange)
    {
      if(m_InUpdate == 0)
      {
        _VCL_InitializeDefaults(false, false);
        if(!FromAddRange)
          VCL_DestroyIntStorge();
      }
    }
    protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
    {
      InstrumentLab.Native.TILSegmentClock._LoagVCLLibrary_();
      // Opened true skips OpenVcl for callers that have already opened the instance. The last
      // argument is true in design mode or when m_InUpdate is zero.
      if(!Opened)
        OpenVcl("TILSegmentClock", FormInitSection, (m_FromDesignMode || (m_InUpdate == 0)));
      if(Get_VCL_Handle() != 0)
      {
        // fInInit is saved and restored around the BackColor write, so whatever that setter does
        // to the flag does not outlive this step.
        bool	fOldInit_fInInit = fInInit;
        { 
          uint _Cast_Temp_Value = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Color");
          System.Drawing.Color Temp = Vcl.Native.Access.GetFromAlphaColorVCL(_Cast_Temp_Value);
          base.BackColor = Temp;
        }              
        fInInit = fOldInit_fInInit;
      }
      __m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin");
      OpenWire.Proxy.Pin.OWPinRegister(InputPin);
      // Passes Opened as true to the base, since the instance is open by this point.
      base._VCL_InitializeDefaults(FormInitSection, true);
    }
		public SegmentClock(System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002) : base(root, FormInitSection, false)
		{
      bool Finished = false;
      try
      {
        m_InUpdate++;
        _VCL_InitializeDefaults(root != null, true);
        m_InUpdate--;
        Finished = true;
      }
      finally
      {
        if(!Finished)
          base.Dispose(true);
      }
		}
		public SegmentClock(System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
		{
      bool Finished = false;
      try
      {
        m_InUpdate++;
        _VCL_InitializeDefaults(root != null, false);
        m_InUpdate--;
        Finished = true;
      }
      finally
      {
        if(!Finished)
          base.Dispose(true);
      }
		}
		/// <summary>
		/// This form and the two that chain to base(100) do not raise m_InUpdate around
		/// initialization themselves.
		/// </summary>
		public SegmentClock(bool FormInitSection) : base(FormInitSection)
		{
      bool Finished = false;
      try
      {
        _VCL_InitializeDefaults(FormInitSection, false);
        Finished = true;
      }
      finally
      {
        if(!Finished)
          base.Dispose(true);
      }
		}
    public SegmentClock(System.ComponentModel.IContainer container) : base(container)
    {
      bool Finished = false;
      try
      {
        m_InUpdate++;
        _VCL_InitializeDefaults(container != null, false);
        m_InUpdate--;
        Finished = true;
      }
      finally
      {
        if(!Finished)
          base.Dispose(true);
      }
    }
		public SegmentClock(System.ComponentModel.IComponent root) : base(root)
		{
      bool Finished = false;
      try
      {
        m_InUpdate++;
        _VCL_InitializeDefaults(root != null, false);
        m_InUpdate--;
        Finished = true;
      }
      finally
      {
        if(!Finished)
          base.Dispose(true);
      }
		}
		public SegmentClock(int __unnamed001) : base(100)
		{
      bool Finished = false;
      try
      {
        _VCL_InitializeDefaults(false, true);
        Finished = true;
      }
      finally
      {
        if(!Finished)
          base.Dispose(true);
      }
		}
    public SegmentClock() : base(100)
    {
      bool Finished = false;
      try
      {
        _VCL_InitializeDefaults(false, false);
        Finished = true;
      }
      finally
      {
        if(!Finished)
          base.Dispose(true);
      }
    }
		/// <summary>
		/// Returns early when m_IsDisposed is already set. Otherwise it disposes storage, deletes
		/// the pin's registration and then disposes the pin, in that order.
		/// </summary>
		private void ReleaseMembers()
		{
      if(m_IsDisposed)
        return;
      if(__VCL_TMP_Storage__ != null)
      {
       if(__VCL_TMP_Storage__ is System.IDisposable)
        (__VCL_TMP_Storage__ as System.IDisposable).Dispose();
      }
      OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
      if(__m_VCL_InputPin is System.IDisposable)
        (__m_VCL_InputPin as System.IDisposable).Dispose();
		}
    /// <summary>
    /// The base Dispose runs in finally, so base cleanup happens even if releasing members throws.
    /// The false path skips ReleaseMembers entirely.
    /// </summary>
    protected override void Dispose(bool	Value)
    {
    	if(Value)
      {
      	try
        {
      		ReleaseMembers();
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

}//__end_of_module__
