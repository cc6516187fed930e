/*
 * Wraps a native thermometer matrix layer for use as a designer component. Every constructor
 * routes through _VCL_InitializeDefaults, which loads the native library, calls OpenVcl by class
 * name unless told the object is already open, and then passes on to the base with Opened true.
 * The m_InUpdate counter is shared with MakeVCLInstance: while a constructor holds it above zero,
 * MakeVCLInstance does nothing. Each constructor disposes the instance if initialization throws.
 */
using Ixvotix.InstrumentLab.Native;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
namespace Ixvotix.InstrumentLab
{// NAMESPACE

//---------------------------------------------------------------------------
[ToolboxItem(false)]
[TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
[Description("Matrix layer drawing thermometer gauge.")]
//---------------------------------------------------------------------------
public class ExternalThermometerMatrixLayer : ExternalThermometerElement
{
    public override void VCL_DestroyIntStorge()
    {
        base.VCL_DestroyIntStorge();
    }

    //---------------------------------------------------------------------------
    public override void MakeVCLInstance( [MarshalAs(UnmanagedType.U1)] bool FromAddRange )
    {
		// A nonzero m_InUpdate means a constructor is between its increment and decrement, and in
		// that window the call returns at once.
		if( m_InUpdate != 0 )
			return;

        // Opened is false, so the initialization step calls OpenVcl itself.
        _VCL_InitializeDefaults(false, false);

        // The internal storage is released only when the call did not come from AddRange.
        if( ! FromAddRange )
            VCL_DestroyIntStorge();
    }
	//---------------------------------------------------------------------------
    protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
    {
        // Runs on every call, before OpenVcl and whether or not OpenVcl is reached.
        TILExternalThermometerMatrixLayer._LoagVCLLibrary_();
        // Opened true means OpenVcl is skipped. Its last argument is true in design mode or when
        // m_InUpdate is zero.
        if (!Opened)
            OpenVcl("TILExternalThermometerMatrixLayer", FormInitSection,m_FromDesignMode || m_InUpdate==0 );

        if( Get_VCL_Handle() != 0 )
        {
            fInInit = fInInit;
        }

        // The base is always called with Opened true, because the opening step is handled at this
        // level.
        base._VCL_InitializeDefaults(FormInitSection, true);
    }

    //---------------------------------------------------------------------------
    public ExternalThermometerMatrixLayer( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002 )
        : base( root, FormInitSection, false )
    {
        // Flag stays false if anything throws, and the finally block then disposes the half-built
        // instance.
        bool Flag = false;
        try
        {
            ++m_InUpdate;
            // A non-null root becomes FormInitSection true. Opened is true here, so this
            // constructor never calls OpenVcl.
            _VCL_InitializeDefaults(root != null, true);
            --m_InUpdate;

            Flag = true;
        }
        finally
        {
            if (!Flag)
                Dispose(true);
        }
    }

    //---------------------------------------------------------------------------
    public ExternalThermometerMatrixLayer( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
        : base( root, FormInitSection, false )
    {
        bool Flag = false;
        try
        {
            ++m_InUpdate;
            // Opened is false, so OpenVcl runs, with its last argument false unless in design
            // mode.
            _VCL_InitializeDefaults(root != null, false);
            --m_InUpdate;

            Flag = true;
        }
        finally
        {
            if (!Flag)
                Dispose(true);
        }
    }

    //---------------------------------------------------------------------------
    public ExternalThermometerMatrixLayer( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
    {
        bool Flag = false;
        try
        {
            // With no m_InUpdate bracket, OpenVcl gets true as its last argument whenever the
            // counter is zero.
            _VCL_InitializeDefaults(FormInitSection, false);
            Flag = true;
        }
        finally
        {
            if (!Flag)
                Dispose(true);
        }
    }

    //---------------------------------------------------------------------------
    public ExternalThermometerMatrixLayer( IComponent root )
        : base( root )
    {
        bool Flag = false;
        try
        {
            ++m_InUpdate;
            _VCL_InitializeDefaults(root != null, false);
            --m_InUpdate;

            Flag = true;
        }
        finally
        {
            if (!Flag)
                Dispose(true);
        }
    }

    //---------------------------------------------------------------------------
    public ExternalThermometerMatrixLayer( int __unnamed000 )
        : base(100)
    {
        bool Flag = false;
        try
        {
            // Opened is true, so OpenVcl is skipped, unlike the parameterless constructor below.
            _VCL_InitializeDefaults(false, true);
            Flag = true;
        }
        finally
        {
            if( ! Flag )
                Dispose( true );
        }
    }

    //---------------------------------------------------------------------------
    public ExternalThermometerMatrixLayer()
        : base(100)
    {
        bool Flag = false;
        try
        {
            // Opened is false, so OpenVcl runs with FormInitSection false.
            _VCL_InitializeDefaults(false, false);
            Flag = true;
        }
        finally
        {
            if( ! Flag )
                Dispose( true );
        }
    }
}

}// NAMESPACE
