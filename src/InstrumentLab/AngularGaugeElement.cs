/*
 * Angular gauge element that binds to a native object opened under "TILAngularGaugeElement" and
 * owns two child objects, Position and Size, created under those property names. Initialisation
 * loads the native library and opens the native object unless it is already open. It then copies
 * the native Color into BackColor, replaces both children with fresh default instances, and calls
 * the base initialisation with Opened true. VCL_DestroyIntStorge destroys the children's storage
 * before the component's own. Dispose releases the children before the base, and any constructor
 * whose initialisation throws disposes the component.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using Ixvotix.SignalLab;

namespace Ixvotix.InstrumentLab
{
    [Description( "Component element drawing internal data angular gauge." )]
    [ToolboxItem( false )]
    [TypeConverter( typeof(Vcl.VCLCopmonentConverter) )]
    public class AngularGaugeElement : BasicAngularGaugeElement
    {
        /// <summary>
        /// Returns the fixed colour-type code 2, matching the other angular gauge classes.
        /// </summary>
        protected override int GetIntColorType()
        {
            int results = 2;
            return results;
        }

        /// <summary>
        /// Holds the Position child. Both the setter and every run of _VCL_InitializeDefaults
        /// replace it as a whole, and the getter hands out this same instance.
        /// </summary>
        private Ixvotix.SignalLab.ElementOffsets __m_VCL_Position;
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ), Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        [Browsable( true ), Description( "Specifies the X,Y position of the element." )]
        public Ixvotix.SignalLab.ElementOffsets Position
        {
            get
            {
                Ixvotix.SignalLab.ElementOffsets result = __m_VCL_Position;
                return result;
            }
            set
            {
                // The current child goes to Remove_VCL_Child before a new ElementOffsets is built
                // from value under the name "Position". A later get therefore returns the new
                // wrapper, not the object that was assigned.
                Remove_VCL_Child( __m_VCL_Position );
                __m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position", value );
                return;
            }

        }

		/// <summary>
		/// Holds the Size child, replaced in the same way as the Position child.
		/// </summary>
		private Ixvotix.SignalLab.Element2DSize __m_VCL_Size;
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ), Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        [Browsable( true ), Description( "Specifies the size of the element." )]
        public Ixvotix.SignalLab.Element2DSize Size
        {
            get
            {
                 Ixvotix.SignalLab.Element2DSize result = __m_VCL_Size;
                 return result;
            }
            set
            {
                // Same replacement as Position: the old Size child goes to Remove_VCL_Child, and a
                // new Element2DSize is built from value under the name "Size".
                Remove_VCL_Child( __m_VCL_Size );
                __m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size", value );
                return;
            }

        }

        /// <summary>
        /// Destroys the children's storage first and then the component's own through the base.
        /// Both fields are non-null once _VCL_InitializeDefaults has run.
        /// </summary>
        public override void  VCL_DestroyIntStorge()
        {
            __m_VCL_Position.VCL_DestroyIntStorge();
            __m_VCL_Size.VCL_DestroyIntStorge();
            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Runs only while m_InUpdate is zero. The rebuild reopens the native object and, through
        /// _VCL_InitializeDefaults, also resets Position and Size to fresh defaults.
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
        /// Hides the base method rather than overriding it. The constructors here call this
        /// version, and it passes Opened as true to the base so the base is not asked to open the
        /// native object again.
        /// </summary>
        protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
        {
            Ixvotix.InstrumentLab.Native.TILAngularGaugeElement._LoagVCLLibrary_();
            // The third OpenVcl argument is false only outside design mode while m_InUpdate is
            // nonzero, as in the root constructors at runtime.
            if( !Opened )
                OpenVcl( "TILAngularGaugeElement", FormInitSection, !m_FromDesignMode && m_InUpdate != 0 ? false : true );


            // With a zero handle there is nothing to read, so BackColor is left as it is.
            if( Get_VCL_Handle() != 0 )
            {
                // fInInit is restored after the BackColor assignment, so that assignment cannot
                // leave the flag changed.
                bool OldInInit = fInInit;
                UInt32 iColor = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" );

                System.Drawing.Color LocalValue = Vcl.Native.Access.GetFromAlphaColorVCL( iColor );
                this.BackColor = LocalValue;
                fInInit = OldInInit;
            }


            // Each run discards the current children through Remove_VCL_Child and builds default
            // ones before the base initialisation runs. Any Position or Size set earlier is
            // therefore lost on a rebuild.
            Remove_VCL_Child( __m_VCL_Position );
            __m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position" );
            Remove_VCL_Child( __m_VCL_Size );
            __m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size" );
            base._VCL_InitializeDefaults( FormInitSection, true );
        }

        /// <summary>
        /// The third flag is unused. Opened is true, so no OpenVcl call happens here, and root !=
        /// null takes the place of FormInitSection.
        /// </summary>
        public AngularGaugeElement( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : 
                base( root, FormInitSection, false )
        {
            // If initialisation throws, ok remains false and the finally block disposes the
            // component before the exception propagates.
            bool ok = false;
            try
            {
                // While m_InUpdate is raised, OpenVcl gets false as its third argument outside
                // design mode, and MakeVCLInstance does nothing.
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

        public AngularGaugeElement( System.ComponentModel.IComponent root, bool FormInitSection ) : 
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

        public AngularGaugeElement( bool FormInitSection ) : 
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

        public AngularGaugeElement( System.ComponentModel.IComponent root ) : 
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
        /// Ignores its argument, passes 100 to the base, and initialises with Opened true, which
        /// skips OpenVcl.
        /// </summary>
        public AngularGaugeElement( int _Dummy_ ) : 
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

        public AngularGaugeElement() : 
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

        /// <summary>
        /// Disposes Position and then Size, skipping any field that is null. It returns at once if
        /// m_IsDisposed is already set.
        /// </summary>
        private void DisposeMembers()
        {
            if( m_IsDisposed )
                return ;
            System.IDisposable PositionDisposable = __m_VCL_Position;
            if( PositionDisposable != null )
                PositionDisposable.Dispose();

            System.IDisposable SizeDisposable = __m_VCL_Size;
            if( SizeDisposable != null )
                SizeDisposable.Dispose();
        }

        /// <summary>
        /// With disposing true, the children are released first, and base.Dispose(true) sits in
        /// finally so the base still runs if a child's Dispose throws. With false, only the base
        /// runs.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                try
                {
                    DisposeMembers();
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
