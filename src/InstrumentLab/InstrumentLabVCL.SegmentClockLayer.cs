/*
 * Defines a segment clock layer that opens its own instance and otherwise reuses SegmentClock's
 * behavior. Its initialization opens the layer instance unless told it is open and copies Color
 * into BackColor. It then calls SegmentClock's initialization with Opened true, which reads Color
 * again and creates and registers a fresh InputPin. Each constructor first runs a SegmentClock
 * constructor, which performs SegmentClock's own initialization before this class's runs.
 */
namespace Ixvotix.InstrumentLab
{
	[System.ComponentModel.Description("Layer drawing 7, 9, 14 or 16 segment clock.")]
  [System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.ToolboxItem(false)]
	public class SegmentClockLayer : InstrumentLab.SegmentClock
  {
    protected override int	GetIntColorType()
    {
      return 2;
    }

    /// <summary>
    /// Adds nothing to SegmentClock's version, so storage is released exactly as it is there.
    /// </summary>
    public override void VCL_DestroyIntStorge()
    {
      base.VCL_DestroyIntStorge();
    }
    /// <summary>
    /// While m_InUpdate is zero, this reruns the layer initialization, and through it
    /// SegmentClock's. It then discards storage unless FromAddRange is true.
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
      InstrumentLab.Native.TILSegmentClockLayer._LoagVCLLibrary_();
      if(!Opened)
        OpenVcl("TILSegmentClockLayer", FormInitSection, (m_FromDesignMode || (m_InUpdate == 0)));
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
      // Opened true keeps SegmentClock's initialization from calling OpenVcl over this layer's
      // instance; it still reads Color and rebuilds InputPin.
      base._VCL_InitializeDefaults(FormInitSection, true);
    }
		public SegmentClockLayer(System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002) : base(root, FormInitSection, false)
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
		public SegmentClockLayer(System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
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
		public SegmentClockLayer(bool FormInitSection) : base(FormInitSection)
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
		public SegmentClockLayer(System.ComponentModel.IComponent root) : base(root)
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
		/// Chains to base(100), whose SegmentClock constructor initializes with Opened true. It
		/// then initializes again here with Opened true, so neither step calls OpenVcl.
		/// </summary>
		public SegmentClockLayer(int __unnamed001) : base(100)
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
    /// <summary>
    /// base(100) initializes SegmentClock with Opened true, so the only OpenVcl call is the one
    /// this class makes for TILSegmentClockLayer.
    /// </summary>
    public SegmentClockLayer() : base(100)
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
}

}//__end_of_module__
