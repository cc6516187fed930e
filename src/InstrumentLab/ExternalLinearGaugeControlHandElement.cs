/*
 * Wraps the native TILExternalLinearGaugeControlHandElement, a user-controllable external linear
 * gauge hand. It adds an OpenWire state pin and a ControlLinearGaugeHand wrapper on top of the
 * buffered Value and Range. _VCL_InitializeDefaults loads the native library, opens the native
 * object unless told it is already open, and then builds the pin and the hand. Because the hand
 * wrapper is bound to the native sub-hand that GetHand finds through the element's handle, it is
 * built again when a handle appears later.
 */
namespace Ixvotix.InstrumentLab
{
using System.ComponentModel;
using Vcl;
using OpenWire;

	[System.ComponentModel.Description( "Component element drawing external user controllable data linear gauge hand." )]
	[System.ComponentModel.TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
	[System.ComponentModel.ToolboxItem( false )]
	public class ExternalLinearGaugeControlHandElement : BasicExternalLinearGaugeHandElement
	{
		/// <summary>
		/// A handle that exists now may not have existed when the hand was built with 0, so the
		/// hand is rebuilt against the native sub-hand before the base class restores Value.
		/// </summary>
		public override void VCL_PopulateFromStorage() 
		{
			if( this.Get_Own_Handle() != 0 )
			{
				this.Remove_VCL_Child( __m_VCL_Hand );
				// The previous wrapper is passed as the third argument, and the old one is taken
				// off the child list first.
				__m_VCL_Hand = new Ixvotix.InstrumentLab.ControlLinearGaugeHand( this, Ixvotix.InstrumentLab.Native.TILExternalLinearGaugeControlHandElement.GetHand( this.Get_Own_Handle() ), __m_VCL_Hand );
			}

			base.VCL_PopulateFromStorage();
		} 

		/// <summary>
		/// Created and registered in _VCL_InitializeDefaults and registered again through
		/// _VCL_RegisterPins.
		/// </summary>
		OpenWire.Proxy.StatePin __m_VCL_StatePin;
		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.Description( "The real or ranged real state pin of the component." )]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable( true )]
		public OpenWire.Proxy.StatePin StatePin
		{
			get
			{
				return __m_VCL_StatePin;
			}
			// Assigning builds a new pin from the given one and registers it right away.
			set
			{
				__m_VCL_StatePin = new OpenWire.Proxy.StatePin( this, "StatePin", value );
				__m_VCL_StatePin.OWPinRegister();
				
			}
		}

		ControlLinearGaugeHand __m_VCL_Hand;
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Description( "Specifies the Gauge Hand properties." )]
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.Browsable( true )]
		public ControlLinearGaugeHand Hand
		{
			get
			{
				return __m_VCL_Hand;
			}
			set
			{
				this.Remove_VCL_Child( __m_VCL_Hand );
				// Binds to the native sub-hand when a handle exists; otherwise the wrapper gets 0
				// and is bound later in VCL_PopulateFromStorage.
				if( this.Get_Own_Handle() != 0 )
					__m_VCL_Hand = new Ixvotix.InstrumentLab.ControlLinearGaugeHand( this, Ixvotix.InstrumentLab.Native.TILExternalLinearGaugeControlHandElement.GetHand( this.Get_Own_Handle() ), value );
				else
					__m_VCL_Hand = new Ixvotix.InstrumentLab.ControlLinearGaugeHand( this, 0, value );

			}
		}
		
		/// <summary>
		/// Registers this class's pin before the base class registers its own; unregistering uses
		/// the same order.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			__m_VCL_StatePin.OWPinRegister();
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			__m_VCL_StatePin.OWPinDeleted();
			base._VCL_UnRegisterPins();
		}

		public override void VCL_DestroyIntStorge()
		{
			__m_VCL_Hand.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Runs only outside construction (m_InUpdate 0). It opens a fresh native instance, and
		/// when not called from an add-range path, it discards buffered state down the whole chain.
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
		/// Hides the base method of the same name, so these constructors run this version and it
		/// calls the base version at the end.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			Ixvotix.InstrumentLab.Native.TILExternalLinearGaugeControlHandElement._LoagVCLLibrary_();

            // The third argument is true in design mode or outside construction, so constructors
            // that raise m_InUpdate pass false unless in design mode.
            if( !Opened)
                OpenVcl( "TILExternalLinearGaugeControlHandElement", FormInitSection, ( ( m_FromDesignMode ) || ( m_InUpdate == 0) )  );

			__m_VCL_StatePin = new OpenWire.Proxy.StatePin( this, "StatePin" );
			__m_VCL_StatePin.OWPinRegister();
			this.Remove_VCL_Child( __m_VCL_Hand );
			// OpenVcl must have run first, so that Get_Own_Handle can supply the handle for
			// looking up the native sub-hand.
			if( this.Get_Own_Handle() != 0 )
				__m_VCL_Hand = new Ixvotix.InstrumentLab.ControlLinearGaugeHand( this, Ixvotix.InstrumentLab.Native.TILExternalLinearGaugeControlHandElement.GetHand( this.Get_Own_Handle() ) );
			else
				__m_VCL_Hand = new Ixvotix.InstrumentLab.ControlLinearGaugeHand( this, 0 );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

        /// <summary>
        /// Passing Opened true skips OpenVcl, so this constructor does not open a native object
        /// here.
        /// </summary>
        public ExternalLinearGaugeControlHandElement( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false )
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

        public ExternalLinearGaugeControlHandElement( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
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

        public ExternalLinearGaugeControlHandElement( bool FormInitSection ) : base( FormInitSection )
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

        public ExternalLinearGaugeControlHandElement( System.ComponentModel.IComponent root ) : base( root )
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

        /// <summary>
        /// Opened true here as well, so no native object is opened during construction.
        /// </summary>
        public ExternalLinearGaugeControlHandElement( int DummyParam ) : base( 100 )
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

        public ExternalLinearGaugeControlHandElement() : base( 100 )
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
        /// Deletes the pin from OpenWire before disposing it, then disposes the hand, unless the
        /// element is already disposed.
        /// </summary>
        private void HandleDispose()
        {
            if( !m_IsDisposed )
            {
                __m_VCL_StatePin.OWPinDeleted();
                __m_VCL_StatePin?.Dispose();
                __m_VCL_Hand?.Dispose();
            }
        }

        /// <summary>
        /// Same disposal order as the base class: own children first, then base.Dispose(true) from
        /// the finally block.
        /// </summary>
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
