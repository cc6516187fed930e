using System;
using System.Runtime.InteropServices;
using System.Drawing.Design;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Vcl;
using Vcl.Native;
using Ixvotix.SignalLab;
using Ixvotix.Design.InstrumentLab;

namespace Ixvotix.InstrumentLab
{
    [Description("Component element drawing internal data linear gauge."), ToolboxItem( false )]
    [TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
    public partial class LinearGaugeElement : BasicLinearGaugeElement
    {

        ///<summary><p>Defines the type of the color for the component.</p></summary>
        protected override int GetIntColorType() { return 2; }

        /// <summary>
        /// Backing field for Position; replaced as a whole on every assignment and on every default
        /// initialization, never changed in place.
        /// </summary>
        ElementOffsets __m_VCL_Position;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Description("Specifies the X,Y position of the element."), Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
        public ElementOffsets Position
        {
            // Returns the current wrapper; it is null only if initialization never ran.
            get { return (ElementOffsets)__m_VCL_Position; }
            set
            {
                // Detach the previous wrapper from the child list before creating its replacement,
                // so the list never holds two Position entries.
                Remove_VCL_Child( __m_VCL_Position );
                __m_VCL_Position = new ElementOffsets( this, "Position", value ); 
            }
        }

        ///<summary><p>Destroys the internal storge.</p></summary>
        public override void VCL_DestroyIntStorge()
        {
            // Both child wrappers must drop their own storage before the base does; a null field
            // here would throw, so this relies on initialization having created both.
            __m_VCL_Position.VCL_DestroyIntStorge();
            __m_VCL_Size.VCL_DestroyIntStorge();
            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Creates the native instance after construction. It does nothing while an update is in
        /// progress, because the constructor that raised m_InUpdate already opened the element.
        /// </summary>
        public override void MakeVCLInstance( [MarshalAs( UnmanagedType.U1 )] bool FromAddRange )
        {
            if( m_InUpdate != 0 )
                return;

            // Passing false for Opened makes initialization open a fresh native element named
            // after this class.
            _VCL_InitializeDefaults(false, false);
            // Storage is kept when called from an AddRange, so values held before the handle
            // existed can still be copied in later.
            if( ! FromAddRange )
                VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Backing field for Size; same replace-on-assign rule as Position.
        /// </summary>
        Element2DSize __m_VCL_Size;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Description("Specifies the size of the element."), Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
        public Element2DSize Size
        {
            get { return (Element2DSize)__m_VCL_Size; }
            set
            {
                // Detach the previous Size wrapper first so the child list keeps one Size entry.
                Remove_VCL_Child( __m_VCL_Size );
                __m_VCL_Size = new Element2DSize( this, "Size", value ); 
            }
        }

        ///<summary><p>Initializes the defaults values.</p></summary>
        ///<para><param name="FormInitSection">Specifies if the component will be initilalized in the initialization section. Typically true if the component is Instantiated in the constructor, or false if the component if Instantiated as a Delphi Form.</param></para>
        ///<para><param name="Opened">Specifies if the element is already opened.</param></para>
        protected void _VCL_InitializeDefaults( [MarshalAs( UnmanagedType.U1 )] bool FormInitSection, [MarshalAs( UnmanagedType.U1 )] bool Opened )
        {
            // Load the native library before any native call; OpenVcl and the property reads below
            // depend on it.
            Native.TILLinearGaugeElement._LoagVCLLibrary_();
            // Open only when this class is the most derived one. Derived classes open their own
            // native type and then call here with Opened true, so each instance is opened exactly
            // once.
            if( ! Opened ) OpenVcl( "TILLinearGaugeElement", FormInitSection, m_FromDesignMode || (m_InUpdate == 0) );
            // A zero handle means no native element exists yet, so the color cannot be read.
            if( Get_VCL_Handle() != 0 )
            {
                // Setting BackColor can change fInInit as a side effect; saving it and restoring
                // it afterwards keeps the init state as it was.
                bool __fInInit = fInInit;
                ((Control)this).BackColor = Vcl.Native.Access.GetFromAlphaColorVCL( Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" ) );
                fInInit = __fInInit;
            }
            // Child wrappers are rebuilt on every initialization so they bind to the current
            // native handle, not to one from an earlier instance.
            Remove_VCL_Child( __m_VCL_Position );
            __m_VCL_Position = new ElementOffsets( this, "Position" );
            Remove_VCL_Child( __m_VCL_Size );
            __m_VCL_Size = new Element2DSize( this, "Size" );
            // The base is always told the element is already open, which stops it from opening a
            // second native element.
            base._VCL_InitializeDefaults( FormInitSection, true );
        }

        ///<summary><p>Constructor of the class.&lt;/br&gt;&lt;param name="root"&gt;Used to initialize the owner of the component. Typically it is specified when the component is Instantialize in the constructor(using C++ code). If the component is Instantialized in the Delphi form, it is always nil.&lt;/param&gt;&lt;/br&gt;&lt;param name="FormInitSection"&gt;Specifies if the component will be initilalized in the initialization section. Typically true if the component is Instantiated in the constructor, or false if the component if Instantiated as a Delphi Form.&lt;/param&gt;</p></summary>
        public LinearGaugeElement( System.ComponentModel.IComponent root, [MarshalAs( UnmanagedType.U1 )] bool FormInitSection, [MarshalAs( UnmanagedType.U1 )] bool __unnamed002 ): base(root, FormInitSection, false)
        {
            // If initialization throws, the finally block disposes the partly built component so
            // no native handle or child is leaked.
            bool success = false;
            try
            {
            // Raising m_InUpdate makes MakeVCLInstance return early while defaults are applied; it
            // is not lowered if an exception is thrown.
            m_InUpdate ++;
            // With an owner, FormInitSection is forced to true and Opened is true, so no new
            // native element is opened here.
            _VCL_InitializeDefaults( root == null ? FormInitSection : true, true );
            m_InUpdate --;
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        ///<summary><p>Constructor of the class.&lt;/br&gt;&lt;param name="root"&gt;Used to initialize the owner of the component. Typically it is specified when the component is Instantialize in the constructor(using C++ code). If the component is Instantialized in the Delphi form, it is always nil.&lt;/param&gt;&lt;/br&gt;&lt;param name="FormInitSection"&gt;Specifies if the component will be initilalized in the initialization section. Typically true if the component is Instantiated in the constructor, or false if the component if Instantiated as a Delphi Form.&lt;/param&gt;</p></summary>
        public LinearGaugeElement( System.ComponentModel.IComponent root, [MarshalAs( UnmanagedType.U1 )] bool FormInitSection ): base(root, FormInitSection, false)
        {
            bool success = false;
            try
            {
            m_InUpdate ++;
            // With an owner, FormInitSection becomes true; without one the caller's value is
            // used.
            _VCL_InitializeDefaults( root == null ? FormInitSection : true, false );
            m_InUpdate --;
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        ///<summary><p>Constructor of the class.&lt;/br&gt;&lt;param name="FormInitSection"&gt;Specifies if the component will be initilalized in the initialization section. Typically true if the component is Instantiated in the constructor, or false if the component if Instantiated as a Delphi Form.&lt;/param&gt;</p></summary>
        public LinearGaugeElement( [MarshalAs( UnmanagedType.U1 )] bool FormInitSection )
            : base(FormInitSection)
        {
            bool success = false;
            try
            {
            // Runs without m_InUpdate, so the open flag passed to OpenVcl is true unless the base
            // left an update pending.
            _VCL_InitializeDefaults( FormInitSection, false );
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        ///<summary><p>Constructor of the class.&lt;/br&gt;&lt;param name="root"&gt;Used to initialize the owner of the component. Typically it is specified when the component is Instantialize in the constructor(using C++ code). If the component is Instantialized in the Delphi form, it is always nil.&lt;/param&gt;&lt;/br&gt;&lt;param name="FormInitSection"&gt;Specifies if the component will be initilalized in the initialization section. Typically true if the component is Instantiated in the constructor, or false if the component if Instantiated as a Delphi Form.&lt;/param&gt;</p></summary>
        public LinearGaugeElement( System.ComponentModel.IComponent root )
            : base(root)
        {
            bool success = false;
            try
            {
            m_InUpdate ++;
            // Whether an owner was given alone decides FormInitSection.
            _VCL_InitializeDefaults( root == null ? false : true, false );
            m_InUpdate --;
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        ///<summary><p>Constructor of the class.</p></summary>
        public LinearGaugeElement( int dummy ): base(100)
        {
            bool success = false;
            try
            {
            // Opened is true, so this path never opens a native element itself.
            _VCL_InitializeDefaults( false, true );
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        ///<summary><p>Constructor of the class.</p></summary>
        public LinearGaugeElement() : base(100)
        {
            bool success = false;
            try
            {
            _VCL_InitializeDefaults( false, false );
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        /// <summary>
        /// Does nothing if the component is already disposed, so calling Dispose twice does not
        /// dispose the children twice.
        /// </summary>
        private void InternalDispose()
        {
            if( m_IsDisposed ) return;
            if( __m_VCL_Position != null ) ((IDisposable)__m_VCL_Position).Dispose();
            if( __m_VCL_Size != null ) ((IDisposable)__m_VCL_Size).Dispose();
        }

        /// <summary>
        /// On the finalizer path (Disposing false) managed children are not touched; only the base
        /// cleans up.
        /// </summary>
        protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool Disposing )
        {
            if( !Disposing )
            {
                base.Dispose( false );
                return;
            }

            // The base is disposed even if disposing a child throws.
            try { InternalDispose(); }
            finally { base.Dispose( true ); }
        }

    }
}
