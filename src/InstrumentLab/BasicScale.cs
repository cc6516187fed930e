/*
 * Acts as a ControlElement that owns one ScalePrecision child under the property name Precision.
 * BasicGaugeScale builds its tick children on top of it. Every constructor creates that child
 * after the base constructor returns, copying from a non-null source in the two copy forms. A
 * shared try/finally disposes the base if creation throws. The setter replaces the child with one
 * built from the assigned value, and teardown releases Precision before the base element.
 */
using Ixvotix.Design.InstrumentLab;
using System;
using System.ComponentModel;
using System.Drawing.Design;
//Start UnitFile: BasicCircularScale, File BasicScale.cs 
//Start Unit:   BasicScale 
namespace Ixvotix.InstrumentLab
{
    /// <summary>
    /// Hidden from the toolbox; derived scales inherit the Precision child from here instead of
    /// declaring their own.
    /// </summary>
    [ToolboxItem(false)]
    [Description( "Basic scale properties class." )]
    public class BasicScale : Ixvotix.SignalLab.ControlElement
    {
        /// <summary>
        /// Owned by this scale; set by every constructor and replaced only through the Precision
        /// setter.
        /// </summary>
        private Ixvotix.InstrumentLab.ScalePrecision __m_VCL_Precision;
        public override void VCL_DestroyIntStorge()
        {
            // Precision releases its storage before the base element does.
            __m_VCL_Precision.VCL_DestroyIntStorge();
            base.VCL_DestroyIntStorge();
        }
        [Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        [Description( "Specifies the precision of the scale." )]
        [Browsable( true )]
        [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        public Ixvotix.InstrumentLab.ScalePrecision Precision
        {
            // Returns the stored child itself; the object round trip only restates the type.
            get { System.Object __temp_result;__temp_result = __m_VCL_Precision; return (Ixvotix.InstrumentLab.ScalePrecision)__temp_result; }
            set
            {
                // The old child is detached, then a new one is built from value. Derived classes
                // reading Precision afterwards get that new object.
                this.Remove_VCL_Child( __m_VCL_Precision );
                __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision", value );
            } //set
        } //Precision
        /* VCL make VCL_RUNTIME */public BasicScale( int handle ) : base( handle )
        {
            bool _VCLHelperPopField = false;
            try
            {
                // The handle form has no source, so Precision starts with its defaults.
                __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision" );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicScale_Create_int */
        /* VCL make VCL_CREATE */public BasicScale( Vcl.IVclContainer container, int handle, Ixvotix.InstrumentLab.BasicScale other ) : base( container, handle, other )
        {
            bool _VCLHelperPopField = false;
            try
            {
                // A null source creates Precision with its defaults.
                if( other == null )
                {
                    __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision" );
                    _VCLHelperPopField = true;
                    return;
                } /* if */
                // Precision is built from other.Precision. A derived copy constructor that passes
                // its own source down therefore gets Precision copied without extra code.
                __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision", other.Precision );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicScale_Create_Vcl_IVclContainer_int_BasicScale */
        /* VCL make VCL_LOAD*/public BasicScale( Vcl.IVclContainer container, int handle ) : base( container, handle )
        {
            bool _VCLHelperPopField = false;
            try
            {

                __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision" );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicScale_Create_Vcl_IVclContainer_int */
        /* VCL make VCL_CREATE */public BasicScale( Vcl.IVclContainer container, string property_name, Ixvotix.InstrumentLab.BasicScale other ) : base( container, property_name, other )
        {
            bool _VCLHelperPopField = false;
            try
            {
                // Same null-source choice as the handle-based copy constructor.
                if( other == null )
                {
                    __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision" );
                    _VCLHelperPopField = true;
                    return;
                } /* if */
                __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision", other.Precision );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicScale_Create_Vcl_IVclContainer_str_BasicScale */
        /* VCL make VCL_LOAD*/public BasicScale( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
        {
            bool _VCLHelperPopField = false;
            try
            {

                // The load forms have no source, so Precision starts with its defaults.
                __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision" );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicScale_Create_Vcl_IVclContainer_str */
        /* VCL make VCL_LOAD*/public BasicScale( Vcl.IVclContainer container ) : base( container )
        {
            bool _VCLHelperPopField = false;
            try
            {

                __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision" );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicScale_Create_Vcl_IVclContainer */
        public BasicScale() : base()
        {
            bool _VCLHelperPopField = false;
            try
            {
                // The parameterless form also creates a default Precision.
                __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision" );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicScale_Create */
        private void _Destroy()
        {
            // Returns early for an element already marked disposed, so Precision is not disposed a
            // second time through this path.
            if( m_IsDisposed )
                return;
            // The null check lets disposal go ahead when Precision was never assigned.
            if( __m_VCL_Precision != null ) __m_VCL_Precision .Dispose();
        } /* _Destroy */
        /// <summary>
        /// Dispose(true) disposes Precision and then reaches base.Dispose through the finally even
        /// if that throws; Dispose(false) calls only the base.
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

//End Unit:   BasicScale 
//End UnitFile: BasicCircularScale, File BasicScale.cs 
