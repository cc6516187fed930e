/*
 * Builds a segment clock element that opens its own instance and owns two child objects, Position
 * and Size, each wrapping this component under a fixed name. Initialization opens the instance
 * unless told it is open, copies Color into BackColor and replaces both children. It then hands
 * off to BasicSegmentClockElement with Opened set to true. VCL_DestroyIntStorge and disposal reach
 * both children before the base, so the children must exist once construction finishes.
 */
namespace Ixvotix.InstrumentLab
{
	[System.ComponentModel.Description("Component element drawing internal data 7, 9, 14 or 16 segment clock.")]
	[System.ComponentModel.ToolboxItem(false)]
  [System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	public class SegmentClockElement : InstrumentLab.BasicSegmentClockElement
  {
    protected override int	GetIntColorType()
    {
      return 2;
    }

    Ixvotix.SignalLab.ElementOffsets	__m_VCL_Position;
    Ixvotix.SignalLab.Element2DSize	__m_VCL_Size;
    [System.ComponentModel.Description("Specifies the X,Y position of the element.")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public Ixvotix.SignalLab.ElementOffsets	Position
    {
      get
      {
        return __m_VCL_Position;
      }
      set
      {
        // The old child is passed to Remove_VCL_Child before a new ElementOffsets wrapping the
        // given value takes its place.
        Remove_VCL_Child(__m_VCL_Position);
        __m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position", value);
      }
    }
    [System.ComponentModel.Description("Specifies the size of the element.")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public Ixvotix.SignalLab.Element2DSize	Size
    {
      get
      {
        return __m_VCL_Size;
      }
      set
      {
        Remove_VCL_Child(__m_VCL_Size);
        __m_VCL_Size = new Ixvotix.SignalLab.Element2DSize(this, "Size", value);
      }
    }
    public override void VCL_DestroyIntStorge()
    {
      // Both children are dereferenced here, so this relies on initialization having created them.
      // It forwards to each child before the base.
      __m_VCL_Position.VCL_DestroyIntStorge();
      __m_VCL_Size.VCL_DestroyIntStorge();
      base.VCL_DestroyIntStorge();
    }
    /// <summary>
    /// Skipped while m_InUpdate is nonzero. Otherwise it reinitializes, which opens a new instance
    /// and rebuilds both children, and it discards temporary storage unless FromAddRange is true.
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
      InstrumentLab.Native.TILSegmentClockElement._LoagVCLLibrary_();
      if(!Opened)
        OpenVcl("TILSegmentClockElement", FormInitSection, (m_FromDesignMode || (m_InUpdate == 0)));
      if(Get_VCL_Handle() != 0)
      {
        bool	fOldInit_fInInit = fInInit;
        { 
          uint _Cast_Temp_Value = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Color");
          System.Drawing.Color Temp = Vcl.Native.Access.GetFromAlphaColorVCL(_Cast_Temp_Value);
          base.BackColor = Temp;
        }              
        fInInit = fOldInit_fInInit;
      }
      // Old children go through Remove_VCL_Child before being replaced. This matters when
      // MakeVCLInstance reruns initialization on a live element.
      Remove_VCL_Child(__m_VCL_Position);
      __m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position");
      Remove_VCL_Child(__m_VCL_Size);
      __m_VCL_Size = new Ixvotix.SignalLab.Element2DSize(this, "Size");
      // Opened is passed as true here, and BasicSegmentClockElement forwards true again, so no
      // class shown here opens the instance a second time.
      base._VCL_InitializeDefaults(FormInitSection, true);
    }
		/// <summary>
		/// With Opened true, initialization skips OpenVcl and only reads Color and builds the
		/// children.
		/// </summary>
		public SegmentClockElement(System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002) : base(root, FormInitSection, false)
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
		public SegmentClockElement(System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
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
		/// Runs initialization without raising m_InUpdate, unlike the root-based forms.
		/// </summary>
		public SegmentClockElement(bool FormInitSection) : base(FormInitSection)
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
		public SegmentClockElement(System.ComponentModel.IComponent root) : base(root)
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
		public SegmentClockElement(int __unnamed001) : base(100)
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
    public SegmentClockElement() : base(100)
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
		/// Disposes each child only if it implements IDisposable, and does nothing once
		/// m_IsDisposed is set.
		/// </summary>
		private void ReleaseMembers()
		{
      if(m_IsDisposed)
        return;
      if(__m_VCL_Position is System.IDisposable)
        (__m_VCL_Position as System.IDisposable).Dispose();
      if(__m_VCL_Size is System.IDisposable)
        (__m_VCL_Size as System.IDisposable).Dispose();
		}
    /// <summary>
    /// ReleaseMembers runs first, and base.Dispose(true) sits in finally so base cleanup still runs
    /// if a child's disposal throws.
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
