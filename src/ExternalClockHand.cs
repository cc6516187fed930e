namespace Ixvotix
{
namespace InstrumentLab
{
    /// <summary>
    /// External clock hand properties class.
    /// </summary>
    [System.ComponentModel.Description("External clock hand properties class.")]
    #if !DEBUG
    [System.ComponentModel.ToolboxItem(false)]
    #endif
    public class ExternalClockHand : Ixvotix.InstrumentLab.ClockHand
    {
		private class __T_VCL_TMP_STORAGE__
		{
			/// <summary>
			/// The color of the external clock hand.
			/// </summary>
			public Vcl.VclTmpStorage<System.Drawing.Color> Color;
		};

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		override public bool Get_Has_Storage() { return __VCL_TMP_Storage__ != null; }

		override public void VCL_PopulateStorage(bool InvalidateHandle)
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ TempStorage = new __T_VCL_TMP_STORAGE__();
              
				if( Get_Own_Handle() != 0 )
				{
                    TempStorage.Color.Set( Color );
				}

				__VCL_TMP_Storage__ = TempStorage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		override public void VCL_PopulateFromStorage()
		{ 
			if( (Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null) )
			{
				__T_VCL_TMP_STORAGE__ __tempStorage__ = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;

                if( __tempStorage__.Color.IsAssigned() )
					Color = __tempStorage__.Color.Get();

				using( __tempStorage__ as System.IDisposable );
			}

			base.VCL_PopulateFromStorage();
		}


        /// <summary>
        /// The color of the external clock hand.
        /// </summary>
		[System.ComponentModel.Editor( typeof(Vcl.VclAlphaColorEditor), typeof(System.Drawing.Design.UITypeEditor) )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.DefaultValue( System.Drawing.KnownColor.Blue )]
		[System.ComponentModel.Browsable( true )]
		public System.Drawing.Color Color
		{
			get
			{
				if( __VCL_TMP_Storage__ != null ) 
					return __VCL_TMP_Storage__.Color.Get();
                        
                if( Get_Own_Handle() != 0 )
                    return Vcl.Native.Access.GetFromAlphaColorVCL(Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Color"));


				return System.Drawing.Color.Blue;
			}
			set
			{
				if( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Color.Set( value );
				else
					Vcl.Native.Access.VCL_SetCardinalProperty(Get_VCL_Handle(), "Color", value.B + ( ( uint )( value.G << 8 ) ) + ( ( uint )( value.R << 16 ) ) + ( ( uint )( value.A << 24 ) ));
			}
		}

		override public void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null )
			{
                using( __VCL_TMP_Storage__ as System.IDisposable );

				__VCL_TMP_Storage__ = null;
			}
            
			base.VCL_DestroyIntStorge();
		}

        public ExternalClockHand(int handle):
            base(handle)
        {
        }

        public ExternalClockHand(Vcl.IVclContainer container, int handle, ExternalClockHand other) :
            base(container, handle, other)
        {
			bool __Redeclared
			= false;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                
                if( other == null )
                {
                    __Redeclared = true;
                    return;
                }

                if( other.__VCL_TMP_Storage__ != null )
                {
                    if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
                        Color = other.__VCL_TMP_Storage__.Color.Get();

                    __Redeclared = true;
                    return;
                }

                if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
                {
                    __Redeclared = true;
                    return;
                }

														Color = other.Color;


                __Redeclared = true;
			}
			finally
			{
				if( ! __Redeclared )
					base.Dispose( true );
			}
        }

        public ExternalClockHand(Vcl.IVclContainer container, int handle) :
            base(container, handle)
        {
			bool __Redeclared
			= false;
			try
			{
                if( ! container.Get_Has_Storage() )
                {
                    __Redeclared = true;
                    return;
                }

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

						  __Redeclared = true;
			}
			finally
			{
				if( ! __Redeclared )
					base.Dispose( true );
			}
        }

        public ExternalClockHand(Vcl.IVclContainer container, string property_name, ExternalClockHand other) :
            base(container, property_name, other)
        {
			bool __Redeclared
			= false;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                
                if( other == null )
                {
                    __Redeclared = true;
                    return;
                }

                if( other.__VCL_TMP_Storage__ != null )
                {
                    if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
                        Color = other.__VCL_TMP_Storage__.Color.Get();

                    __Redeclared = true;
                    return;
                }

                if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
                {
                    __Redeclared = true;
                    return;
                }

														Color = other.Color;


                __Redeclared = true;
			}
			finally
			{
				if( ! __Redeclared )
					base.Dispose( true );
			}
        }

        public ExternalClockHand(Vcl.IVclContainer container, string property_name) :
            base(container, property_name)
        {
			bool __Redeclared
			= false;
			try
			{
                if( ! container.Get_Has_Storage() )
                {
                    __Redeclared = true;
                    return;
                }

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

						  __Redeclared = true;
			}
			finally
			{
				if( ! __Redeclared )
					base.Dispose( true );
			}
        }

        public ExternalClockHand(Vcl.IVclContainer container) :
            base(container )
        {
			bool __Redeclared
			= false;
			try
			{
                if( ! container.Get_Has_Storage() )
                {
                    __Redeclared = true;
                    return;
                }

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

						  __Redeclared = true;
			}
			finally
			{
				if( ! __Redeclared )
					base.Dispose( true );
			}
        }
        public ExternalClockHand()
        {
						bool __Redeclared
			= false;
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();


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

			if( __VCL_TMP_Storage__ != null )
			{
                using( __VCL_TMP_Storage__ as System.IDisposable );
			}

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
