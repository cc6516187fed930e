/*
 * Wraps a native angular gauge element reached through a handle. It exposes Value, Max and Min as
 * doubles, plus an OpenWire input pin. Each property reads and writes the native object by
 * property name when this wrapper owns a handle. Otherwise it uses a private temporary storage
 * object, so values set before a native object exists are kept. VCL_PopulateStorage copies live
 * native values into storage, and VCL_PopulateFromStorage writes assigned stored values back and
 * drops the storage. Constructors and MakeVCLInstance run _VCL_InitializeDefaults, which opens the
 * native object, copies its Color into BackColor, and creates and registers the pin before passing
 * control to the base class.
 */
namespace Ixvotix.InstrumentLab
{
    using System;
    using System.Runtime.InteropServices;
    using Vcl;
    using Vcl.Native;
    using OpenWire.Proxy;
    using System.ComponentModel;
    using System.Drawing;

    [ToolboxItem(false)]
    [Description("Component element drawing external data angular gauge.")]
    [TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
    public class ExternalAngularGaugeElement : AngularGaugeElement
    {
        /// <summary>
        /// Rebuilds the native side only while no update is in progress (m_InUpdate is 0). A call
        /// that does not come from an add-range operation then discards the temporary storage
        /// through VCL_DestroyIntStorge; an add-range call keeps it.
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
        /// Loads the native library, then opens a native object named
        /// TILExternalAngularGaugeElement unless Opened says one is already open. The third OpenVcl
        /// argument is false only outside design mode while m_InUpdate is nonzero, which holds
        /// inside the root-taking constructors that raise the counter.
        /// </summary>
        protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
        {
            Ixvotix.InstrumentLab.Native.TILExternalAngularGaugeElement._LoagVCLLibrary_();
            if( ! Opened )
                OpenVcl( "TILExternalAngularGaugeElement", FormInitSection, ! ( ! m_FromDesignMode && m_InUpdate != 0 ) );
            // Color is read only when a native handle exists. fInInit is saved before the
            // BackColor assignment and restored after it, so setting BackColor cannot leave the
            // init flag changed.
            if (this.Get_VCL_Handle() != 0)
    {
                bool VCL_prev_InInit = fInInit;
                uint VCL_Result = Access.VCL_GetCardinalProperty(this.Get_VCL_Handle(), "Color");
                this.BackColor = Access.GetFromAlphaColorVCL(VCL_Result);
                fInInit = VCL_prev_InInit;
            }
            // The pin is created here rather than in its field initializer, so each call of this
            // method installs a freshly built, registered pin in the field.
            __m_VCL_InputPin = new SinkPin( this, "InputPin" );
            Pin.OWPinRegister( InputPin );
            // Opened is passed as true so the base class does not open a second native object for
            // the one just opened under this class name.
            base._VCL_InitializeDefaults( FormInitSection, true );
        }

        protected override int GetIntColorType() { int VCL_Result = 2 /* Ixvotix.Color */; return VCL_Result; }
        /// <summary>
        /// Storage mode is defined only by whether the storage object exists; the Value, Max and
        /// Min accessors branch on the same field.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] public override bool Get_Has_Storage() { int VCL_Result; VCL_Result = __VCL_TMP_Storage__ != null ? 1 : 0; return VCL_Result != 0; }
        /// <summary>
        /// Creates storage only when none exists, so a second call keeps the earlier snapshot.
        /// Value, Max and Min are read before the new object is stored in the field, so the getters
        /// still see null storage and fetch from the native handle. Without an own handle the slots
        /// stay unassigned.
        /// </summary>
        public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
        {
            if (__VCL_TMP_Storage__ == null)
        {
                __T_VCL_TMP_STORAGE__ StorageObject = new __T_VCL_TMP_STORAGE__();
                if (this.Get_Own_Handle() != 0)
            {
                    StorageObject.Value.Set( /* COMPILED_IGNORE_CONST_SET_WARN */ Value );
                    StorageObject.Max.Set( /* COMPILED_IGNORE_CONST_SET_WARN */ Max );
                    StorageObject.Min.Set( /* COMPILED_IGNORE_CONST_SET_WARN */ Min );
                }
                __VCL_TMP_Storage__ = StorageObject;
            }
            base.VCL_PopulateStorage(InvalidateHandle);
        }

        public override void VCL_PopulateFromStorage()
        {
            // Runs only when an own handle exists and storage is present. The field is cleared
            // before the assignments, so each setter takes its native branch instead of writing
            // back into storage. Unassigned slots are skipped, keeping the native value. Example:
            // only Max set to 50 while detached gives one native write of Max and leaves Value and
            // Min as they are.
            if (( this.Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
        {
                __T_VCL_TMP_STORAGE__ StorageObject = __VCL_TMP_Storage__;
                __VCL_TMP_Storage__ = null;
                if (StorageObject.Value.IsAssigned()) {
                    Value = StorageObject.Value.Get();
                    }
                if (StorageObject.Max.IsAssigned()) {
                    Max = StorageObject.Max.Get();
                    }
                if (StorageObject.Min.IsAssigned()) {
                    Min = StorageObject.Min.Get();
                    }
                // VCL Support >>
                (StorageObject as IDisposable)?.Dispose();
            }
            base.VCL_PopulateFromStorage();
        }

        /// <summary>
        /// The setter wraps the assigned pin in a new SinkPin bound to this component under the
        /// name InputPin, stores it in the field and registers it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("The real or ranged real input pin of the component.")]
        [Category("OpenWire")]
        [Browsable(true)]
        public OpenWire.Proxy.SinkPin InputPin
        {
            get { OpenWire.Proxy.SinkPin VCL_Result = __m_VCL_InputPin; return VCL_Result; }
            set { __m_VCL_InputPin = new SinkPin(this, "InputPin", value); Pin.OWPinRegister(InputPin); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Editor(typeof(Design.InstrumentLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Specifies the value of the component.")]
        public double Value
        {
            // Lookup order is temporary storage, then the native "Value" property when an own
            // handle exists, else 0. While storage exists the native object is not consulted, even
            // if a handle is present.
            get { double VCL_Result; if (__VCL_TMP_Storage__ != null) { VCL_Result = __VCL_TMP_Storage__.Value.Get(); } else { if (this.Get_Own_Handle() != 0) { double VCL_PropertyResult = Access.VCL_GetDoubleProperty(this.Get_VCL_Handle(), "Value"); VCL_Result = VCL_PropertyResult; } else VCL_Result = 0; } return VCL_Result; }
            set {
            // With no own handle and no storage yet, storage is created first so the value is held
            // in a slot. When storage exists for any reason the value goes there; otherwise it is
            // written to the native property.
            if (( this.Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            if (__VCL_TMP_Storage__ != null) { __VCL_TMP_Storage__.Value.Set( /* COMPILED_IGNORE_CONST_SET_WARN */ value); }
            else { Access.VCL_SetDoubleProperty(this.Get_VCL_Handle(), "Value", value); }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Editor(typeof(Design.InstrumentLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Specifies the maximal value the component can hold.")]
        public double Max
        {
            // Same three-step lookup as Value: storage slot, then the native "Max" property, else
            // 0.
            get { double VCL_Result; if (__VCL_TMP_Storage__ != null) { VCL_Result = __VCL_TMP_Storage__.Max.Get(); } else { if (this.Get_Own_Handle() != 0) { double VCL_PropertyResult = Access.VCL_GetDoubleProperty(this.Get_VCL_Handle(), "Max"); VCL_Result = VCL_PropertyResult; } else VCL_Result = 0; } return VCL_Result; }
            set {
            // Same routing as the Value setter: a detached object gets storage created, and
            // storage takes precedence over the native write.
            if (( this.Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            if (__VCL_TMP_Storage__ != null) { __VCL_TMP_Storage__.Max.Set( /* COMPILED_IGNORE_CONST_SET_WARN */ value); }
            else { Access.VCL_SetDoubleProperty(this.Get_VCL_Handle(), "Max", value); }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Editor(typeof(Design.InstrumentLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Specifies the minimal value the component can hold.")]
        public double Min
        {
            // Same three-step lookup as Value: storage slot, then the native "Min" property, else
            // 0.
            get { double VCL_Result; if (__VCL_TMP_Storage__ != null) { VCL_Result = __VCL_TMP_Storage__.Min.Get(); } else { if (this.Get_Own_Handle() != 0) { double VCL_PropertyResult = Access.VCL_GetDoubleProperty(this.Get_VCL_Handle(), "Min"); VCL_Result = VCL_PropertyResult; } else VCL_Result = 0; } return VCL_Result; }
            set {
            if (( this.Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            if (__VCL_TMP_Storage__ != null) { __VCL_TMP_Storage__.Min.Set( /* COMPILED_IGNORE_CONST_SET_WARN */ value); }
            else { Access.VCL_SetDoubleProperty(this.Get_VCL_Handle(), "Min", value); }
            }
        }

        /// <summary>
        /// Registers this class's input pin before the base class registers its own pins.
        /// </summary>
        public override void _VCL_RegisterPins()
        {
            Pin.OWPinRegister( InputPin );
            base._VCL_RegisterPins();
        }

        /// <summary>
        /// Removes the input pin's registration before the base class unregisters its pins.
        /// </summary>
        public override void _VCL_UnRegisterPins()
        {
            Pin.OWPinDeleted( InputPin );
            base._VCL_UnRegisterPins();
        }

        /// <summary>
        /// Drops pending stored values without writing them to the native object, then lets the
        /// base class clear its own storage.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            if (__VCL_TMP_Storage__ != null)
        {
                // VCL Support >>
                (__VCL_TMP_Storage__ as IDisposable)?.Dispose();
                __VCL_TMP_Storage__ = null;
            }
            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Passes Opened as true, so this constructor's initialization does not call OpenVcl. The
        /// FormInitSection used for initialization is whether root is non-null; the FormInitSection
        /// argument itself goes only to the base constructor.
        /// </summary>
        public ExternalAngularGaugeElement( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool unnamed002 ) : base( root, FormInitSection, false )
        {
            // If initialization throws, the flag stays false and the finally block calls
            // base.Dispose(true) directly, which does not run this class's IXVOTIX_DESTRUCTOR.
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
        /// Unlike the three-argument form, this passes Opened as false, so a native object named
        /// for this class is opened while m_InUpdate is raised.
        /// </summary>
        public ExternalAngularGaugeElement( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( root, FormInitSection, false )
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
        /// Uses the caller's FormInitSection for initialization and does not raise m_InUpdate
        /// around it.
        /// </summary>
        public ExternalAngularGaugeElement( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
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
        /// Follows the two-argument root constructor's path, with FormInitSection taken from
        /// whether root is non-null and Opened passed as false.
        /// </summary>
        public ExternalAngularGaugeElement( System.ComponentModel.IComponent root ) : base( root )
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
        /// Passes Opened as true, so no native object is opened here; the matrix layer's
        /// parameterless and int constructors chain to this overload and open their own.
        /// </summary>
        public ExternalAngularGaugeElement( int VCL_Dummy ) : base( 100 )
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
        /// Opens a native object under this class name, with FormInitSection false and m_InUpdate
        /// not raised.
        /// </summary>
        public ExternalAngularGaugeElement() : base( 100 )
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
        /// <summary>
        /// Null while values live in the native object; non-null routes every Value, Max and Min
        /// read and write to its slots.
        /// </summary>
        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

        /// <summary>
        /// One slot per property. Each slot records whether it was assigned (IsAssigned) as well as
        /// its value, so VCL_PopulateFromStorage writes back only what was set.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public VclTmpStorage<double> Value;
            public VclTmpStorage<double> Max;
            public VclTmpStorage<double> Min;
        }

        private OpenWire.Proxy.SinkPin __m_VCL_InputPin = null;

        /// <summary>
        /// Guarded by m_IsDisposed. Storage and pin are disposed only when they implement
        /// IDisposable, and the pin's OpenWire registration is removed before the pin is disposed.
        /// </summary>
        private void IXVOTIX_DESTRUCTOR()
        {
            if (!m_IsDisposed)
        {
                // VCL Support >>
                if (__VCL_TMP_Storage__ != null)
                {
                    (__VCL_TMP_Storage__ as IDisposable)?.Dispose();
                }
                OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
                // VCL Support >>
                (__m_VCL_InputPin as IDisposable)?.Dispose();
            }
        }

        /// <summary>
        /// For true, base disposal sits in finally so it runs even when IXVOTIX_DESTRUCTOR throws;
        /// for false only the base runs.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool Value)
        {
            if (Value)
        {
                try
                {
                    IXVOTIX_DESTRUCTOR();
                }
                finally
                {
                    base.Dispose( true );
                }
            }
            else
                base.Dispose( false );
        }
    }
}
