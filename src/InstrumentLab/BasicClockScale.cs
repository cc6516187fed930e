/*
 * Holds three child property objects for a clock scale: labeled major ticks, minor ticks and a
 * precision setting. Every constructor builds all three inside a try/finally that disposes the
 * base if construction fails. The copy forms build them from a non-null source's matching
 * children, and the other forms use defaults. The setters swap a child for a new one built from
 * the assigned value. Teardown is child-first: VCL_DestroyIntStorge and _Destroy deal with the
 * three children before the base class gets its turn.
 */
using Ixvotix.Design.InstrumentLab;
using System;
using System.ComponentModel;
using System.Drawing.Design;
//Start UnitFile: BasicCircularScale, File BasicClockScale.cs 
//Start Unit:   BasicClockScale 
namespace Ixvotix.InstrumentLab
{
    /// <summary>
    /// Hidden from the toolbox. Its constructors take a handle, a container with a handle, or a
    /// container with a property name, and this object owns its children under the names
    /// MajorTicks, MinorTicks and Precision.
    /// </summary>
    [ToolboxItem(false)]
    [Description( "Basic clock scale properties class." )]
    public class BasicClockScale : Ixvotix.SignalLab.ControlElement
    {
        /// <summary>
        /// Each child is owned by this scale, replaced only through its property setter and
        /// disposed in _Destroy.
        /// </summary>
        private Ixvotix.InstrumentLab.InstrumentLabeledTicks __m_VCL_MajorTicks;
        private Ixvotix.InstrumentLab.InstrumentTicks __m_VCL_MinorTicks;
        private Ixvotix.InstrumentLab.ScalePrecision __m_VCL_Precision;
        /// <summary>
        /// All three children must exist here; every constructor creates them.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            // The children release their storage first; only then does the base do the same for
            // this element.
            __m_VCL_MajorTicks.VCL_DestroyIntStorge();
            __m_VCL_MinorTicks.VCL_DestroyIntStorge();
            __m_VCL_Precision.VCL_DestroyIntStorge();
            base.VCL_DestroyIntStorge();
        }
        [Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        [Description( "Specifies the major ticks of the scale." )]
        [Browsable( true )]
        [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        public Ixvotix.InstrumentLab.InstrumentLabeledTicks MajorTicks
        {
            // The round trip through object only restates the field type; the getter hands out the
            // stored child itself.
            get { System.Object __temp_result;__temp_result = __m_VCL_MajorTicks; return (Ixvotix.InstrumentLab.InstrumentLabeledTicks)__temp_result; }
            set
            {
                // The old child is detached before a new one is built from value under the same
                // name. Reading MajorTicks after a set therefore returns the new object, not the
                // one that was assigned.
                this.Remove_VCL_Child( __m_VCL_MajorTicks );
                __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MajorTicks", value );
            } //set
        } //MajorTicks
        [Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        [Description( "Specifies the minor ticks of the scale." )]
        [Browsable( true )]
        [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        public Ixvotix.InstrumentLab.InstrumentTicks MinorTicks
        {
            get { System.Object __temp_result;__temp_result = __m_VCL_MinorTicks; return (Ixvotix.InstrumentLab.InstrumentTicks)__temp_result; }
            set
            {
                // Same replace pattern as MajorTicks, with InstrumentTicks built from value.
                this.Remove_VCL_Child( __m_VCL_MinorTicks );
                __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentTicks( this, "MinorTicks", value );
            } //set
        } //MinorTicks
        [Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        [Description( "Specifies the precision of the scale." )]
        [Browsable( true )]
        [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        public Ixvotix.InstrumentLab.ScalePrecision Precision
        {
            get { System.Object __temp_result;__temp_result = __m_VCL_Precision; return (Ixvotix.InstrumentLab.ScalePrecision)__temp_result; }
            set
            {
                // Same replace pattern again, creating a ScalePrecision from value under the name
                // Precision.
                this.Remove_VCL_Child( __m_VCL_Precision );
                __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision", value );
            } //set
        } //Precision
        /* VCL make VCL_RUNTIME */public BasicClockScale( int handle ) : base( handle )
        {
            bool _VCLHelperPopField = false;
            try
            {
                // Children are created only after the base constructor has returned. If any of
                // them throws, the flag stays false and the finally disposes the base.
                __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MajorTicks" );
                __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentTicks( this, "MinorTicks" );
                __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision" );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicClockScale_Create_int */
        /* VCL make VCL_CREATE */public BasicClockScale( Vcl.IVclContainer container, int handle, Ixvotix.InstrumentLab.BasicClockScale other ) : base( container, handle, other )
        {
            bool _VCLHelperPopField = false;
            try
            {
                // With no source object the three children are created with their defaults.
                if( other == null )
                {
                    __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MajorTicks" );
                    __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentTicks( this, "MinorTicks" );
                    __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision" );
                    _VCLHelperPopField = true;
                    return;
                } /* if */
                // Each child is built from the source's matching child, read through its public
                // getter, and keeps the same property name.
                __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MajorTicks", other.MajorTicks );
                __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentTicks( this, "MinorTicks", other.MinorTicks );
                __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision", other.Precision );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicClockScale_Create_Vcl_IVclContainer_int_BasicClockScale */
        /* VCL make VCL_LOAD*/public BasicClockScale( Vcl.IVclContainer container, int handle ) : base( container, handle )
        {
            bool _VCLHelperPopField = false;
            try
            {

                // The load forms have no source, so all three children start with their defaults.
                __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MajorTicks" );
                __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentTicks( this, "MinorTicks" );
                __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision" );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicClockScale_Create_Vcl_IVclContainer_int */
        /* VCL make VCL_CREATE */public BasicClockScale( Vcl.IVclContainer container, string property_name, Ixvotix.InstrumentLab.BasicClockScale other ) : base( container, property_name, other )
        {
            bool _VCLHelperPopField = false;
            try
            {
                // Same choice as the handle-based copy constructor: defaults for a null source,
                // otherwise copies of the source's children.
                if( other == null )
                {
                    __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MajorTicks" );
                    __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentTicks( this, "MinorTicks" );
                    __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision" );
                    _VCLHelperPopField = true;
                    return;
                } /* if */
                __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MajorTicks", other.MajorTicks );
                __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentTicks( this, "MinorTicks", other.MinorTicks );
                __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision", other.Precision );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicClockScale_Create_Vcl_IVclContainer_str_BasicClockScale */
        /* VCL make VCL_LOAD*/public BasicClockScale( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
        {
            bool _VCLHelperPopField = false;
            try
            {

                __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MajorTicks" );
                __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentTicks( this, "MinorTicks" );
                __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision" );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicClockScale_Create_Vcl_IVclContainer_str */
        /* VCL make VCL_LOAD*/public BasicClockScale( Vcl.IVclContainer container ) : base( container )
        {
            bool _VCLHelperPopField = false;
            try
            {

                // The container-only form also creates default children.
                __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MajorTicks" );
                __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentTicks( this, "MinorTicks" );
                __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision" );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicClockScale_Create_Vcl_IVclContainer */
        public BasicClockScale() : base()
        {
            bool _VCLHelperPopField = false;
            try
            {
                // The parameterless form creates default children in the same way as the load
                // forms.
                __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MajorTicks" );
                __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentTicks( this, "MinorTicks" );
                __m_VCL_Precision = new Ixvotix.InstrumentLab.ScalePrecision( this, "Precision" );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicClockScale_Create */
        private void _Destroy()
        {
            // Returns at once for an element already marked disposed, so a repeated call does not
            // touch the children again.
            if( m_IsDisposed )
                return;
            // The null checks cover a constructor that throws part way.
            if( __m_VCL_MajorTicks != null ) __m_VCL_MajorTicks .Dispose();
            if( __m_VCL_MinorTicks != null ) __m_VCL_MinorTicks .Dispose();
            if( __m_VCL_Precision != null ) __m_VCL_Precision .Dispose();
        } /* _Destroy */
        /// <summary>
        /// Dispose(true) disposes the children and then always reaches base.Dispose through the
        /// finally. Dispose(false) leaves the children alone and calls only the base.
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

//End Unit:   BasicClockScale 
//End UnitFile: BasicCircularScale, File BasicClockScale.cs 
