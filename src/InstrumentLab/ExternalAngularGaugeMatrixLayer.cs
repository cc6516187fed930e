/*
 * Wraps the matrix-layer variant of the external angular gauge element and adds no properties or
 * storage of its own. Value, Max, Min, the input pin and the storage lifecycle all come from
 * ExternalAngularGaugeElement. This class changes which native class name is opened. Its
 * constructors and MakeVCLInstance run this class's _VCL_InitializeDefaults, which opens the
 * native object as TILExternalAngularGaugeMatrixLayer and then passes Opened as true up the chain.
 */
namespace Ixvotix.InstrumentLab
{
    using System.Runtime.InteropServices;
    using Vcl;
    using Vcl.Native;
    using System.ComponentModel;
    using System.Drawing;

    [TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
    [ToolboxItem(false)]
    [Description("Matrix layer drawing angular gauge.")]
    public class ExternalAngularGaugeMatrixLayer : ExternalAngularGaugeElement
    {
        /// <summary>
        /// Same rule as the element: it acts only when m_InUpdate is 0, and a call not coming from
        /// an add-range operation then drops the temporary storage.
        /// </summary>
        public override void MakeVCLInstance([MarshalAs(UnmanagedType.U1)] bool FromAddRange)
        {
            if( m_InUpdate == 0 )
            {
                _VCL_InitializeDefaults( false, false );
                if( ! FromAddRange )
                    VCL_DestroyIntStorge();
            }
        }

        /// <summary>
        /// Hides rather than overrides the element's method, so only callers typed as this class
        /// reach it. It calls the element's version with Opened true, which skips the element's
        /// OpenVcl but still reads Color and creates and registers the input pin.
        /// </summary>
        protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
        {
            Ixvotix.InstrumentLab.Native.TILExternalAngularGaugeMatrixLayer._LoagVCLLibrary_();
            if( ! Opened )
                OpenVcl( "TILExternalAngularGaugeMatrixLayer", FormInitSection, ! ( ! m_FromDesignMode && m_InUpdate != 0 ) );
            // fInInit is kept unchanged around the BackColor assignment, as in the element.
            if (this.Get_VCL_Handle() != 0)
    {
                bool VCL_prev_InInit = fInInit;
                uint VCL_Result = Access.VCL_GetCardinalProperty(this.Get_VCL_Handle(), "Color");
                this.BackColor = Access.GetFromAlphaColorVCL(VCL_Result);
                fInInit = VCL_prev_InInit;
            }
            base._VCL_InitializeDefaults( FormInitSection, true );
        }

        protected override int GetIntColorType() { int VCL_Result = 2 /* Ixvotix.Color */; return VCL_Result; }
        /// <summary>
        /// This level holds no storage, so clearing is forwarded to the element, which drops Value,
        /// Max and Min storage.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// The element's three-argument constructor initializes with Opened true, and this one also
        /// passes true, so neither calls OpenVcl in its own initialization.
        /// </summary>
        public ExternalAngularGaugeMatrixLayer( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool unnamed002 ) : base( root, FormInitSection, false )
        {
            bool VCL_ctor_success = false;
            try
            {
                m_InUpdate = m_InUpdate + 1;
                _VCL_InitializeDefaults( (( root != null )? (true):(false)), true );
                m_InUpdate = m_InUpdate - 1;
                VCL_ctor_success = true;
            }
            finally
            {
                if( ! VCL_ctor_success )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Chains to the element's three-argument constructor, whose initialization passes Opened
        /// true. This constructor then opens the matrix-layer native object with m_InUpdate raised.
        /// </summary>
        public ExternalAngularGaugeMatrixLayer( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( root, FormInitSection, false )
        {
            bool VCL_ctor_success = false;
            try
            {
                m_InUpdate = m_InUpdate + 1;
                _VCL_InitializeDefaults( (( root != null )? (true):(false)), false );
                m_InUpdate = m_InUpdate - 1;
                VCL_ctor_success = true;
            }
            finally
            {
                if( ! VCL_ctor_success )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// The element's bool constructor initializes with Opened false under its own class name
        /// before this body opens the matrix-layer object.
        /// </summary>
        public ExternalAngularGaugeMatrixLayer( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
        {
            bool VCL_ctor_success = false;
            try
            {
                _VCL_InitializeDefaults( FormInitSection, false );
                VCL_ctor_success = true;
            }
            finally
            {
                if( ! VCL_ctor_success )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// The element's root constructor runs its own initialization first; this body then repeats
        /// initialization under the matrix-layer name, with FormInitSection taken from whether root
        /// is non-null.
        /// </summary>
        public ExternalAngularGaugeMatrixLayer( System.ComponentModel.IComponent root ) : base( root )
        {
            bool VCL_ctor_success = false;
            try
            {
                m_InUpdate = m_InUpdate + 1;
                _VCL_InitializeDefaults( (( root != null )? (true):(false)), false );
                m_InUpdate = m_InUpdate - 1;
                VCL_ctor_success = true;
            }
            finally
            {
                if( ! VCL_ctor_success )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Both the element's int constructor and this one pass Opened as true.
        /// </summary>
        public ExternalAngularGaugeMatrixLayer( int VCL_Dummy ) : base( 100 )
        {
            bool VCL_ctor_success = false;
            try
            {
                _VCL_InitializeDefaults( false, true );
                VCL_ctor_success = true;
            }
            finally
            {
                if( ! VCL_ctor_success )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// The element's int constructor passes Opened as true, so the element's initialization
        /// opens nothing and this call opens the matrix-layer object.
        /// </summary>
        public ExternalAngularGaugeMatrixLayer() : base( 100 )
        {
            bool VCL_ctor_success = false;
            try
            {
                _VCL_InitializeDefaults( false, false );
                VCL_ctor_success = true;
            }
            finally
            {
                if( ! VCL_ctor_success )
                    base.Dispose( true );
            }
        }
    }
}
