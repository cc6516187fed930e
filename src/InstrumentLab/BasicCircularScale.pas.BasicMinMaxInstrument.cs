/*
 * Sets up a control base that adds no state of its own. Each constructor calls a BasicControl
 * constructor and then runs _VCL_InitializeDefaults inside a try/finally, which disposes the base
 * object if initialization throws. The overloads that take a root or a container raise m_InUpdate
 * around that call. They also pass whether the root or container is non-null as FormInitSection.
 * Disposal goes through Dispose(bool), whose _Destroy step has nothing of its own to release.
 */
using Ixvotix.Design.InstrumentLab;
using System.ComponentModel;
using System.Drawing.Design;
//Start UnitFile:BasicCircularScale, File BasicMinMaxInstrument.cs 
//Start Unit:  BasicMinMaxInstrument 
namespace Ixvotix.InstrumentLab
{
    /// <summary>
    /// Hidden from the toolbox by ToolboxItem(false) and used as a base class; it declares no
    /// fields.
    /// </summary>
    [ToolboxItem(false)]
    [Description( "Base class for Min/Max instrument components." )]
    public class BasicMinMaxInstrument : Ixvotix.SignalLab.BasicControl
    {
        /// <summary>
        /// Holds no storage of its own, so all release work is left to BasicControl.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
        }
        /// <summary>
        /// Declared with new rather than override, so only calls made through this type reach this
        /// version, such as the calls from the constructors below.
        /// </summary>
        protected new void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
        {
            // Opened is not forwarded and the base always receives true. For example, the false
            // passed by the two-argument constructor still arrives as true.
            base._VCL_InitializeDefaults( FormInitSection, true );
        } /* _VCL_InitializeDefaults */
        /// <summary>
        /// The base receives false whatever the third argument is; that argument only picks true
        /// for Opened, which _VCL_InitializeDefaults then drops.
        /// </summary>
        public BasicMinMaxInstrument( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false )
        {
            // The flag turns true only once initialization has finished. If anything in the try
            // throws, the finally still sees false and disposes the partly built base before the
            // exception leaves the constructor.
            bool _VCLHelperPopField = false;
            try
            {
                // m_InUpdate is raised while the defaults are applied and lowered again
                // afterwards.
                m_InUpdate += 1;
                // The caller's FormInitSection reaches only the base constructor; here a null root
                // initializes with FormInitSection false.
                _VCL_InitializeDefaults( (root!=null), true );
                m_InUpdate -= 1;
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicMinMaxInstrument_Create_System_ComponentModel_IComponent_bool_bool */
        public BasicMinMaxInstrument( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
        {
            bool _VCLHelperPopField = false;
            try
            {
                m_InUpdate += 1;
                _VCL_InitializeDefaults( (root!=null), false );
                m_InUpdate -= 1;
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicMinMaxInstrument_Create_System_ComponentModel_IComponent_bool */
        /// <summary>
        /// Unlike the root and container overloads, this one leaves m_InUpdate alone and passes its
        /// own FormInitSection straight through.
        /// </summary>
        public BasicMinMaxInstrument( bool FormInitSection ) : base( FormInitSection )
        {
            bool _VCLHelperPopField = false;
            try
            {
                _VCL_InitializeDefaults( FormInitSection, false );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicMinMaxInstrument_Create_bool */
        /* VCL make VCL_RUNTIME */public BasicMinMaxInstrument( System.ComponentModel.IContainer container ) : base( container )
        {
            bool _VCLHelperPopField = false;
            try
            {
                m_InUpdate += 1;
                _VCL_InitializeDefaults( (container!=null), false );
                m_InUpdate -= 1;
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicMinMaxInstrument_Create_System_ComponentModel_IContainer */
        public BasicMinMaxInstrument( System.ComponentModel.IComponent root ) : base( root )
        {
            bool _VCLHelperPopField = false;
            try
            {
                m_InUpdate += 1;
                _VCL_InitializeDefaults( (root!=null), false );
                m_InUpdate -= 1;
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicMinMaxInstrument_Create_System_ComponentModel_IComponent */
        /// <summary>
        /// NotUsed is ignored. Both this overload and the parameterless one call base(100), and the
        /// Opened value they differ in is discarded, so they initialize identically.
        /// </summary>
        public BasicMinMaxInstrument( int NotUsed ) : base( 100 )
        {
            bool _VCLHelperPopField = false;
            try
            {
                _VCL_InitializeDefaults( false, true );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicMinMaxInstrument_Create_int */
        public BasicMinMaxInstrument() : base(100)
        {
            bool _VCLHelperPopField = false;
            try
            {
                _VCL_InitializeDefaults( false, false );
                _VCLHelperPopField = true;
            } /* try */
            finally
            {
                if( !_VCLHelperPopField )
                    base.Dispose( true );
            } /* finally */
        } /* BasicMinMaxInstrument_Create */
        /// <summary>
        /// Only checks for prior disposal; with no children or storage there is nothing further to
        /// release.
        /// </summary>
        private void _Destroy()
        {
            if( m_IsDisposed )
                return;
        } /* _Destroy */
        /// <summary>
        /// When disposing, base.Dispose sits in a finally so it runs even if _Destroy throws; with
        /// disposing false only the base is called.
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

//End Unit:  BasicMinMaxInstrument 
//End UnitFile:BasicCircularScale, File BasicMinMaxInstrument.cs 
