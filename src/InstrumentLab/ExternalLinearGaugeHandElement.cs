/*
 * Wraps the native TILExternalLinearGaugeHandElement, a gauge hand driven by external data that
 * arrives through an OpenWire sink pin. It shares buffered Value and Range handling with its
 * sibling element. Unlike the control variant, its LinearGaugeHand is created by the name "Hand"
 * and does not need a native handle lookup. Initialization loads the library, opens the native
 * object when needed, then creates and registers the input pin and the hand before base defaults
 * are applied.
 */
namespace Ixvotix.InstrumentLab
{
using System.ComponentModel;
using Vcl;
using OpenWire;

	[System.ComponentModel.Description( "Component element drawing external data linear gauge hand." )]
	[System.ComponentModel.TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
	[System.ComponentModel.ToolboxItem( false )]
	public class ExternalLinearGaugeHandElement : BasicExternalLinearGaugeHandElement
	{
		/// <summary>
		/// The sink pin through which external real or ranged real data reaches the element; it is
		/// created and registered in _VCL_InitializeDefaults.
		/// </summary>
		OpenWire.Proxy.SinkPin __m_VCL_InputPin;
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.Description( "The real or ranged real input pin of the component." )]
		public OpenWire.Proxy.SinkPin InputPin
		{
			get
			{
				return __m_VCL_InputPin;
			}
			// Assigning builds a new pin from the given one and registers it immediately.
			set
			{
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
				__m_VCL_InputPin.OWPinRegister();
				
			}
		}

		LinearGaugeHand __m_VCL_Hand;
		[System.ComponentModel.Description( "Specifies the Gauge Hand properties." )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		public LinearGaugeHand Hand
		{
			get
			{
				return __m_VCL_Hand;
			}
			// The old hand is taken off the child list before a new wrapper is registered under
			// "Hand".
			set
			{
				this.Remove_VCL_Child( __m_VCL_Hand );
				__m_VCL_Hand = new Ixvotix.InstrumentLab.LinearGaugeHand( this, "Hand", value );
			}
		}

		
		/// <summary>
		/// The input pin is registered before the base pins; unregistering uses the same order.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			__m_VCL_InputPin.OWPinRegister();
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			__m_VCL_InputPin.OWPinDeleted();
			base._VCL_UnRegisterPins();
		}

		public override void VCL_DestroyIntStorge()
		{
			__m_VCL_Hand.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Ignored while m_InUpdate is nonzero. Otherwise it reinitializes with a newly opened
		/// native object and, unless called from an add-range path, discards buffered state.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange)
		{
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
                    VCL_DestroyIntStorge();
			}
		}


		/// <summary>
		/// Hides the base method of the same name; this version ends by calling the base version.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			Ixvotix.InstrumentLab.Native.TILExternalLinearGaugeHandElement._LoagVCLLibrary_();

            // Opens the native element only when the caller has not already opened it; the third
            // argument is false during a counted construction unless in design mode.
            if( !Opened)
                OpenVcl( "TILExternalLinearGaugeHandElement", FormInitSection, ( ( m_FromDesignMode ) || ( m_InUpdate == 0) )  );

			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
			__m_VCL_InputPin.OWPinRegister();
			// The hand is looked up by the name "Hand" rather than by a native handle, so it does
			// not need rebuilding when a handle appears.
			this.Remove_VCL_Child( __m_VCL_Hand );
			__m_VCL_Hand = new Ixvotix.InstrumentLab.LinearGaugeHand( this, "Hand" );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

        /// <summary>
        /// Opened true, so this constructor does not call OpenVcl.
        /// </summary>
        public ExternalLinearGaugeHandElement( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false )
        {
            bool OwnerCreateOK = false;
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( ( null != root ), true );
                --m_InUpdate;
                OwnerCreateOK = true;
            }
            finally
            {
                if( !OwnerCreateOK )
                    base.Dispose( true );
            }
        }

        public ExternalLinearGaugeHandElement( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
        {
            bool OwnerCreateOK = false;
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( ( null != root ), false );
                --m_InUpdate;
                OwnerCreateOK = true;
            }
            finally
            {
                if( !OwnerCreateOK )
                    base.Dispose( true );
            }
        }

        public ExternalLinearGaugeHandElement( bool FormInitSection ) : base( FormInitSection )
        {
            bool OwnerCreateOK = false;
            try
            {
                _VCL_InitializeDefaults( FormInitSection, false );
                OwnerCreateOK = true;
            }
            finally
            {
                if( !OwnerCreateOK )
                    base.Dispose( true );
            }
        }

        public ExternalLinearGaugeHandElement( System.ComponentModel.IComponent root ) : base( root )
        {
            bool OwnerCreateOK = false;
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( ( null != root ), false );
                --m_InUpdate;
                OwnerCreateOK = true;
            }
            finally
            {
                if( !OwnerCreateOK )
                    base.Dispose( true );
            }
        }

        public ExternalLinearGaugeHandElement( int DummyParam ) : base( 100 )
        {
            bool OwnerCreateOK = false;
            try
            {
                _VCL_InitializeDefaults( false, true );
                OwnerCreateOK = true;
            }
            finally
            {
                if( !OwnerCreateOK )
                    base.Dispose( true );
            }
        }

        public ExternalLinearGaugeHandElement() : base( 100 )
        {
            bool OwnerCreateOK = false;
            try
            {
                _VCL_InitializeDefaults( false, false );
                OwnerCreateOK = true;
            }
            finally
            {
                if( !OwnerCreateOK )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Runs only if the element is not yet disposed. It deletes the pin from OpenWire, disposes
        /// it, then disposes the hand.
        /// </summary>
        private void HandleDispose()
        {
            if( !m_IsDisposed )
            {
                __m_VCL_InputPin.OWPinDeleted();
                __m_VCL_InputPin?.Dispose();
                __m_VCL_Hand?.Dispose();
            }
        }

        protected override void Dispose( bool Dummy )
        {
            if( Dummy )
            {
                try
                {
                    HandleDispose();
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
