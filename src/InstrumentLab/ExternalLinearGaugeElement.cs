using System;
using System.Runtime.InteropServices;
using System.Drawing.Design;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Vcl;
using Vcl.Native;
using OpenWire.Proxy;
using Ixvotix.Design.InstrumentLab;

namespace Ixvotix.InstrumentLab
{
    [Description("Component element drawing external data linear gauge."), ToolboxItem( false )]
    [TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
    public partial class ExternalLinearGaugeElement : LinearGaugeElement
    {

        ///<summary><p>Defines the type of the color for the component.</p></summary>
        protected override int GetIntColorType() { return 2; }

        /// <summary>
        /// Sink pin through which the external value arrives; it is recreated on every
        /// initialization.
        /// </summary>
        OpenWire.Proxy.SinkPin __m_VCL_InputPin;
        [Category("OpenWire"), Description("The real or ranged real input pin of the component."), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ), Browsable( true )]
        public OpenWire.Proxy.SinkPin InputPin
        {
            get { return (OpenWire.Proxy.SinkPin)__m_VCL_InputPin; }
            set
            {
                // Assigning a pin builds a new proxy from the given one and registers it at once,
                // so it takes part in the data flow straight away.
                __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
                Pin.OWPinRegister( InputPin );			
            }
        }

        /// <summary>
        /// Holds Value, Max and Min while no native handle exists; each slot records whether it was
        /// ever set, so only set values are copied in later.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public VclTmpStorage<double> Value;
            public VclTmpStorage<double> Max;
            public VclTmpStorage<double> Min;
        }
        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
        ///<summary><p>The pin value.</p></summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Description("Specifies the value of the component."), Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
        public double Value
        {
            // Read order: pending storage first, then the native property, and 0 when neither
            // exists.
            get { return __VCL_TMP_Storage__ != null ? __VCL_TMP_Storage__.Value.Get() : Get_Own_Handle() != 0 ? Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Value" ) : 0d; }
            // Without an own handle the value is stored for later; storage is created on the first
            // such write. With a handle but storage still present, writes go to storage so they
            // are not lost before the values are copied in.
            set { if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null ) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__(); if( __VCL_TMP_Storage__ != null ) __VCL_TMP_Storage__.Value.Set( value ); else Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Value", value ); }
        }

        ///<summary><p>The Maximum value of the component.</p></summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Description("Specifies the maximal value the component can hold."), Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
        public double Max
        {
            // Same order as Value: storage, then native, then 0.
            get { return __VCL_TMP_Storage__ != null ? __VCL_TMP_Storage__.Max.Get() : Get_Own_Handle() != 0 ? Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Max" ) : 0d; }
            // Same deferral rule as Value. Max is stored separately from Min, and no ordering
            // between them is enforced here.
            set { if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null ) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__(); if( __VCL_TMP_Storage__ != null ) __VCL_TMP_Storage__.Max.Set( value ); else Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Max", value ); }
        }

        ///<summary><p>The Minimum value of the component.</p></summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Description("Specifies the minimal value the component can hold."), Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
        public double Min
        {
            // Same order as Value: storage, then native, then 0.
            get { return __VCL_TMP_Storage__ != null ? __VCL_TMP_Storage__.Min.Get() : Get_Own_Handle() != 0 ? Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Min" ) : 0d; }
            // Same deferral rule as Value.
            set { if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null ) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__(); if( __VCL_TMP_Storage__ != null ) __VCL_TMP_Storage__.Min.Set( value ); else Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Min", value ); }
        }

        ///<summary><p>Registers the component's pins.</p></summary>
        public override void _VCL_RegisterPins()
        {
            // Register this class's pin before the base registers its own pins.
            Pin.OWPinRegister( InputPin );
            base._VCL_RegisterPins();
        }

        ///<summary><p>Unregisters the component's pins.</p></summary>
        public override void _VCL_UnRegisterPins()
        {
            // Unregister this pin before the base unregisters its pins, the reverse of
            // registration in effect.
            Pin.OWPinDeleted( InputPin );
            base._VCL_UnRegisterPins();
        }

        ///<summary><p>Destroys the internal storge.</p></summary>
        public override void VCL_DestroyIntStorge()
        {
            // Any pending Value, Max and Min are discarded, not applied.
            if( __VCL_TMP_Storage__ != null ) { if( __VCL_TMP_Storage__ is IDisposable ) ((IDisposable)__VCL_TMP_Storage__).Dispose(); __VCL_TMP_Storage__ = null; }
            base.VCL_DestroyIntStorge();
        }

        ///<summary><p>Populates the internal storge.</p></summary>
        ///<para><param name="InvalidateHandle">Specifies if the component's handle should be invalidated.</param></para>
        public override void VCL_PopulateStorage( [MarshalAs( UnmanagedType.U1 )] bool InvalidateHandle )
        {
            // Existing storage is kept so that values set earlier are not overwritten.
            if( __VCL_TMP_Storage__ == null )
            {
                __T_VCL_TMP_STORAGE__ __storage__ = new __T_VCL_TMP_STORAGE__();

                // With a live handle, take a snapshot of the current native values; with no handle
                // the slots stay unassigned.
                if( Get_Own_Handle() != 0 )
                {
                    // The getters read native values here because storage is still null at this
                    // point.
                    __storage__.Value.Set( Value );
                    __storage__.Max.Set( Max );
                    __storage__.Min.Set( Min );
                }

                // Publish the storage only after it is filled, or the getters above would read the
                // empty storage.
                __VCL_TMP_Storage__ = __storage__;
            }
            base.VCL_PopulateStorage( InvalidateHandle );
        }

        ///<summary><p>Populates the component from the internal storage.</p></summary>
        public override void VCL_PopulateFromStorage()
        {
            // Apply only when a handle exists to receive the values.
            if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
            {
                // Clear the field before assigning, so the setters write to the native element and
                // do not store the values again.
                __T_VCL_TMP_STORAGE__ __storage__ = __VCL_TMP_Storage__; __VCL_TMP_Storage__ = null;
                // Unassigned slots are skipped, so native defaults stay in place for them.
                if( __storage__.Value.IsAssigned() )
                    Value = __storage__.Value.Get();
                if( __storage__.Max.IsAssigned() )
                    Max = __storage__.Max.Get();
                if( __storage__.Min.IsAssigned() )
                    Min = __storage__.Min.Get();
                // The storage has been detached from the field, so it is disposed here directly.
                if( __storage__ is IDisposable ) ((IDisposable)__storage__).Dispose();
            }
            base.VCL_PopulateFromStorage();
        }

        /// <summary>
        /// Same early return and storage rule as in LinearGaugeElement.
        /// </summary>
        public override void MakeVCLInstance( [MarshalAs( UnmanagedType.U1 )] bool FromAddRange )
        {
            if( m_InUpdate != 0 )
                return;

            _VCL_InitializeDefaults(false, false);
            if( ! FromAddRange )
                VCL_DestroyIntStorge();
        }

        ///<summary><p>Used internally to check if the component has a storage to be populated after the internal handle is finalized.</p><returns><p>Returns a boolean value indicating that there is a storge for the component to be populated if it has an internal handle, or false if no storage is available.</p></returns></summary>
        [return:MarshalAs( UnmanagedType.U1 )]
        public override bool Get_Has_Storage() { return __VCL_TMP_Storage__ != null; }

        ///<summary><p>Initializes the defaults values.</p></summary>
        ///<para><param name="FormInitSection">Specifies if the component will be initilalized in the initialization section. Typically true if the component is Instantiated in the constructor, or false if the component if Instantiated as a Delphi Form.</param></para>
        ///<para><param name="Opened">Specifies if the element is already opened.</param></para>
        protected void _VCL_InitializeDefaults( [MarshalAs( UnmanagedType.U1 )] bool FormInitSection, [MarshalAs( UnmanagedType.U1 )] bool Opened )
        {
            // Opens the external gauge native type; the LinearGaugeElement initialization is then
            // called with Opened true.
            Native.TILExternalLinearGaugeElement._LoagVCLLibrary_();
            if( ! Opened ) OpenVcl( "TILExternalLinearGaugeElement", FormInitSection, m_FromDesignMode || (m_InUpdate == 0) );
            if( Get_VCL_Handle() != 0 )
            {
                // Keep fInInit unchanged across the BackColor assignment.
                bool __fInInit = fInInit;
                ((Control)this).BackColor = Vcl.Native.Access.GetFromAlphaColorVCL( Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" ) );
                fInInit = __fInInit;
            }
            // A new pin is registered on each initialization; the earlier pin, if any, is not
            // unregistered here.
            __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
            Pin.OWPinRegister( InputPin );
            // Hands over to LinearGaugeElement, which rebuilds Position and Size.
            base._VCL_InitializeDefaults( FormInitSection, true );
        }

        ///<summary><p>Constructor of the class.&lt;/br&gt;&lt;param name="root"&gt;Used to initialize the owner of the component. Typically it is specified when the component is Instantialize in the constructor(using C++ code). If the component is Instantialized in the Delphi form, it is always nil.&lt;/param&gt;&lt;/br&gt;&lt;param name="FormInitSection"&gt;Specifies if the component will be initilalized in the initialization section. Typically true if the component is Instantiated in the constructor, or false if the component if Instantiated as a Delphi Form.&lt;/param&gt;</p></summary>
        public ExternalLinearGaugeElement( System.ComponentModel.IComponent root, [MarshalAs( UnmanagedType.U1 )] bool FormInitSection, [MarshalAs( UnmanagedType.U1 )] bool __unnamed002 ): base(root, FormInitSection, false)
        {
            // Disposes the partly built component on failure.
            bool success = false;
            try
            {
            // Suppresses MakeVCLInstance while defaults are applied.
            m_InUpdate ++;
            // Owner given: FormInitSection forced true, element already opened.
            _VCL_InitializeDefaults( root == null ? FormInitSection : true, true );
            m_InUpdate --;
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        ///<summary><p>Constructor of the class.&lt;/br&gt;&lt;param name="root"&gt;Used to initialize the owner of the component. Typically it is specified when the component is Instantialize in the constructor(using C++ code). If the component is Instantialized in the Delphi form, it is always nil.&lt;/param&gt;&lt;/br&gt;&lt;param name="FormInitSection"&gt;Specifies if the component will be initilalized in the initialization section. Typically true if the component is Instantiated in the constructor, or false if the component if Instantiated as a Delphi Form.&lt;/param&gt;</p></summary>
        public ExternalLinearGaugeElement( System.ComponentModel.IComponent root, [MarshalAs( UnmanagedType.U1 )] bool FormInitSection ): base(root, FormInitSection, false)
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
        public ExternalLinearGaugeElement( [MarshalAs( UnmanagedType.U1 )] bool FormInitSection )
            : base(FormInitSection)
        {
            bool success = false;
            try
            {
            // Opens the native element with the caller's FormInitSection.
            _VCL_InitializeDefaults( FormInitSection, false );
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        ///<summary><p>Constructor of the class.&lt;/br&gt;&lt;param name="root"&gt;Used to initialize the owner of the component. Typically it is specified when the component is Instantialize in the constructor(using C++ code). If the component is Instantialized in the Delphi form, it is always nil.&lt;/param&gt;&lt;/br&gt;&lt;param name="FormInitSection"&gt;Specifies if the component will be initilalized in the initialization section. Typically true if the component is Instantiated in the constructor, or false if the component if Instantiated as a Delphi Form.&lt;/param&gt;</p></summary>
        public ExternalLinearGaugeElement( System.ComponentModel.IComponent root )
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
        public ExternalLinearGaugeElement( int dummy ): base(100)
        {
            bool success = false;
            try
            {
            // Opened true: no native element is opened on this path.
            _VCL_InitializeDefaults( false, true );
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        ///<summary><p>Constructor of the class.</p></summary>
        public ExternalLinearGaugeElement() : base(100)
        {
            bool success = false;
            try
            {
            // Plain construction opens the external gauge native type.
            _VCL_InitializeDefaults( false, false );
            success = true;
            }
            finally { if( ! success ) Dispose( true ); }
        }

        /// <summary>
        /// Does nothing once disposed.
        /// </summary>
        private void InternalDispose()
        {
            if( m_IsDisposed ) return;
            // Storage is disposed here but the field keeps its reference.
            if( __VCL_TMP_Storage__ != null ) { if( __VCL_TMP_Storage__ is IDisposable ) ((IDisposable)__VCL_TMP_Storage__).Dispose(); }
            // Unregister the pin before disposing it so the data flow holds no reference to a
            // disposed pin.
            Pin.OWPinDeleted( InputPin ); if( __m_VCL_InputPin is IDisposable ) ((IDisposable)__m_VCL_InputPin).Dispose();
        }

        protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool Disposing )
        {
            if( !Disposing )
            {
                base.Dispose( false );
                return;
            }

            // The base is disposed even when disposing the pin throws.
            try { InternalDispose(); }
            finally { base.Dispose( true ); }
        }

    }
}
