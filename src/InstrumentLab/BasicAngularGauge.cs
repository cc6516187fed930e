/*
 * Builds an angular gauge from eight owned sub-objects (border, caption, glass, scale, ranges,
 * hand, center and elements) and exposes each one as a designer property. Every constructor runs
 * _VCL_InitializeDefaults after its base constructor. When a native handle exists, that method
 * resets the size to 160 by 160. It then replaces each sub-object, detaching the old one first,
 * and only then calls the base initializer. Each property setter repeats that detach-then-recreate
 * step and passes the assigned object to the new one's constructor. Teardown has two paths:
 * VCL_DestroyIntStorge forwards to each child, while Dispose(true) disposes the children that
 * implement IDisposable.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Security.Permissions;
using OpenWire;
using Ixvotix;
using System.Windows.Forms;
using Ixvotix.SignalLab;
using Ixvotix.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;

using Vcl;
using Vcl.Native;

namespace Ixvotix.InstrumentLab
{
	/// <summary>
	/// Hidden from the toolbox; ExternalAngularGauge below derives from it and adds the input pin
	/// and the Value, Max and Min properties.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description( "Abstract base class for angular gauge components." )]
	public class BasicAngularGauge : Ixvotix.InstrumentLab.BasicMinMaxInstrument
	{
        #region ProtectedInterface
        /// <summary>
        /// Returns the fixed color-type code 2; ExternalAngularGauge overrides it with the same
        /// value.
        /// </summary>
        protected override int GetIntColorType() { return 2; }
        #endregion ProtectedInterface

		#region VCLComponent
        /// <summary>
        /// Forwards the storage-destroy call to every sub-object and only then to the base class,
        /// so the children are handled before the base's own storage.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            // Each field is dereferenced without a null check, so this relies on
            // _VCL_InitializeDefaults having created all eight children.
            __m_VCL_Border.VCL_DestroyIntStorge();
            __m_VCL_Caption.VCL_DestroyIntStorge();
            __m_VCL_Glass.VCL_DestroyIntStorge();
            __m_VCL_Scale.VCL_DestroyIntStorge();
            __m_VCL_Ranges.VCL_DestroyIntStorge();
            __m_VCL_Hand.VCL_DestroyIntStorge();
            __m_VCL_Center.VCL_DestroyIntStorge();
            __m_VCL_Elements.VCL_DestroyIntStorge();
            base.VCL_DestroyIntStorge();
        }

		#endregion VCLComponent
	

		#region DesignedProperties
        /// <summary>
        /// Backing fields for the sub-objects. Each is first created in _VCL_InitializeDefaults and
        /// is replaced by a fresh instance whenever its property setter runs.
        /// </summary>
        Ixvotix.SignalLab.ProportionalControlBorder __m_VCL_Border;
        Ixvotix.SignalLab.Caption __m_VCL_Caption;
        Ixvotix.InstrumentLab.Glass __m_VCL_Glass;
        Ixvotix.InstrumentLab.AngularGaugeScale __m_VCL_Scale;
        Ixvotix.InstrumentLab.AnalogGaugeScaleRanges __m_VCL_Ranges;
        Ixvotix.InstrumentLab.AngularGaugeHand __m_VCL_Hand;
        Ixvotix.InstrumentLab.AnalogGaugeCenter __m_VCL_Center;
        Ixvotix.SignalLab.AngularAnalogComponentElements __m_VCL_Elements;
        

        /// <summary>
        /// FormInitSection is passed through to the base initializer, but the base call always
        /// receives true for Opened, whatever argument arrived here.
        /// </summary>
        protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
        {
			// The resize only happens once a native handle exists. fInInit is saved and restored
			// around the Size assignment so that assigning Size cannot leave that flag changed.
			if( Get_VCL_Handle() != 0 )
			{
				bool OldInit = fInInit;
				Size = new System.Drawing.Size( 160, 160 );
				fInInit = OldInit;
			}

            // Each pair hands the current field (null on the first run) to Remove_VCL_Child, then
            // creates the replacement with this gauge as owner and a fixed name that matches its
            // property.
            Remove_VCL_Child( __m_VCL_Border );
            __m_VCL_Border = new Ixvotix.SignalLab.ProportionalControlBorder( this, "Border" );
            Remove_VCL_Child( __m_VCL_Caption );
            __m_VCL_Caption = new Ixvotix.SignalLab.Caption( this, "Caption" );
            Remove_VCL_Child( __m_VCL_Glass );
            __m_VCL_Glass = new Ixvotix.InstrumentLab.Glass( this, "Glass" );
            Remove_VCL_Child( __m_VCL_Scale );
            __m_VCL_Scale = new Ixvotix.InstrumentLab.AngularGaugeScale( this, "Scale" );
            Remove_VCL_Child( __m_VCL_Ranges );
            __m_VCL_Ranges = new Ixvotix.InstrumentLab.AnalogGaugeScaleRanges( this, "Ranges" );
            Remove_VCL_Child( __m_VCL_Hand );
            __m_VCL_Hand = new Ixvotix.InstrumentLab.AngularGaugeHand( this, "Hand" );
            Remove_VCL_Child( __m_VCL_Center );
            __m_VCL_Center = new Ixvotix.InstrumentLab.AnalogGaugeCenter( this, "Center" );
            Remove_VCL_Child( __m_VCL_Elements );
            __m_VCL_Elements = new Ixvotix.SignalLab.AngularAnalogComponentElements( this, "Elements" );
            
			// The base initializer runs only after all eight children exist.
			base._VCL_InitializeDefaults( FormInitSection, true );
            
        }

		/// <summary>
		/// The Opened argument is not forwarded, and the base gets false. The FormInitSection given
		/// to the initializer is replaced by whether root is non-null.
		/// </summary>
		public BasicAngularGauge( System.ComponentModel.IComponent root, bool FormInitSection, bool Opened ) : base( root, FormInitSection, false )
		{
			bool InitComplete = false;
			try
			{
				// m_InUpdate is raised around initialization and lowered only if it succeeds.
				++ m_InUpdate;

				_VCL_InitializeDefaults( ( root != null ), false );

				-- m_InUpdate;
				InitComplete = true;
			}

			finally
			{
				// If initialization throws, InitComplete stays false, so the partly built gauge is
				// disposed before the exception continues outward.
				if( ! InitComplete )
					this.Dispose( true );
			}
		}

		/// <summary>
		/// Same guarded pattern as the three-argument constructor, minus the Opened flag.
		/// </summary>
		public BasicAngularGauge( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
		{
			bool InitComplete = false;
			try
			{
				++ m_InUpdate;

				_VCL_InitializeDefaults( ( root != null ), false );

				-- m_InUpdate;
				InitComplete = true;
			}

			finally
			{
				if( ! InitComplete )
					this.Dispose( true );
			}
		}

		/// <summary>
		/// Unlike the root and container constructors, this one leaves m_InUpdate untouched and
		/// forwards FormInitSection itself rather than deriving it.
		/// </summary>
		public BasicAngularGauge( bool FormInitSection ) : base( FormInitSection )
		{
			bool InitComplete = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				InitComplete = true;
			}

			finally
			{
				if( ! InitComplete )
					this.Dispose( true );
			}
		}

		/// <summary>
		/// Container variant: initialization's FormInitSection is true exactly when a container was
		/// supplied.
		/// </summary>
		public BasicAngularGauge( System.ComponentModel.IContainer container ) : base( container )
		{
			bool InitComplete = false;
			try
			{
				++ m_InUpdate;

				_VCL_InitializeDefaults( ( container != null ), false );

				-- m_InUpdate;
				InitComplete = true;
			}

			finally
			{
				if( ! InitComplete )
					this.Dispose( true );
			}
		}

		/// <summary>
		/// Root-only variant, otherwise identical to the container one.
		/// </summary>
		public BasicAngularGauge( System.ComponentModel.IComponent root ) : base( root )
		{
			bool InitComplete = false;
			try
			{
				++ m_InUpdate;

				_VCL_InitializeDefaults( ( root != null ), false );

				-- m_InUpdate;
				InitComplete = true;
			}

			finally
			{
				if( ! InitComplete )
					this.Dispose( true );
			}
		}

		/// <summary>
		/// Passes 100 to the base and initializes with Opened true. The dummy parameter is never
		/// read, and m_InUpdate is not changed.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )]
		public BasicAngularGauge( int _VCL_Dummy_Param ) : base( 100 )
		{
			bool InitComplete = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				InitComplete = true;
			}

			finally
			{
				if( ! InitComplete )
					this.Dispose( true );

			}
		}

		/// <summary>
		/// Makes the same base call as the int variant but initializes with Opened false.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )]
		public BasicAngularGauge() : base( 100 )
		{
			bool InitComplete = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				InitComplete = true;
			}

			finally
			{
				if( ! InitComplete )
					this.Dispose( true );

			}
		}
        #region DFM_Port
        /// <summary>
        /// Disposes each sub-object that implements IDisposable. The as-cast yields null for a null
        /// field too, so a child that was never created is simply skipped.
        /// </summary>
        void VCL_UnInitialize()
        {
            {
                var LImpl = __m_VCL_Border as System.IDisposable;
                if( LImpl != null )
                    LImpl.Dispose();
            }

            {
                var LImpl = __m_VCL_Caption as System.IDisposable;
                if( LImpl != null )
                    LImpl.Dispose();
            }

            {
                var LImpl = __m_VCL_Glass as System.IDisposable;
                if( LImpl != null )
                    LImpl.Dispose();
            }

            {
                var LImpl = __m_VCL_Scale as System.IDisposable;
                if( LImpl != null )
                    LImpl.Dispose();
            }

            {
                var LImpl = __m_VCL_Ranges as System.IDisposable;
                if( LImpl != null )
                    LImpl.Dispose();
            }

            {
                var LImpl = __m_VCL_Hand as System.IDisposable;
                if( LImpl != null )
                    LImpl.Dispose();
            }

            {
                var LImpl = __m_VCL_Center as System.IDisposable;
                if( LImpl != null )
                    LImpl.Dispose();
            }

            {
                var LImpl = __m_VCL_Elements as System.IDisposable;
                if( LImpl != null )
                    LImpl.Dispose();
            }
        }
        #endregion DFM_Port
        /// <summary>
        /// A return inside try still runs the finally. So when the gauge is already disposed, only
        /// VCL_UnInitialize is skipped, and base.Dispose(true) is called on every disposing call.
        /// The disposing-false path leaves the managed children alone.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                try
                {
                    if( m_IsDisposed )
                        return;

                    VCL_UnInitialize();

                }

                finally
                {
                    base.Dispose( true );
                }
            }

            else
                base.Dispose( false );
        }
		#endregion DesignedProperties

		#region DesignObjects

        /// <summary>
        /// This and the next six properties use the local editor in the property grid. None of
        /// their setters store the assigned object itself: they build a new owned object from it,
        /// so the getter then returns a different instance from the one assigned.
        /// </summary>
        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof(UITypeEditor) )]
        [System.ComponentModel.Description( "Specifies the border settings." )]
        public Ixvotix.SignalLab.ProportionalControlBorder Border
        {
            get { return __m_VCL_Border; }
            set 
            { 
                // Detaching before the field is overwritten keeps the old child from staying
                // attached alongside its replacement; the same order holds in every setter below.
                Remove_VCL_Child( __m_VCL_Border );
                __m_VCL_Border = new Ixvotix.SignalLab.ProportionalControlBorder( this, "Border", value );
            }
        }

        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof(UITypeEditor) )]
        [System.ComponentModel.Description( "Specifies the caption settings." )]
        public Ixvotix.SignalLab.Caption Caption
        {
            get { return __m_VCL_Caption; }
            set 
            { 
                Remove_VCL_Child( __m_VCL_Caption );
                __m_VCL_Caption = new Ixvotix.SignalLab.Caption( this, "Caption", value );
            }
        }

        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof(UITypeEditor) )]
        [System.ComponentModel.Description( "Specifies the glass settings." )]
        public Ixvotix.InstrumentLab.Glass Glass
        {
            get { return __m_VCL_Glass; }
            set 
            { 
                Remove_VCL_Child( __m_VCL_Glass );
                __m_VCL_Glass = new Ixvotix.InstrumentLab.Glass( this, "Glass", value );
            }
        }

        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof(UITypeEditor) )]
        [System.ComponentModel.Description( "Specifies the scale settings." )]
        public Ixvotix.InstrumentLab.AngularGaugeScale Scale
        {
            get { return __m_VCL_Scale; }
            set 
            { 
                Remove_VCL_Child( __m_VCL_Scale );
                __m_VCL_Scale = new Ixvotix.InstrumentLab.AngularGaugeScale( this, "Scale", value );
            }
        }

        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof(UITypeEditor) )]
        [System.ComponentModel.Description( "Specifies the ranges area settings." )]
        public Ixvotix.InstrumentLab.AnalogGaugeScaleRanges Ranges
        {
            get { return __m_VCL_Ranges; }
            set 
            { 
                Remove_VCL_Child( __m_VCL_Ranges );
                __m_VCL_Ranges = new Ixvotix.InstrumentLab.AnalogGaugeScaleRanges( this, "Ranges", value );
            }
        }

        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof(UITypeEditor) )]
        [System.ComponentModel.Description( "Specifies the gauge hand settings." )]
        public Ixvotix.InstrumentLab.AngularGaugeHand Hand
        {
            get { return __m_VCL_Hand; }
            set 
            { 
                Remove_VCL_Child( __m_VCL_Hand );
                __m_VCL_Hand = new Ixvotix.InstrumentLab.AngularGaugeHand( this, "Hand", value );
            }
        }

        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof(UITypeEditor) )]
        [System.ComponentModel.Description( "Specifies the center settings of the gauge." )]
        public Ixvotix.InstrumentLab.AnalogGaugeCenter Center
        {
            get { return __m_VCL_Center; }
            set 
            { 
                Remove_VCL_Child( __m_VCL_Center );
                __m_VCL_Center = new Ixvotix.InstrumentLab.AnalogGaugeCenter( this, "Center", value );
            }
        }

        /// <summary>
        /// Unlike the other seven, Elements has no editor and is serialized as Content, so the
        /// designer writes out its contents instead of assigning a new object.
        /// </summary>
        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        [System.ComponentModel.Description( "Allows adding component elements." )]
        public Ixvotix.SignalLab.AngularAnalogComponentElements Elements
        {
            get { return __m_VCL_Elements; }
            set 
            { 
                Remove_VCL_Child( __m_VCL_Elements );
                __m_VCL_Elements = new Ixvotix.SignalLab.AngularAnalogComponentElements( this, "Elements", value );
            }
        }

		#endregion DesignObjects
	}

}
