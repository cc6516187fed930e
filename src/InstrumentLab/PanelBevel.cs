/*
 * Wraps a panel's bevel properties: a Style enumeration kept in the native object or in temporary
 * storage, and a Width held as a child ElementSize object. Style reads and writes the native
 * integer property when this wrapper owns a handle. Otherwise it uses the storage slot, defaulting
 * to Lowered when neither is available. VCL_PopulateStorage and VCL_PopulateFromStorage move Style
 * between the two places, and VCL_DestroyIntStorge clears storage here and in Width. The
 * constructors differ in how they attach (handle, container, property name), whether they start in
 * storage mode, and whether they copy from another PanelBevel.
 */
namespace Ixvotix.InstrumentLab
{
    using System;
    using System.Runtime.InteropServices;
    using Vcl;
    using Vcl.Native;
    using System.ComponentModel;
    using Ixvotix.SignalLab;

    [ToolboxItem(false)]
    [Description("Panel bevel properties class.")]
    public class PanelBevel : PanelProperty
    {
        [return: MarshalAs(UnmanagedType.U1)] public override bool Get_Has_Storage() { int VCL_Result; VCL_Result = __VCL_TMP_Storage__ != null ? 1 : 0; return VCL_Result != 0; }
        /// <summary>
        /// Creates storage only when absent. Style is read before the field is set, so the getter
        /// still takes the native path. Without an own handle the slot stays unassigned.
        /// </summary>
        public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
        {
            if (__VCL_TMP_Storage__ == null)
        {
                __T_VCL_TMP_STORAGE__ StorageObject = new __T_VCL_TMP_STORAGE__();
                if (this.Get_Own_Handle() != 0)
            {
                    StorageObject.Style.Set( /* COMPILED_IGNORE_CONST_SET_WARN */ Style );
                }
                __VCL_TMP_Storage__ = StorageObject;
            }
            base.VCL_PopulateStorage(InvalidateHandle);
        }

        public override void VCL_PopulateFromStorage()
        {
            // The field is cleared before the assignment so the Style setter writes to the native
            // property rather than back into storage; an unassigned slot leaves the native Style
            // as it is.
            if (( this.Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
        {
                __T_VCL_TMP_STORAGE__ StorageObject = __VCL_TMP_Storage__;
                __VCL_TMP_Storage__ = null;
                if (StorageObject.Style.IsAssigned()) {
                    Style = StorageObject.Style.Get();
                    }
                // VCL Support >>
                (StorageObject as IDisposable)?.Dispose();
            }
            base.VCL_PopulateFromStorage();
        }

        [Browsable(true)]
        [Description("Specifies the Width of the bevel.")]
        [Editor(typeof(Design.InstrumentLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ElementSize Width
        {
            get { ElementSize VCL_Result = __m_VCL_Width; return VCL_Result; }
            // Removes the current Width child from this container before building a replacement
            // that takes the assigned value.
            set { Remove_VCL_Child( __m_VCL_Width ); __m_VCL_Width = new ElementSize( this, "Width", value); }
        }

        [DefaultValue(BevelStyle.Lowered)]
        [Browsable(true)]
        [Description("Specifies the Style of the bevel.")]
        [Editor(typeof(Design.InstrumentLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public BevelStyle Style
        {
        	get
        	{
        		// Lookup order is the storage slot, then the native integer property cast to
        		// BevelStyle, then Lowered, which matches the DefaultValue attribute.
        		if( __VCL_TMP_Storage__ != null )
        			return __VCL_TMP_Storage__.Style.Get();
        		else
        			if( Get_Own_Handle() != 0 )
        				return (BevelStyle)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Style" );
        			else
        				return BevelStyle.Lowered;
        	}
            set {
            // A detached object with no storage gets storage created so the value is kept; storage
            // takes precedence over the native write, which sends the enum as its integer value.
            if (( this.Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            if (__VCL_TMP_Storage__ != null) { __VCL_TMP_Storage__.Style.Set( /* COMPILED_IGNORE_CONST_SET_WARN */ value); }
            else { Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "Style", (int)(value)); }
            }
        }

        /// <summary>
        /// Clears this object's storage, then the Width child's, then the base class's.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            if (__VCL_TMP_Storage__ != null)
        {
                // VCL Support >>
                (__VCL_TMP_Storage__ as IDisposable)?.Dispose();
                __VCL_TMP_Storage__ = null;
            }
            __m_VCL_Width.VCL_DestroyIntStorge();
            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Attaches by handle only and never starts in storage mode; Width starts without a copied
        /// value.
        /// </summary>
        public PanelBevel( int handle ) : base( handle )
        {
            // A throw leaves the flag false, and the finally block releases base resources with
            // base.Dispose(true).
            bool VCL_ctor_success = false;
            try
            {
            __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width");

                VCL_ctor_success = true;
            }
            finally
            {
                if( ! VCL_ctor_success )
                    base.Dispose( true );
            }
        }

        public PanelBevel( Vcl.IVclContainer container, int handle, PanelBevel other ) : base( container, handle, other )
        {
            bool VCL_ctor_success = false;
            try
            {
                // A new bevel starts in storage mode exactly when its container reports storage.
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                // With no source object, Width is created with no value to copy.
                if( other == null )
                {
                    __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width");
                    // Success is set before each early return so the finally block does not
                    // dispose the finished object.
                    VCL_ctor_success = true;
                    return;
                }

            // Width copies other's Width. Style then comes from the first source that applies:
            // other's storage slot, then nothing, then other's live Style.
            __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width", other.Width);
                // With other in storage mode, only an assigned slot is copied; an unassigned one
                // leaves Style at this object's default.
                if( other.__VCL_TMP_Storage__ != null )

                {
                    if (other.__VCL_TMP_Storage__.Style.IsAssigned()) {
                        Style = other.__VCL_TMP_Storage__.Style.Get();
                        }
                    VCL_ctor_success = true;
                    return;
                }

                // Other has neither storage nor an own handle, so there is no Style to read and it
                // stays at this object's default.
                if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
                {
                    VCL_ctor_success = true;
                    return;
                }

                // Other has no storage here, so its Style comes from its native object. The setter
                // places the value in this object's storage when present, otherwise in its native
                // object.
                Style = other.Style;
                VCL_ctor_success = true;
            }
            finally
            {
                if( ! VCL_ctor_success )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Attaches by container and handle, with the same storage check and no copying.
        /// </summary>
        public PanelBevel( Vcl.IVclContainer container, int handle ) : base( container, handle )
        {
            bool VCL_ctor_success = false;
            try
            {
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width");

                VCL_ctor_success = true;
            }
            finally
            {
                if( ! VCL_ctor_success )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Same copy rules as the handle-based copy constructor, but attaches to the container by
        /// property name.
        /// </summary>
        public PanelBevel( Vcl.IVclContainer container, string property_name, PanelBevel other ) : base( container, property_name, other )
        {
            bool VCL_ctor_success = false;
            try
            {
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                if( other == null )
                {
                    __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width");
                    VCL_ctor_success = true;
                    return;
                }

            __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width", other.Width);
                if( other.__VCL_TMP_Storage__ != null )

                {
                    if (other.__VCL_TMP_Storage__.Style.IsAssigned()) {
                        Style = other.__VCL_TMP_Storage__.Style.Get();
                        }
                    VCL_ctor_success = true;
                    return;
                }

                if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
                {
                    VCL_ctor_success = true;
                    return;
                }

                Style = other.Style;
                VCL_ctor_success = true;
            }
            finally
            {
                if( ! VCL_ctor_success )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Attaches by property name, with the same storage check and no copying.
        /// </summary>
        public PanelBevel( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
        {
            bool VCL_ctor_success = false;
            try
            {
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width");

                VCL_ctor_success = true;
            }
            finally
            {
                if( ! VCL_ctor_success )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Attaches to the container alone, with the same storage check and no copying.
        /// </summary>
        public PanelBevel( Vcl.IVclContainer container ) : base( container )
        {
            bool VCL_ctor_success = false;
            try
            {
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width");

                VCL_ctor_success = true;
            }
            finally
            {
                if( ! VCL_ctor_success )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Always starts in storage mode, so Style set before any native object exists is kept in
        /// the slot.
        /// </summary>
        public PanelBevel() : base()
        {
            bool VCL_ctor_success = false;
            try
            {
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width");

                VCL_ctor_success = true;
            }
            finally
            {
                if( ! VCL_ctor_success )
                    base.Dispose( true );
            }
        }
        /// <summary>
        /// Null while Style lives in the native object; non-null routes Style reads and writes to
        /// the slot.
        /// </summary>
        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

        private class __T_VCL_TMP_STORAGE__
        {
            /// <summary>
            /// Records whether Style was assigned as well as its value, so VCL_PopulateFromStorage
            /// and the copy constructors copy only set values.
            /// </summary>
            public VclTmpStorage<BevelStyle> Style;
        }

        private Ixvotix.SignalLab.ElementSize __m_VCL_Width = null;

        /// <summary>
        /// Skipped once m_IsDisposed is set; disposes storage and the Width child when they
        /// implement IDisposable.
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
                // VCL Support >>
                (__m_VCL_Width as IDisposable)?.Dispose();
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
