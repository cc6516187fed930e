/*
 * Provides a thin base for segment clock elements. Its initialization forwards straight to
 * BasicSegmentClock with the opened flag forced to true, so this class never calls OpenVcl and
 * leaves opening the instance to derived types. Every constructor follows one pattern: it runs
 * initialization inside try/finally, and if that throws before Finished is set, it calls
 * base.Dispose(true) on the partly built object.
 */
namespace Ixvotix.InstrumentLab
{
	[System.ComponentModel.Description("Abstract base class for segment clock component elements.")]
	[System.ComponentModel.ToolboxItem(false)]
	public class BasicSegmentClockElement : InstrumentLab.BasicSegmentClock
  {
    protected override int	GetIntColorType()
    {
      return 2;
    }

    public override void VCL_DestroyIntStorge()
    {
      base.VCL_DestroyIntStorge();
    }
    /// <summary>
    /// Declared without override, so the constructors below bind to this version. It ignores Opened
    /// and always passes true upward.
    /// </summary>
    protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
    {
      base._VCL_InitializeDefaults(FormInitSection, true);
    }
		public BasicSegmentClockElement(System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002) : base(root, FormInitSection, false)
		{
      // Finished stays false if initialization throws, and then the finally block disposes the
      // base object. m_InUpdate is raised only for the duration of the call.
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
		public BasicSegmentClockElement(System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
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
		public BasicSegmentClockElement(bool FormInitSection) : base(FormInitSection)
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
    public BasicSegmentClockElement(System.ComponentModel.IContainer container) : base(container)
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
		public BasicSegmentClockElement(System.ComponentModel.IComponent root) : base(root)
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
		/// Like the parameterless form, this chains to base(100). It differs only in the Opened
		/// value, which the initialization above ignores anyway.
		/// </summary>
		public BasicSegmentClockElement(int __unnamed001) : base(100)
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
    public BasicSegmentClockElement() : base(100)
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
