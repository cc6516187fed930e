namespace Ixvotix
{
namespace InstrumentLab
{
    /// <summary>
    /// Clock hand properties class.
    /// </summary>
    [System.ComponentModel.Description("Clock hand properties class.")]
    #if !DEBUG
    [System.ComponentModel.ToolboxItem(false)]
    #endif
    public class ClockHand : Ixvotix.InstrumentLab.OptionalAngularGaugeHand
    {
		private class __T_VCL_TMP_STORAGE__
		{
			/// <summary>
			/// Specifies if the hand is discrete.
			/// </summary>
			public Vcl.VclTmpStorage<bool> Discrete;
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

                    TempStorage.Discrete.Set( Discrete );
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

                if( __tempStorage__.Discrete.IsAssigned() )
					Discrete = __tempStorage__.Discrete.Get();

				using( __tempStorage__ as System.IDisposable );
			}

			base.VCL_PopulateFromStorage();
		}


        /// <summary>
        /// Specifies if the hand is discrete.
        /// </summary>
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description("Specifies if the hand is discrete.")]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DefaultValue(false)]
		public bool Discrete
		{
			get
			{
				if( __VCL_TMP_Storage__ != null ) 
					return __VCL_TMP_Storage__.Discrete.Get();
                        
                if( Get_Own_Handle() != 0 )
                    return Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Discrete") != 0;


				return false;
			}

			set
			{
				if( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Discrete.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Discrete", value ? 1 : 0);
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

        public ClockHand(int handle):
            base(handle)
        {
        }

        public ClockHand(Vcl.IVclContainer container, int handle, ClockHand other) :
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
                    if( other.__VCL_TMP_Storage__.Discrete.IsAssigned() )
                        Discrete = other.__VCL_TMP_Storage__.Discrete.Get();

                    __Redeclared = true;
                    return;
                }

                if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
                {
                    __Redeclared = true;
                    return;
                }

														Discrete = other.Discrete;


                __Redeclared = true;
			}
			finally
			{
				if( ! __Redeclared )
					base.Dispose( true );
			}
        }

        public ClockHand(Vcl.IVclContainer container, int handle) :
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

        public ClockHand(Vcl.IVclContainer container, string property_name, ClockHand other) :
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
                    if( other.__VCL_TMP_Storage__.Discrete.IsAssigned() )
                        Discrete = other.__VCL_TMP_Storage__.Discrete.Get();

                    __Redeclared = true;
                    return;
                }

                if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
                {
                    __Redeclared = true;
                    return;
                }

														Discrete = other.Discrete;


                __Redeclared = true;
			}
			finally
			{
				if( ! __Redeclared )
					base.Dispose( true );
			}
        }

        public ClockHand(Vcl.IVclContainer container, string property_name) :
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

        public ClockHand(Vcl.IVclContainer container) :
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
        public ClockHand()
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
