/*
 * Extends BasicScale, which already owns the Precision child, with two more: major ticks of type
 * InstrumentMajorTicks and minor ticks of type InstrumentLabeledTicks. Each constructor first lets
 * the matching BasicScale overload build Precision, then creates the two tick children. The copy
 * forms build them from a non-null source. A tick setter detaches the old child and builds a new
 * one from the assigned value. Teardown handles the two tick children here before BasicScale
 * handles Precision.
 */
using Ixvotix.Design.InstrumentLab;
using System;
using System.ComponentModel;
using System.Drawing.Design;
//Start UnitFile: BasicCircularScale, File BasicGaugeScale.cs 
//Start Unit:   BasicGaugeScale 
namespace Ixvotix.InstrumentLab
{
    /// <summary>
    /// Hidden from the toolbox. Unlike the clock scale, the labeled tick type is used here for the
    /// minor ticks, while the major ticks use InstrumentMajorTicks.
    /// </summary>
    [ToolboxItem(false)]
    [Description( "Basic gauge scale properties class." )]
    public class BasicGaugeScale : Ixvotix.InstrumentLab.BasicScale
    {
        /// <summary>
        /// Only the tick children are declared here; Precision is inherited from BasicScale.
        /// </summary>
        private Ixvotix.InstrumentLab.InstrumentMajorTicks __m_VCL_MajorTicks;
        private Ixvotix.InstrumentLab.InstrumentLabeledTicks __m_VCL_MinorTicks;
        public override void VCL_DestroyIntStorge()
        {
            // Both tick children drop their storage; the base call then covers Precision and the
            // element itself.
            __m_VCL_MajorTicks.VCL_DestroyIntStorge();
            __m_VCL_MinorTicks.VCL_DestroyIntStorge();
            base.VCL_DestroyIntStorge();
        }
        [Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        [Description( "Specifies the settings of the major ticks of the scale." )]
        [Browsable( true )]
        [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        public Ixvotix.InstrumentLab.InstrumentMajorTicks MajorTicks
        {
            // Returns the stored child itself; the cast through object only restates the field
            // type.
            get { System.Object __temp_result;__temp_result = __m_VCL_MajorTicks; return (Ixvotix.InstrumentLab.InstrumentMajorTicks)__temp_result; }
            set
            {
                // Detaches the current major ticks, then builds a new InstrumentMajorTicks from
                // value, so the assigned object is not the one stored.
                this.Remove_VCL_Child( __m_VCL_MajorTicks );
                __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentMajorTicks( this, "MajorTicks", value );
            } //set
        } //MajorTicks
        [Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        [Description( "Specifies the settings of the minor ticks of the scale." )]
        [Browsable( true )]
        [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        public Ixvotix.InstrumentLab.InstrumentLabeledTicks MinorTicks
        {
            get { System.Object __temp_result;__temp_result = __m_VCL_MinorTicks; return (Ixvotix.InstrumentLab.InstrumentLabeledTicks)__temp_result; }
            set
            {
                // Same replace pattern, rebuilding the minor ticks as InstrumentLabeledTicks from
                // value.
                this.Remove_VCL_Child( __m_VCL_MinorTicks );
                __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MinorTicks", value );
            } //set
        } //MinorTicks
        /* VCL make VCL_RUNTIME */public BasicGaugeScale( int handle ) : base( handle )
        {
            bool _VCLHelperPopField = false;
            try
            {
                // BasicScale(handle) has already created Precision by now, so only the tick
                // children are made here.
                __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentMajorTicks( this, "MajorTicks" );
                __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MinorTicks" );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicGaugeScale_Create_int */
        /* VCL make VCL_CREATE */public BasicGaugeScale( Vcl.IVclContainer container, int handle, Ixvotix.InstrumentLab.BasicGaugeScale other ) : base( container, handle, other )
        {
            bool _VCLHelperPopField = false;
            try
            {
                // With a null source both tick children are created with their defaults.
                if( other == null )
                {
                    __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentMajorTicks( this, "MajorTicks" );
                    __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MinorTicks" );
                    _VCLHelperPopField = true;
                    return;
                } /* if */
                // Only the ticks are copied here, because BasicScale received other as well and
                // has already built Precision from other.Precision.
                __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentMajorTicks( this, "MajorTicks", other.MajorTicks );
                __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MinorTicks", other.MinorTicks );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicGaugeScale_Create_Vcl_IVclContainer_int_BasicGaugeScale */
        /* VCL make VCL_LOAD*/public BasicGaugeScale( Vcl.IVclContainer container, int handle ) : base( container, handle )
        {
            bool _VCLHelperPopField = false;
            try
            {

                __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentMajorTicks( this, "MajorTicks" );
                __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MinorTicks" );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicGaugeScale_Create_Vcl_IVclContainer_int */
        /* VCL make VCL_CREATE */public BasicGaugeScale( Vcl.IVclContainer container, string property_name, Ixvotix.InstrumentLab.BasicGaugeScale other ) : base( container, property_name, other )
        {
            bool _VCLHelperPopField = false;
            try
            {
                // A null source gets default tick children, just as BasicScale gave Precision its
                // defaults for the same null source.
                if( other == null )
                {
                    __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentMajorTicks( this, "MajorTicks" );
                    __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MinorTicks" );
                    _VCLHelperPopField = true;
                    return;
                } /* if */
                __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentMajorTicks( this, "MajorTicks", other.MajorTicks );
                __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MinorTicks", other.MinorTicks );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicGaugeScale_Create_Vcl_IVclContainer_str_BasicGaugeScale */
        /* VCL make VCL_LOAD*/public BasicGaugeScale( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
        {
            bool _VCLHelperPopField = false;
            try
            {

                // The load forms have no source, so both tick children start with their defaults.
                __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentMajorTicks( this, "MajorTicks" );
                __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MinorTicks" );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicGaugeScale_Create_Vcl_IVclContainer_str */
        /* VCL make VCL_LOAD*/public BasicGaugeScale( Vcl.IVclContainer container ) : base( container )
        {
            bool _VCLHelperPopField = false;
            try
            {

                __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentMajorTicks( this, "MajorTicks" );
                __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MinorTicks" );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicGaugeScale_Create_Vcl_IVclContainer */
        public BasicGaugeScale() : base()
        {
            bool _VCLHelperPopField = false;
            try
            {
                // The parameterless form creates default tick children after the parameterless
                // BasicScale constructor has made Precision.
                __m_VCL_MajorTicks = new Ixvotix.InstrumentLab.InstrumentMajorTicks( this, "MajorTicks" );
                __m_VCL_MinorTicks = new Ixvotix.InstrumentLab.InstrumentLabeledTicks( this, "MinorTicks" );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicGaugeScale_Create */
        private void _Destroy()
        {
            // Skips an element already marked disposed. Precision is not disposed here;
            // BasicScale's Dispose handles it when base.Dispose runs.
            if( m_IsDisposed )
                return;
            // The null checks cover a constructor that throws part way.
            if( __m_VCL_MajorTicks != null ) __m_VCL_MajorTicks .Dispose();
            if( __m_VCL_MinorTicks != null ) __m_VCL_MinorTicks .Dispose();
        } /* _Destroy */
        /// <summary>
        /// Runs first for the tick children, then base.Dispose passes to BasicScale, which disposes
        /// Precision. Teardown therefore goes from the most derived class down, and the finally
        /// keeps the chain going if _Destroy throws.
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

//End Unit:   BasicGaugeScale 
//End UnitFile: BasicCircularScale, File BasicGaugeScale.cs 
