/*
 * Adds one boolean, Reversed, to the gauge scale and keeps it in one of two places. While a
 * temporary storage object exists the value lives there; otherwise it is the native property
 * Reversed, read and written as an integer through the element's handle. VCL_PopulateStorage moves
 * the current native value into new storage. VCL_PopulateFromStorage moves an assigned stored
 * value back to the native side once the element has its own handle, then discards the storage.
 * Constructors create storage when the container has storage, or always in the parameterless form.
 */
using Ixvotix.Design.InstrumentLab;
using System;
using System.ComponentModel;
using System.Drawing.Design;
//Start UnitFile: BasicCircularScale, File ReversibleGaugeScale.cs 
//Start Unit:   ReversibleGaugeScale 
namespace Ixvotix.InstrumentLab
{
    [ToolboxItem(false)]
    [Description( "Reversible gauge scale properties class." )]
    public class ReversibleGaugeScale : Ixvotix.InstrumentLab.BasicGaugeScale
    {
        /// <summary>
        /// Holds Reversed while the native side is not in use. The field records both the value and
        /// whether it was ever assigned, which the copy and populate paths check.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<bool> Reversed;
        } //__T_VCL_TMP_STORAGE__
        /// <summary>
        /// Null sends Reversed to the native handle; non-null means every read and write of
        /// Reversed uses this object instead.
        /// </summary>
        __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
        public override System.Boolean Get_Has_Storage()
        {
            // True exactly while the storage object exists.
            return __VCL_TMP_Storage__ != null;
        } //Get_Has_Storage
        public override void VCL_PopulateStorage( System.Boolean InvalidateHandle )
        {
            if( __VCL_TMP_Storage__ == null )
            {
                // The current value is read before the new storage is stored in the field, so the
                // getter still reads the native property. When Get_Own_Handle returns 0, the
                // storage starts with Reversed unassigned.
                __T_VCL_TMP_STORAGE__ _tmp_handler = new __T_VCL_TMP_STORAGE__();
                if( Get_Own_Handle() != 0 )
                    _tmp_handler.Reversed.Set( Reversed );
                __VCL_TMP_Storage__ = _tmp_handler;
            } /* if */
            // Existing storage is kept as it is, and the base populates its own storage afterwards
            // in either case.
            base.VCL_PopulateStorage( InvalidateHandle );
        } /* VCL_PopulateStorage */
        public override void VCL_PopulateFromStorage()
        {
            // Transfers only when both a handle and storage exist; otherwise any storage stays in
            // place.
            if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
            {
                __T_VCL_TMP_STORAGE__ _TMPValue = __VCL_TMP_Storage__;
                // The field is cleared before Reversed is assigned. The setter, now seeing no
                // storage and a nonzero own handle, then writes to the native property instead of
                // back into the storage.
                __VCL_TMP_Storage__ = null;
                // An unassigned stored value leaves the native property as it was.
                if( _TMPValue.Reversed.IsAssigned() )
                    Reversed = _TMPValue.Reversed.Get();
                if( _TMPValue is IDisposable ) ( (IDisposable)_TMPValue ).Dispose();
            } /* if */
            base.VCL_PopulateFromStorage();
        } /* VCL_PopulateFromStorage */
        [DefaultValue( false )]
        [Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        [Description( "Specifies if the scale is reversed." )]
        [Browsable( true )]
        [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        public bool Reversed
        {
            // Lookup order is storage, then the native integer (any nonzero counts as true), then
            // false when there is neither storage nor an own handle. A stored true wins even if
            // the native value is 0.
            get { if( __VCL_TMP_Storage__ != null ) return __VCL_TMP_Storage__.Reversed.Get(); if( Get_Own_Handle() != 0 ) return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Reversed" ) != 0; return false; }
            set
            {

                // With no handle and no storage a set would have nowhere to go, so storage is
                // created on demand and holds the value until VCL_PopulateFromStorage.
                if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                // true is written as 1 and false as 0, which the getter's nonzero test reads back
                // unchanged.
                if( __VCL_TMP_Storage__ != null ) 
                    __VCL_TMP_Storage__.Reversed.Set( value );
                else
                    Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Reversed", value ? 1 : 0 );
            } //set
        } //Reversed
        public override void VCL_DestroyIntStorge()
        {
            // Drops the stored Reversed without copying it to the native side. Afterwards, reads
            // go to the handle, or return false without one.
            if( __VCL_TMP_Storage__ != null )
            {
                if( __VCL_TMP_Storage__ is IDisposable ) ( (IDisposable)__VCL_TMP_Storage__ ).Dispose();
                __VCL_TMP_Storage__ = null;
            } /* if */
            base.VCL_DestroyIntStorge();
        }
        /* VCL make VCL_RUNTIME */public ReversibleGaugeScale( int handle ) : base( handle )
        {
        } /* ReversibleGaugeScale_Create_int */
        /* VCL make VCL_CREATE */public ReversibleGaugeScale( Vcl.IVclContainer container, int handle, Ixvotix.InstrumentLab.ReversibleGaugeScale other ) : base( container, handle, other )
        {
            bool _VCLHelperPopField = false;
            try
            {
                // Storage follows the container, so when the container keeps storage, a value
                // copied below lands in this element's storage.
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                if( other == null )
                {
                    _VCLHelperPopField = true;
                    return;
                } /* if */
                // A source holding its value in storage passes it on only if it was assigned;
                // otherwise this element keeps its default.
                if( other.__VCL_TMP_Storage__ != null )
                {
                    if( other.__VCL_TMP_Storage__.Reversed.IsAssigned() )
                        Reversed = other.__VCL_TMP_Storage__.Reversed.Get();
                    _VCLHelperPopField = true;
                    return;
                } /* if */
                // With the source's storage ruled out, a source without its own handle has only
                // the getter's default false to give, so nothing is copied.
                if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
                {
                    _VCLHelperPopField = true;
                    return;
                } /* if */
                // Here the source's getter reads its native property, and this element's setter
                // places the value in storage or on the native side.
                Reversed = other.Reversed;
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* ReversibleGaugeScale_Create_Vcl_IVclContainer_int_ReversibleGaugeScale */
        /* VCL make VCL_LOAD*/public ReversibleGaugeScale( Vcl.IVclContainer container, int handle ) : base( container, handle )
        {
            bool _VCLHelperPopField = false;
            try
            {

                // Load form: storage is created only when the container has it; otherwise Reversed
                // starts on the native side.
                if( ! container.Get_Has_Storage() )
                    {
                        _VCLHelperPopField = true;
                        return;
                    }
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* ReversibleGaugeScale_Create_Vcl_IVclContainer_int */
        /* VCL make VCL_CREATE */public ReversibleGaugeScale( Vcl.IVclContainer container, string property_name, Ixvotix.InstrumentLab.ReversibleGaugeScale other ) : base( container, property_name, other )
        {
            bool _VCLHelperPopField = false;
            try
            {
                // Makes the same decisions as the handle-based copy constructor.
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                if( other == null )
                {
                    _VCLHelperPopField = true;
                    return;
                } /* if */
                if( other.__VCL_TMP_Storage__ != null )
                {
                    if( other.__VCL_TMP_Storage__.Reversed.IsAssigned() )
                        Reversed = other.__VCL_TMP_Storage__.Reversed.Get();
                    _VCLHelperPopField = true;
                    return;
                } /* if */
                if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
                {
                    _VCLHelperPopField = true;
                    return;
                } /* if */
                Reversed = other.Reversed;
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* ReversibleGaugeScale_Create_Vcl_IVclContainer_str_ReversibleGaugeScale */
        /* VCL make VCL_LOAD*/public ReversibleGaugeScale( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
        {
            bool _VCLHelperPopField = false;
            try
            {

                // Same container-driven choice as the handle-based load form.
                if( ! container.Get_Has_Storage() )
                    {
                        _VCLHelperPopField = true;
                        return;
                    }
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* ReversibleGaugeScale_Create_Vcl_IVclContainer_str */
        /* VCL make VCL_LOAD*/public ReversibleGaugeScale( Vcl.IVclContainer container ) : base( container )
        {
            bool _VCLHelperPopField = false;
            try
            {

                // Same choice again for the container-only form.
                if( ! container.Get_Has_Storage() )
                    {
                        _VCLHelperPopField = true;
                        return;
                    }
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* ReversibleGaugeScale_Create_Vcl_IVclContainer */
        public ReversibleGaugeScale() : base()
        {
            bool _VCLHelperPopField = false;
            try
            {
                // The parameterless form has no container to ask, so it always starts with storage
                // and Reversed can be set before any handle exists.
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* ReversibleGaugeScale_Create */
        private void _Destroy()
        {
            if( m_IsDisposed )
                return;
            // Disposes the storage when it is disposable but leaves the field set. The tick
            // children and Precision are disposed by the base classes.
            if( __VCL_TMP_Storage__ != null )
            {
                if( __VCL_TMP_Storage__ is IDisposable ) ( (IDisposable)__VCL_TMP_Storage__ ).Dispose();
            } /* if */
        } /* _Destroy */
        /// <summary>
        /// Dispose(true) runs _Destroy and then reaches the BasicGaugeScale and BasicScale disposal
        /// through the finally; Dispose(false) calls only the base.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
                try
                {
                    _Destroy();
                } /* try */
                finally
                {
                    base.Dispose( disposing );
                } /* finally */
            else
                base.Dispose( disposing );
        } /* Dispose */
    }
}

//End Unit:   ReversibleGaugeScale 
//End UnitFile: BasicCircularScale, File ReversibleGaugeScale.cs 
