/*
 * A matrix-layer variant of the external progress-bar element that opens its own native class,
 * TILExternalProgressBarMatrixLayer, and otherwise inherits Value, Max, Min, the local cache and
 * the input pin. Its _VCL_InitializeDefaults hides the element's version rather than overriding
 * it, so each constructor first runs the element's constructor and its initialization, then runs
 * this version.
 */
namespace Ixvotix.InstrumentLab {
[System.ComponentModel.Description("Matrix layer drawing progress bar.")]
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
public class ExternalProgressBarMatrixLayer : ExternalProgressBarElement {
  /// <summary>
  /// Returns the same fixed color-type code, 2, as the element class.
  /// </summary>
  protected override int GetIntColorType ( ) {
    const int RetVal = (int)(2);
    return RetVal;
  }
  public override void VCL_DestroyIntStorge ( ) {
    base.VCL_DestroyIntStorge();
  }
  /// <summary>
  /// Repeated here so the call reaches this class's _VCL_InitializeDefaults. The element's
  /// MakeVCLInstance would call the element's own non-virtual version and open the element's native
  /// class instead.
  /// </summary>
  public override void MakeVCLInstance ( bool FromAddRange ) {
    if ( (m_InUpdate == 0) ) {
      _VCL_InitializeDefaults( false, false );
      if ( (!FromAddRange) ) {
        VCL_DestroyIntStorge();
      }
    }
  }
  /// <summary>
  /// Opens the layer's native class unless Opened is true and copies its Color into BackColor. It
  /// then calls the element's version with Opened true, which skips opening the element class but
  /// still creates and registers an input pin.
  /// </summary>
  protected void _VCL_InitializeDefaults ( bool FormInitSection, bool Opened ) {
    Ixvotix.InstrumentLab.Native.TILExternalProgressBarMatrixLayer._LoagVCLLibrary_();
    if ( !Opened ) {
      base.OpenVcl("TILExternalProgressBarMatrixLayer", FormInitSection, (bool) ((m_FromDesignMode || (m_InUpdate == 0))) );
    }
    if ( (this.Get_VCL_Handle() != 0) ) {
      {
        bool InInit = fInInit;
        {
          uint intColor = Vcl.Native.Access.VCL_GetCardinalProperty(this.Get_VCL_Handle(), "Color");
          ((System.Windows.Forms.Control)this).BackColor = Vcl.Native.Access.GetFromAlphaColorVCL(intColor);
        }
        fInInit = InInit;
      }
    }
    base._VCL_InitializeDefaults(FormInitSection, true);
  }
  /// <summary>
  /// Chains to the element constructor that opens nothing. Because Opened is true here as well, no
  /// native object is opened by this constructor.
  /// </summary>
  public ExternalProgressBarMatrixLayer ( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false ) {
    bool __InitSuccessful = false;
    try {
      ++m_InUpdate;
      _VCL_InitializeDefaults( (bool)((root != null)), true );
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
  /// Chains to the element constructor that opens nothing, so the layer's class is the only native
  /// object opened, with m_InUpdate raised.
  /// </summary>
  public ExternalProgressBarMatrixLayer ( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false ) {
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
  /// Unlike the two constructors above, the element constructor reached here runs its own
  /// initialization with Opened false before this class's initialization runs.
  /// </summary>
  public ExternalProgressBarMatrixLayer ( bool FormInitSection ) : base( FormInitSection ) {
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
  public ExternalProgressBarMatrixLayer ( System.ComponentModel.IComponent root ) : base( root ) {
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
  /// Opened is true here, and the element constructor it chains to also passes Opened true, so no
  /// native object is opened.
  /// </summary>
  public ExternalProgressBarMatrixLayer ( int __unnamed000 ) : base( (int)(100) ) {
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
  /// <summary>
  /// Opens the layer's native class without raising m_InUpdate, after the element's
  /// parameterless-style chain has run with Opened false.
  /// </summary>
  public ExternalProgressBarMatrixLayer () : base( (int)(100) ) {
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
}
}
