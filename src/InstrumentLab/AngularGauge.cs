/*
 * Angular gauge control that ties a .NET component to a native object opened under the class name
 * "TILAngularGauge". Every constructor runs its base constructor and then _VCL_InitializeDefaults.
 * That method loads the native library, opens the native object unless told it is already open,
 * copies the native Color into BackColor, and then hands on to the base initialisation with Opened
 * set to true. If that sequence throws, the half-built component is disposed before the exception
 * leaves the constructor. MakeVCLInstance reruns the same sequence later, but only outside update
 * sections.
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
    [Description( "Angular gauge." )]
    [TypeConverter( typeof(Vcl.VCLCopmonentConverter ) )]
    [Designer( typeof( Ixvotix.Design.InstrumentLab.LocalControlDesigner ) )]
    [ToolboxItem( true ), ToolboxBitmap( typeof(AngularGauge ))]
    public class AngularGauge : Ixvotix.InstrumentLab.ExternalAngularGauge
    {
        /// <summary>
        /// Returns the fixed colour-type code 2, as each of the angular gauge classes here does.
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
        /// Rebuilds the native binding only while m_InUpdate is zero, and passes Opened as false so
        /// that OpenVcl runs again. Unless the call comes from an add-range operation,
        /// VCL_DestroyIntStorge runs after the rebuild.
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
        /// Declared without override, so it hides the base method of the same name. The
        /// constructors here call this version, and it forwards to the base explicitly with Opened
        /// true so the base is told the object is already open.
        /// </summary>
        protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
        {
            Ixvotix.InstrumentLab.Native.TILAngularGauge._LoagVCLLibrary_();
            // The third OpenVcl argument is false only when m_FromDesignMode is false and
            // m_InUpdate is nonzero. For example, the root constructor at runtime raises
            // m_InUpdate to 1 and passes false, while a call with the counter at zero passes true.
            if( !Opened )
                OpenVcl( "TILAngularGauge", FormInitSection, !m_FromDesignMode && m_InUpdate != 0 ? false : true );

            // A zero handle means no native object is bound, so BackColor keeps its current value.
            if( Get_VCL_Handle() != 0 )
            {
                // fInInit is saved here and restored after the BackColor assignment, so the
                // assignment leaves the flag as it found it.
                bool OldInInit = fInInit;
                UInt32 iColor = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" );

                System.Drawing.Color LocalValue = Vcl.Native.Access.GetFromAlphaColorVCL( iColor );
                this.BackColor = LocalValue;
                fInInit = OldInInit;
            }

            base._VCL_InitializeDefaults( FormInitSection, true );
        }

        /// <summary>
        /// The third flag is never read. Initialisation runs with Opened true, so OpenVcl is
        /// skipped here, and it uses root != null in place of the FormInitSection parameter.
        /// </summary>
        public AngularGauge( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : 
                base( root, FormInitSection, false )
        {
            // ok stays false if initialisation throws, so the finally block disposes the partly
            // built component and the exception still propagates.
            bool ok = false;
            try
            {
                // Raising m_InUpdate makes OpenVcl receive false as its third argument outside
                // design mode, and stops MakeVCLInstance from rebuilding while the counter is
                // nonzero.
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

        public AngularGauge( System.ComponentModel.IComponent root, bool FormInitSection ) : 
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

        public AngularGauge( bool FormInitSection ) : 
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

        /// <summary>
        /// The FormInitSection passed on is true exactly when a container is supplied.
        /// </summary>
        public AngularGauge( System.ComponentModel.IContainer container ) : 
                base( container )
        {
            bool ok = false;
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( container != null ? true : false, false );
                --m_InUpdate;
                ok = true;
            }
            finally
            {
                if( !ok )
                    base.Dispose( true );
            }
        }

        public AngularGauge( System.ComponentModel.IComponent root ) : 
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
        /// The argument is ignored: the base receives 100, and initialisation runs with Opened
        /// true, so no native object is opened at this level.
        /// </summary>
        public AngularGauge( int _Dummy_ ) : 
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
        /// Leaves m_InUpdate untouched and opens the native object with FormInitSection false.
        /// </summary>
        public AngularGauge() : 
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
