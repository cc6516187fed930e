/*
 * Wraps the native TILExternalSpectrumDisplayElement object as a spectrum display element with
 * editable Position and Size sub-properties. Every constructor and MakeVCLInstance run
 * _VCL_InitializeDefaults. That method loads the native library and opens the native object unless
 * the caller already did. It then copies the native Color into BackColor, recreates the Position
 * and Size wrappers, and runs the base initialization with Opened set. Constructors that take a
 * root raise m_InUpdate around initialization, which makes MakeVCLInstance do nothing and changes
 * the last flag passed to OpenVcl.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

using Vcl;
using Vcl.Native;

using Ixvotix.SignalLab;





namespace Ixvotix.InstrumentLab
{
[ToolboxItem(false)]
[Description( "Component element drawing external data spectrum display." )]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
  public class ExternalSpectrumDisplayElement : SpectrumDisplay
  {
    Ixvotix.SignalLab.ElementOffsets __m_VCL_Position;
    Ixvotix.SignalLab.Element2DSize __m_VCL_Size;
    protected override int       GetIntColorType () { return  2; }

[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Description( "Specifies the X,Y position of the element." )]
[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor)), Browsable(true)]
    public Ixvotix.SignalLab.ElementOffsets Position
    {
      get
      {
        return __m_VCL_Position;
      }

      set
      {
        // The previous wrapper is detached from this element before a new one, built from value
        // and bound to the "Position" name, replaces it; the Size setter follows the same order.
        Remove_VCL_Child( __m_VCL_Position );
        __m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position", value );
      }
    }

[Browsable(true)]
[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
[Description( "Specifies the size of the element." )]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public Ixvotix.SignalLab.Element2DSize Size
    {
      get
      {
        return __m_VCL_Size;
      }

      set
      {
        Remove_VCL_Child( __m_VCL_Size );
        __m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size", value );
      }
    }

    public override void VCL_DestroyIntStorge()
    {
      // Position and Size are created by _VCL_InitializeDefaults, which every constructor runs, so
      // both are set here once construction has succeeded.
      __m_VCL_Position.VCL_DestroyIntStorge();
      __m_VCL_Size.VCL_DestroyIntStorge();

      base.VCL_DestroyIntStorge();
    }

    public override void MakeVCLInstance( bool FromAddRange )
    {
      // Nothing happens while m_InUpdate is nonzero, as inside a constructor that raises it.
      // Otherwise the native object is opened with defaults and, unless called from an add-range
      // path, the internal storage is then discarded.
      if( m_InUpdate == 0 )
      {
        _VCL_InitializeDefaults( false, false );

        if( ! FromAddRange )
        {
          VCL_DestroyIntStorge();
        }
      }
    }

    /// <summary>
    /// This method hides the base method rather than overriding it, so each class calls the next
    /// one down through base with Opened true. Only the call that receives Opened false opens the
    /// native object, under the calling class's name.
    /// </summary>
    protected void             _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
    {
      Ixvotix.InstrumentLab.Native.TILExternalSpectrumDisplayElement._LoagVCLLibrary_();
      if( ! Opened )
         OpenVcl( "TILExternalSpectrumDisplayElement", FormInitSection, ( m_FromDesignMode || ( m_InUpdate == 0 )) );

      if( this.Get_VCL_Handle() != 0 )
      {
        // fInInit is saved and restored around the BackColor assignment, so copying the native
        // Color leaves the flag as it was.
        bool m_fInInit = fInInit;
        uint handle = Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color");
        this.BackColor = Access.GetFromAlphaColorVCL( handle );
        fInInit = m_fInInit;
      }

      Remove_VCL_Child( __m_VCL_Position );
      __m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position" );
      Remove_VCL_Child( __m_VCL_Size );
      __m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size" );

      base._VCL_InitializeDefaults( FormInitSection, true );
    }

    /// <summary>
    /// Passing Opened true skips OpenVcl in this class. Raising m_InUpdate keeps MakeVCLInstance
    /// inert during construction. If initialization throws, CreateInstanceOK stays false and the
    /// finally block disposes the base before the exception leaves.
    /// </summary>
    public ExternalSpectrumDisplayElement( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false )
    {
      bool CreateInstanceOK = false;
      try
      {
        ++m_InUpdate;
            _VCL_InitializeDefaults( ( root != null ) ? true : false, true );
        --m_InUpdate;
        CreateInstanceOK = true;
      }

      finally
      {
        if( ! CreateInstanceOK )
          base.Dispose( true );
      }
    }

    public ExternalSpectrumDisplayElement( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
    {
      bool CreateInstanceOK = false;
      try
      {
        ++m_InUpdate;
            _VCL_InitializeDefaults( ( root != null ) ? true : false, false );
        --m_InUpdate;
        CreateInstanceOK = true;
      }

      finally
      {
        if( ! CreateInstanceOK )
          base.Dispose( true );
      }
    }

    public ExternalSpectrumDisplayElement( bool FormInitSection ) : base( FormInitSection )
    {
      bool CreateInstanceOK = false;
      try
      {
            _VCL_InitializeDefaults( FormInitSection, false );
        CreateInstanceOK = true;
      }

      finally
      {
        if( ! CreateInstanceOK )
          base.Dispose( true );
      }
    }

    public ExternalSpectrumDisplayElement( System.ComponentModel.IComponent root ) : base( root )
    {
      bool CreateInstanceOK = false;
      try
      {
        ++m_InUpdate;
            _VCL_InitializeDefaults( ( root != null ) ? true : false, false );
        --m_InUpdate;
        CreateInstanceOK = true;
      }

      finally
      {
        if( ! CreateInstanceOK )
          base.Dispose( true );
      }
    }

    /// <summary>
    /// Opened true skips OpenVcl, and unlike the root constructors this one does not raise
    /// m_InUpdate.
    /// </summary>
    public ExternalSpectrumDisplayElement( int handle ) : base( 100 )
    {
      bool CreateInstanceOK = false;
      try
      {
            _VCL_InitializeDefaults( false, true );
        CreateInstanceOK = true;
      }

      finally
      {
        if( ! CreateInstanceOK )
          base.Dispose( true );
      }
    }

    public ExternalSpectrumDisplayElement() : base( 100 )
    {
      bool CreateInstanceOK = false;
      try
      {
      _VCL_InitializeDefaults( false, false );
        CreateInstanceOK = true;
      }

      finally
      {
        if( ! CreateInstanceOK )
          base.Dispose( true );
      }
    }

    void    DisposeMembers() // ExternalSpectrumDisplayElement
    {
      // Once m_IsDisposed is set, this method returns early and does not dispose the Position and
      // Size wrappers again.
      if( m_IsDisposed )
        return;

      if( __m_VCL_Position != null ) { __m_VCL_Position.Dispose(); }
      if( __m_VCL_Size != null ) { __m_VCL_Size.Dispose(); }
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        try
        {
          DisposeMembers();
        }
        finally
        {
          // Base disposal runs in finally, so it still happens if disposing the wrappers throws.
          base.Dispose( true );
        }
      }
      else
        base.Dispose( false );
    }
  }
}
