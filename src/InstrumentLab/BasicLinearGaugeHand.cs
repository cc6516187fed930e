using System.Runtime.InteropServices;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using Vcl;
using Vcl.Native;
using Ixvotix.Design.InstrumentLab;

namespace Ixvotix.InstrumentLab
{
    [ToolboxItem( false )]
	[Description("Abstract base class for linear gauge hands.")]
    public partial class BasicLinearGaugeHand : Ixvotix.SignalLab.DrawComponentElement
    {
        ///<summary><p>Destroys the internal storge.</p></summary>
        public override void VCL_DestroyIntStorge()
        {
            // Hands have no storage of their own; the base handles it.
            base.VCL_DestroyIntStorge();
        }

        ///<summary><p>Initializes the defaults values.</p></summary>
        ///<para><param name="FormInitSection">Specifies if the component will be initilalized in the initialization section. Typically true if the component is Instantiated in the constructor, or false if the component if Instantiated as a Delphi Form.</param></para>
        ///<para><param name="Opened">Specifies if the element is already opened.</param></para>
        protected void _VCL_InitializeDefaults( [MarshalAs( UnmanagedType.U1 )] bool FormInitSection, [MarshalAs( UnmanagedType.U1 )] bool Opened )
        {
            // Opens nothing and always passes Opened true, so the hand relies on a derived class
            // or the base having a native element open.
            base._VCL_InitializeDefaults( FormInitSection, true );
        }

        ///<summary><p>Constructor of the class.&lt;/br&gt;&lt;param name="root"&gt;Used to initialize the owner of the component. Typically it is specified when the component is Instantialize in the constructor(using C++ code). If the component is Instantialized in the Delphi form, it is always nil.&lt;/param&gt;&lt;/br&gt;&lt;param name="FormInitSection"&gt;Specifies if the component will be initilalized in the initialization section. Typically true if the component is Instantiated in the constructor, or false if the component if Instantiated as a Delphi Form.&lt;/param&gt;</p></summary>
        public BasicLinearGaugeHand( System.ComponentModel.IComponent root, [MarshalAs( UnmanagedType.U1 )] bool FormInitSection, [MarshalAs( UnmanagedType.U1 )] bool __unnamed002 ): base(root, FormInitSection, false)
        {
            // Disposes the partly built hand if initialization throws.
            bool success = false;
            try
            {
            // Suppresses MakeVCLInstance while defaults are applied.
            m_InUpdate ++;
            // Owner given: FormInitSection forced true.
            _VCL_InitializeDefaults( root == null ? FormInitSection : true, true );
            m_InUpdate --;
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        ///<summary><p>Constructor of the class.&lt;/br&gt;&lt;param name="root"&gt;Used to initialize the owner of the component. Typically it is specified when the component is Instantialize in the constructor(using C++ code). If the component is Instantialized in the Delphi form, it is always nil.&lt;/param&gt;&lt;/br&gt;&lt;param name="FormInitSection"&gt;Specifies if the component will be initilalized in the initialization section. Typically true if the component is Instantiated in the constructor, or false if the component if Instantiated as a Delphi Form.&lt;/param&gt;</p></summary>
        public BasicLinearGaugeHand( System.ComponentModel.IComponent root, [MarshalAs( UnmanagedType.U1 )] bool FormInitSection ): base(root, FormInitSection, false)
        {
            bool success = false;
            try
            {
            m_InUpdate ++;
            // Owner given: FormInitSection forced true; otherwise the caller's value is used.
            _VCL_InitializeDefaults( root == null ? FormInitSection : true, false );
            m_InUpdate --;
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        ///<summary><p>Constructor of the class.&lt;/br&gt;&lt;param name="FormInitSection"&gt;Specifies if the component will be initilalized in the initialization section. Typically true if the component is Instantiated in the constructor, or false if the component if Instantiated as a Delphi Form.&lt;/param&gt;</p></summary>
        public BasicLinearGaugeHand( [MarshalAs( UnmanagedType.U1 )] bool FormInitSection )
            : base(FormInitSection)
        {
            bool success = false;
            try
            {
            // Runs without m_InUpdate being raised.
            _VCL_InitializeDefaults( FormInitSection, false );
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        ///<summary><p>Constructor of the class.&lt;/br&gt;&lt;param name="container"&gt;Used to initialize the container that will hold the component.&lt;/param&gt;</p></summary>
        public BasicLinearGaugeHand( System.ComponentModel.IContainer container )
            : base(container)
        {
            // Container form: disposed on failure like the other constructors.
            bool success = false;
            try
            {
            m_InUpdate ++;
            // FormInitSection is true only when a container is given; a null container gives
            // false.
            _VCL_InitializeDefaults( container == null ? false : true, false );
            m_InUpdate --;
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        ///<summary><p>Constructor of the class.&lt;/br&gt;&lt;param name="root"&gt;Used to initialize the owner of the component. Typically it is specified when the component is Instantialize in the constructor(using C++ code). If the component is Instantialized in the Delphi form, it is always nil.&lt;/param&gt;&lt;/br&gt;&lt;param name="FormInitSection"&gt;Specifies if the component will be initilalized in the initialization section. Typically true if the component is Instantiated in the constructor, or false if the component if Instantiated as a Delphi Form.&lt;/param&gt;</p></summary>
        public BasicLinearGaugeHand( System.ComponentModel.IComponent root )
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
        public BasicLinearGaugeHand( int dummy ): base(100)
        {
            bool success = false;
            try
            {
            // Opened is true here, and initialization ignores Opened anyway.
            _VCL_InitializeDefaults( false, true );
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        ///<summary><p>Constructor of the class.</p></summary>
        public BasicLinearGaugeHand() : base(100)
        {
            bool success = false;
            try
            {
            // Same as the other paths: initialization never opens a native element for this class.
            _VCL_InitializeDefaults( false, false );
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

    }
}
