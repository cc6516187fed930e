/*
 * Layer form of the angular gauge, bound to a native object opened under "TILAngularGaugeLayer"
 * and kept out of the toolbox. Its constructors and MakeVCLInstance drive one initialisation
 * sequence: load the native library, open the native object unless it is already open, copy the
 * native Color into BackColor, and forward to the base with Opened true. Constructors dispose the
 * component when that sequence throws.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using Ixvotix.SignalLab;

namespace Ixvotix.InstrumentLab
{
    [Description( "Layer drawing angular gauge." )]
    [TypeConverter( typeof(Vcl.VCLCopmonentConverter ) )]
    [ToolboxItem( false )]
    public class AngularGaugeLayer : Ixvotix.InstrumentLab.ExternalAngularGauge
    {
        /// <summary>
        /// Same fixed colour-type code, 2, as the other angular gauge classes.
        /// </summary>
        protected override int GetIntColorType()
        {
            int results = 2;
            return results;
        }

        public override void  VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Skips all work while an update section is open. Otherwise it reopens and reinitialises
        /// the native object, and destroys storage unless the call came from an add-range
        /// operation.
        /// </summary>
        public override void  MakeVCLInstance( bool FromAddRange )
        {
            if( m_InUpdate == 0 )
            {
                _VCL_InitializeDefaults( false, false );
                if( !FromAddRange )
                    VCL_DestroyIntStorge();
            }
        }

        /// <summary>
        /// Not an override, so base code does not reach it. It ends by calling the base version
        /// with Opened true.
        /// </summary>
        protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
        {
            Ixvotix.InstrumentLab.Native.TILAngularGaugeLayer._LoagVCLLibrary_();
            // OpenVcl's third argument becomes false only when not in design mode and m_InUpdate
            // is nonzero.
            if( !Opened )
                OpenVcl( "TILAngularGaugeLayer", FormInitSection, !m_FromDesignMode && m_InUpdate != 0 ? false : true );

            if( Get_VCL_Handle() != 0 )
            {
                // Keeps fInInit unchanged across the BackColor assignment.
                bool OldInInit = fInInit;
                UInt32 iColor = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" );

                System.Drawing.Color LocalValue = Vcl.Native.Access.GetFromAlphaColorVCL( iColor );
                this.BackColor = LocalValue;
                fInInit = OldInInit;
            }

            base._VCL_InitializeDefaults( FormInitSection, true );
        }

        /// <summary>
        /// Ignores its third flag and initialises with Opened true and root != null, so OpenVcl is
        /// not called.
        /// </summary>
        public AngularGaugeLayer( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : 
                base( root, FormInitSection, false )
        {
            // A throw leaves ok false, and the finally block disposes the component before the
            // exception continues.
            bool ok = false;
            try
            {
                // The raised counter turns OpenVcl's third argument false outside design mode and
                // blocks MakeVCLInstance for the duration.
                ++m_InUpdate;
                _VCL_InitializeDefaults( root != null ? true : false, true );
                --m_InUpdate;
                ok = true;
            }
            finally
            {
                if( !ok )
                    base.Dispose( true );
            }
        }

        public AngularGaugeLayer( System.ComponentModel.IComponent root, bool FormInitSection ) : 
                base( root, FormInitSection, false )
        {
            bool ok = false;
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( root != null ? true : false, false );
                --m_InUpdate;
                ok = true;
            }
            finally
            {
                if( !ok )
                    base.Dispose( true );
            }
        }

        public AngularGaugeLayer( bool FormInitSection ) : 
                base( FormInitSection )
        {
            bool ok = false;
            try
            {
                _VCL_InitializeDefaults( FormInitSection, false );
                ok = true;
            }
            finally
            {
                if( !ok )
                    base.Dispose( true );
            }
        }

        public AngularGaugeLayer( System.ComponentModel.IComponent root ) : 
                base( root )
        {
            bool ok = false;
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( root != null ? true : false, false );
                --m_InUpdate;
                ok = true;
            }
            finally
            {
                if( !ok )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Base gets 100, the argument is ignored, and Opened is true, so no native object is
        /// opened here.
        /// </summary>
        public AngularGaugeLayer( int _Dummy_ ) : 
                base( 100 )
        {
            bool ok = false;
            try
            {
                _VCL_InitializeDefaults( false, true );
                ok = true;
            }
            finally
            {
                if( !ok )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Runs with m_InUpdate untouched and opens the native object with FormInitSection false.
        /// </summary>
        public AngularGaugeLayer() : 
                base( 100 )
        {
            bool ok = false;
            try
            {
                _VCL_InitializeDefaults( false, false );
                ok = true;
            }
            finally
            {
                if( !ok )
                    base.Dispose( true );
            }
        }
    }
}
