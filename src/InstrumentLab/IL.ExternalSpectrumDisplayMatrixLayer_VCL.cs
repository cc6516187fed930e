/*
 * Wraps the native TILExternalSpectrumDisplayMatrixLayer object as a matrix layer that takes its
 * Position, Size and disposal from the external spectrum display element. Its
 * _VCL_InitializeDefaults opens the native object under the matrix layer's own class name and
 * copies Color into BackColor. It then calls the element's version with Opened true, so the
 * element only recreates Position and Size and does not open a second object. The class adds no
 * members, so storage destruction falls through to the element.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

using Vcl;
using Vcl.Native;

using Ixvotix.SignalLab;





namespace Ixvotix.InstrumentLab
{
[Description( "Matrix layer drawing matrix display." )]
[ToolboxItem(false)]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
  public class ExternalSpectrumDisplayMatrixLayer : ExternalSpectrumDisplayElement
  {

    protected override int       GetIntColorType () { return  2; }

    public override void VCL_DestroyIntStorge()
    {
      base.VCL_DestroyIntStorge();
    }

    public override void MakeVCLInstance( bool FromAddRange )
    {
      // Uses the same gate as the element: nothing runs while m_InUpdate is nonzero, and storage
      // is kept when the call comes from an add-range path.
      if( m_InUpdate == 0 )
      {
        _VCL_InitializeDefaults( false, false );

        if( ! FromAddRange )
        {
          VCL_DestroyIntStorge();
        }
      }
    }

    protected void             _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
    {
      Ixvotix.InstrumentLab.Native.TILExternalSpectrumDisplayMatrixLayer._LoagVCLLibrary_();
      // The caller's Opened flag decides whether this class opens the native object; the base call
      // below always passes true.
      if( ! Opened )
         OpenVcl( "TILExternalSpectrumDisplayMatrixLayer", FormInitSection, ( m_FromDesignMode || ( m_InUpdate == 0 )) );

      if( this.Get_VCL_Handle() != 0 )
      {
        bool m_fInInit = fInInit;
        uint handle = Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color");
        this.BackColor = Access.GetFromAlphaColorVCL( handle );
        fInInit = m_fInInit;
      }

      base._VCL_InitializeDefaults( FormInitSection, true );
    }

    /// <summary>
    /// The base is built through its three-argument constructor, which already runs the element's
    /// initialization. This class's own initialization then runs with Opened true.
    /// </summary>
    public ExternalSpectrumDisplayMatrixLayer( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false )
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

    public ExternalSpectrumDisplayMatrixLayer( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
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

    public ExternalSpectrumDisplayMatrixLayer( bool FormInitSection ) : base( FormInitSection )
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

    public ExternalSpectrumDisplayMatrixLayer( System.ComponentModel.IComponent root ) : base( root )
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
    /// Builds on the base's int constructor; Opened true skips OpenVcl, and m_InUpdate is not
    /// raised.
    /// </summary>
    public ExternalSpectrumDisplayMatrixLayer( int handle ) : base( 100 )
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

    public ExternalSpectrumDisplayMatrixLayer() : base( 100 )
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
  }
}
