namespace Ixvotix
{
namespace InstrumentLab
{
    /// <summary>
    /// Optional gauge hand properties class.
    /// </summary>
    [System.ComponentModel.Description("Optional gauge hand properties class.")]
    #if !DEBUG
    [System.ComponentModel.ToolboxItem(false)]
    #endif
    public class OptionalAngularGaugeHand : Ixvotix.InstrumentLab.AngularGaugeHand
    {
		private class __T_VCL_TMP_STORAGE__
		{
			/// <summary>
			/// Specifies if the hand is visible.
			/// </summary>
			public Vcl.VclTmpStorage<bool> Visible;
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

                    TempStorage.Visible.Set( Visible );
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

                if( __tempStorage__.Visible.IsAssigned() )
					Visible = __tempStorage__.Visible.Get();

				using( __tempStorage__ as System.IDisposable );
			}

			base.VCL_PopulateFromStorage();
		}


        /// <summary>
        /// Specifies if the hand is visible.
        /// </summary>
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description("Specifies if the hand is visible.")]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DefaultValue(true)]
		public bool Visible
		{
			get
			{
				if( __VCL_TMP_Storage__ != null ) 
					return __VCL_TMP_Storage__.Visible.Get();
                        
                if( Get_Own_Handle() != 0 )
                    return Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Visible") != 0;


				return true;
			}

			set
			{
				if( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Visible.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Visible", value ? 1 : 0);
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

        public OptionalAngularGaugeHand(int handle):
            base(handle)
        {
        }

        public OptionalAngularGaugeHand(Vcl.IVclContainer container, int handle, OptionalAngularGaugeHand other) :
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
                    if( other.__VCL_TMP_Storage__.Visible.IsAssigned() )
                        Visible = other.__VCL_TMP_Storage__.Visible.Get();

                    __Redeclared = true;
                    return;
                }

                if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
                {
                    __Redeclared = true;
                    return;
                }

														Visible = other.Visible;


                __Redeclared = true;
			}
			finally
			{
				if( ! __Redeclared )
					base.Dispose( true );
			}
        }

        public OptionalAngularGaugeHand(Vcl.IVclContainer container, int handle) :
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

        public OptionalAngularGaugeHand(Vcl.IVclContainer container, string property_name, OptionalAngularGaugeHand other) :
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
                    if( other.__VCL_TMP_Storage__.Visible.IsAssigned() )
                        Visible = other.__VCL_TMP_Storage__.Visible.Get();

                    __Redeclared = true;
                    return;
                }

                if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
                {
                    __Redeclared = true;
                    return;
                }

														Visible = other.Visible;


                __Redeclared = true;
			}
			finally
			{
				if( ! __Redeclared )
					base.Dispose( true );
			}
        }

        public OptionalAngularGaugeHand(Vcl.IVclContainer container, string property_name) :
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

        public OptionalAngularGaugeHand(Vcl.IVclContainer container) :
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
        public OptionalAngularGaugeHand()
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
