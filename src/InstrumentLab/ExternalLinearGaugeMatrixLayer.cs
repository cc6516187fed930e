using System.Runtime.InteropServices;
using System.Drawing.Design;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Vcl;
using Vcl.Native;
using Ixvotix.Design.InstrumentLab;

namespace Ixvotix.InstrumentLab
{
    [Description("Matrix layer drawing linear gauge."), ToolboxItem( false )]
    [TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
    public partial class ExternalLinearGaugeMatrixLayer : ExternalLinearGaugeElement
    {

        ///<summary><p>Defines the type of the color for the component.</p></summary>
        protected override int GetIntColorType() { return 2; }

        ///<summary><p>Destroys the internal storge.</p></summary>
        public override void VCL_DestroyIntStorge()
        {
            // Adds no storage of its own; Value, Max and Min storage is handled by
            // ExternalLinearGaugeElement.
            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Skips work while a constructor's update is in progress; storage is kept on AddRange.
        /// </summary>
        public override void MakeVCLInstance( [MarshalAs( UnmanagedType.U1 )] bool FromAddRange )
        {
            if( m_InUpdate != 0 )
                return;

            // Opens the matrix layer native type, not the external element type.
            _VCL_InitializeDefaults(false, false);
            if( ! FromAddRange )
                VCL_DestroyIntStorge();
        }

        ///<summary><p>Initializes the defaults values.</p></summary>
        ///<para><param name="FormInitSection">Specifies if the component will be initilalized in the initialization section. Typically true if the component is Instantiated in the constructor, or false if the component if Instantiated as a Delphi Form.</param></para>
        ///<para><param name="Opened">Specifies if the element is already opened.</param></para>
        protected void _VCL_InitializeDefaults( [MarshalAs( UnmanagedType.U1 )] bool FormInitSection, [MarshalAs( UnmanagedType.U1 )] bool Opened )
        {
            // Load the matrix layer library before opening or reading properties.
            Native.TILExternalLinearGaugeMatrixLayer._LoagVCLLibrary_();
            // Most derived class here, so this is the one place that opens the native element;
            // base classes get Opened true.
            if( ! Opened ) OpenVcl( "TILExternalLinearGaugeMatrixLayer", FormInitSection, m_FromDesignMode || (m_InUpdate == 0) );
            // The color is copied only when a handle exists.
            if( Get_VCL_Handle() != 0 )
            {
                // BackColor assignment may change fInInit; restore it afterwards.
                bool __fInInit = fInInit;
                ((Control)this).BackColor = Vcl.Native.Access.GetFromAlphaColorVCL( Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" ) );
                fInInit = __fInInit;
            }
            // Base initialization creates and registers the input pin and rebuilds Position and
            // Size against this handle.
            base._VCL_InitializeDefaults( FormInitSection, true );
        }

        ///<summary><p>Constructor of the class.&lt;/br&gt;&lt;param name="root"&gt;Used to initialize the owner of the component. Typically it is specified when the component is Instantialize in the constructor(using C++ code). If the component is Instantialized in the Delphi form, it is always nil.&lt;/param&gt;&lt;/br&gt;&lt;param name="FormInitSection"&gt;Specifies if the component will be initilalized in the initialization section. Typically true if the component is Instantiated in the constructor, or false if the component if Instantiated as a Delphi Form.&lt;/param&gt;</p></summary>
        public ExternalLinearGaugeMatrixLayer( System.ComponentModel.IComponent root, [MarshalAs( UnmanagedType.U1 )] bool FormInitSection, [MarshalAs( UnmanagedType.U1 )] bool __unnamed002 ): base(root, FormInitSection, false)
        {
            // Disposes the partly built layer if initialization throws.
            bool success = false;
            try
            {
            // Suppresses MakeVCLInstance during initialization.
            m_InUpdate ++;
            // Owner given: FormInitSection forced true, element already opened.
            _VCL_InitializeDefaults( root == null ? FormInitSection : true, true );
            m_InUpdate --;
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        ///<summary><p>Constructor of the class.&lt;/br&gt;&lt;param name="root"&gt;Used to initialize the owner of the component. Typically it is specified when the component is Instantialize in the constructor(using C++ code). If the component is Instantialized in the Delphi form, it is always nil.&lt;/param&gt;&lt;/br&gt;&lt;param name="FormInitSection"&gt;Specifies if the component will be initilalized in the initialization section. Typically true if the component is Instantiated in the constructor, or false if the component if Instantiated as a Delphi Form.&lt;/param&gt;</p></summary>
        public ExternalLinearGaugeMatrixLayer( System.ComponentModel.IComponent root, [MarshalAs( UnmanagedType.U1 )] bool FormInitSection ): base(root, FormInitSection, false)
        {
            bool success = false;
            try
            {
            m_InUpdate ++;
            // Owner given: FormInitSection true; otherwise the caller's value is used.
            _VCL_InitializeDefaults( root == null ? FormInitSection : true, false );
            m_InUpdate --;
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        ///<summary><p>Constructor of the class.&lt;/br&gt;&lt;param name="FormInitSection"&gt;Specifies if the component will be initilalized in the initialization section. Typically true if the component is Instantiated in the constructor, or false if the component if Instantiated as a Delphi Form.&lt;/param&gt;</p></summary>
        public ExternalLinearGaugeMatrixLayer( [MarshalAs( UnmanagedType.U1 )] bool FormInitSection )
            : base(FormInitSection)
        {
            bool success = false;
            try
            {
            // Opens the matrix layer with the caller's FormInitSection.
            _VCL_InitializeDefaults( FormInitSection, false );
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        ///<summary><p>Constructor of the class.&lt;/br&gt;&lt;param name="root"&gt;Used to initialize the owner of the component. Typically it is specified when the component is Instantialize in the constructor(using C++ code). If the component is Instantialized in the Delphi form, it is always nil.&lt;/param&gt;&lt;/br&gt;&lt;param name="FormInitSection"&gt;Specifies if the component will be initilalized in the initialization section. Typically true if the component is Instantiated in the constructor, or false if the component if Instantiated as a Delphi Form.&lt;/param&gt;</p></summary>
        public ExternalLinearGaugeMatrixLayer( System.ComponentModel.IComponent root )
            : base(root)
        {
            bool success = false;
            try
            {
            m_InUpdate ++;
            // Whether an owner was given decides FormInitSection.
            _VCL_InitializeDefaults( root == null ? false : true, false );
            m_InUpdate --;
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        ///<summary><p>Constructor of the class.</p></summary>
        public ExternalLinearGaugeMatrixLayer( int dummy ): base(100)
        {
            bool success = false;
            try
            {
            // Opened true: this path does not open a native element.
            _VCL_InitializeDefaults( false, true );
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        ///<summary><p>Constructor of the class.</p></summary>
        public ExternalLinearGaugeMatrixLayer() : base(100)
        {
            bool success = false;
            try
            {
            // Plain construction opens the matrix layer native type.
            _VCL_InitializeDefaults( false, false );
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

    }
}
