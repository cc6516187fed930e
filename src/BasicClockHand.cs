namespace Ixvotix
{
namespace InstrumentLab
{
    /// <summary>
    /// Abstract base class for analog clock hands.
    /// </summary>
    [System.ComponentModel.Description("Abstract base class for analog clock hands.")]
    #if !DEBUG
    [System.ComponentModel.ToolboxItem(false)]
    #endif
    public class BasicClockHand : Ixvotix.SignalLab.DrawComponentElement
    {
        		ExternalClockHand __m_VCL_Hand = null;

        /// <summary>
        /// Specifies the Clock Hand properties.
        /// </summary>
        [System.ComponentModel.Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor ))]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description("Specifies the Clock Hand properties.")]
		[System.ComponentModel.Browsable( true )]
		public ExternalClockHand Hand
		{
			get
			{
				return __m_VCL_Hand;
			}
			set
			{
				Remove_VCL_Child(__m_VCL_Hand);
				__m_VCL_Hand = new ExternalClockHand( this, "Hand", value );
			}
		}
        
		override public void VCL_DestroyIntStorge()
		{
			__m_VCL_Hand.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
		{	

			Remove_VCL_Child(__m_VCL_Hand);

			__m_VCL_Hand = new ExternalClockHand( this, "Hand" );

			base._VCL_InitializeDefaults( FormInitSection, true);

		}

        public BasicClockHand(System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002) :
            base(root, FormInitSection, false)
        {
			bool __Redeclared
			= false;
			try
			{
				++ m_InUpdate;
				_VCL_InitializeDefaults(( ( root != null ) ? 1 : 0 ) != 0, true);
				-- m_InUpdate;
				__Redeclared = true;
			}
			finally
			{
				if( ! __Redeclared )
					base.Dispose( true );
			}
        }

        public BasicClockHand(System.ComponentModel.IComponent root, bool FormInitSection) :
            base(root, FormInitSection, false)
        {
			bool __Redeclared
			= false;
			try
			{
				++ m_InUpdate;
				_VCL_InitializeDefaults(( ( root != null ) ? 1 : 0 ) != 0, false);
				-- m_InUpdate;
				__Redeclared = true;
			}
			finally
			{
				if( ! __Redeclared )
					base.Dispose( true );
			}
        }

        public BasicClockHand(bool FormInitSection) :
            base( FormInitSection )
        {
			bool __Redeclared
			= false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				__Redeclared = true;
			}
			finally
			{
				if( ! __Redeclared )
					base.Dispose( true );
			}
        }

        public BasicClockHand(System.ComponentModel.IContainer container) :
            base(container)
        {
			bool __Redeclared
			= false;
			try
			{
				++ m_InUpdate;
				_VCL_InitializeDefaults(( ( container != null ) ? 1 : 0 ) != 0, false);
				-- m_InUpdate;
				__Redeclared = true;
			}
			finally
			{
				if( ! __Redeclared )
					base.Dispose( true );
			}
        }

        public BasicClockHand(System.ComponentModel.IComponent root) :
            base(root)
        {
			bool __Redeclared
			= false;
			try
			{
				++ m_InUpdate;
				_VCL_InitializeDefaults(( ( root != null ) ? 1 : 0 ) != 0, false);
				-- m_InUpdate;
				__Redeclared = true;
			}
			finally
			{
				if( ! __Redeclared )
					base.Dispose( true );
			}
        }

        public BasicClockHand(int __notused) :
            base(100)
        {
			bool __Redeclared
			= false;
			try
			{
				_VCL_InitializeDefaults( false, true);
				__Redeclared = true;
			}
			finally
			{
				if( ! __Redeclared )
					base.Dispose( true );
			}
        }

        public BasicClockHand() :
            base(100)
        {
			bool __Redeclared
			= false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				__Redeclared = true;
			}
			finally
			{
				if( ! __Redeclared )
					base.Dispose( true );
			}
        }

        private void TryDestroyVCL()
        {
            if( m_IsDisposed ) 
              return;

            using( __m_VCL_Hand );
        }

        protected override void Dispose(bool Disposing)
        {
            if( Disposing )
            {
                try
                {
                    TryDestroyVCL();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }
}
}
