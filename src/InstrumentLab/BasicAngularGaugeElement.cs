/*
 * Base class for angular gauge elements that opens no native object of its own. Its
 * _VCL_InitializeDefaults forwards straight to the base with Opened true, whatever values it
 * receives, so no OpenVcl call happens at this level. The constructors follow the same pattern as
 * the derived classes: raise m_InUpdate for root or container construction, initialise, lower the
 * counter, and dispose the component if initialisation throws.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;
using Ixvotix.SignalLab;

namespace Ixvotix.InstrumentLab
{
    [Description( "Abstract base class for angular gauge component elements." )]
    [ToolboxItem( false )]
    public class BasicAngularGaugeElement : Ixvotix.InstrumentLab.BasicAngularGauge
    {
        /// <summary>
        /// Returns the same colour-type code, 2, that each derived angular gauge class returns.
        /// </summary>
        protected override int GetIntColorType()
        {
            int results = 2;
            return results;
        }

        /// <summary>
        /// Adds nothing beyond the base. AngularGaugeElement overrides it again and calls it after
        /// destroying its own children.
        /// </summary>
        public override void  VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Both parameters are ignored here: the base always receives Opened true, and
        /// FormInitSection is passed through unchanged.
        /// </summary>
        protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
        {
            base._VCL_InitializeDefaults( FormInitSection, true );
        }

        /// <summary>
        /// The third flag is unused, and root != null decides the FormInitSection value passed to
        /// initialisation.
        /// </summary>
        public BasicAngularGaugeElement( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : 
                base( root, FormInitSection, false )
        {
            // If initialisation throws, ok stays false and the finally block disposes the object
            // before the exception propagates.
            bool ok = false;
            try
            {
                // m_InUpdate is raised only around initialisation and lowered again once it
                // succeeds.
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

        public BasicAngularGaugeElement( System.ComponentModel.IComponent root, bool FormInitSection ) : 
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

        public BasicAngularGaugeElement( bool FormInitSection ) : 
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
        /// The container variant passes true as FormInitSection exactly when a container is
        /// supplied.
        /// </summary>
        public BasicAngularGaugeElement( System.ComponentModel.IContainer container ) : 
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

        public BasicAngularGaugeElement( System.ComponentModel.IComponent root ) : 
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
        /// Passes 100 to the base and ignores its own argument.
        /// </summary>
        public BasicAngularGaugeElement( int _Dummy_ ) : 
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
        /// Initialises without raising m_InUpdate, with FormInitSection false.
        /// </summary>
        public BasicAngularGaugeElement() : 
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
