/*
 * Two LED base controls keep their settings in a native control reached through a handle. Each
 * property reads and writes that native object while the control owns a handle. While it has none,
 * values go into a private temporary storage object instead, one per class level, so settings made
 * before the handle exists are kept. VCL_PopulateStorage snapshots live values into that storage,
 * and VCL_PopulateFromStorage writes the assigned ones back into the native control and drops the
 * storage. Each level handles its own fields before calling its base. BasicLed adds reflection,
 * glow and a proportional border, and BasicInactiveColorLed adds the colour shown when the LED is
 * off.
 */
namespace Ixvotix.InstrumentLab
{
	#region Ixvotix.InstrumentLab.BasicLed
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description("Abstract base class for LED components.")]
    public class BasicLed : Ixvotix.SignalLab.BasicControl
    {
		#region VCL Storage
		/// <summary>
		/// Buffers ShowReflection and ShowGlow for this level only. When the values are written
		/// back, each field is checked with IsAssigned, so only fields marked as assigned reach the
		/// native control.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<System.Boolean> ShowReflection = new Vcl.VclTmpStorage<System.Boolean>();
			public Vcl.VclTmpStorage<System.Boolean> ShowGlow = new Vcl.VclTmpStorage<System.Boolean>();
		}

		/// <summary>
		/// When this is non-null, this level's properties are buffered rather than sent to the
		/// native control. Getters and setters both test it before anything else.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
        public override bool Get_Has_Storage() { return __VCL_TMP_Storage__ != null; }
        /// <summary>
        /// If storage is created while a handle exists, the current native values are copied in so
        /// they survive the handle being invalidated. Without a handle the storage starts empty.
        /// Existing storage is left as it is, so a second call does not overwrite buffered values.
        /// </summary>
        public override void VCL_PopulateStorage( bool InvalidateHandle )
        {
            if( __VCL_TMP_Storage__ == null )
            {
              var VCL_Storage = new __T_VCL_TMP_STORAGE__();
              if( Get_Own_Handle() != 0 )
              { 
                VCL_Storage.ShowReflection.Set( ShowReflection );
                VCL_Storage.ShowGlow.Set( ShowGlow );
              }
              __VCL_TMP_Storage__ = VCL_Storage;
            }
            base.VCL_PopulateStorage( InvalidateHandle );
        }

        public override void VCL_PopulateFromStorage()
        {
            // Does nothing until a handle exists and storage is pending. The base class still runs
            // its own step either way.
            if( Get_Own_Handle() != 0 && ( __VCL_TMP_Storage__ != null ))
            {
                var VCL_Storage = __VCL_TMP_Storage__;
                // Storage must be detached before the assignments below. Otherwise the setters
                // would see non-null storage and write back into it instead of into the native
                // control.
                __VCL_TMP_Storage__ = null;
                  if( VCL_Storage.ShowReflection.IsAssigned() ) ShowReflection = VCL_Storage.ShowReflection.Get();
                  if( VCL_Storage.ShowGlow.IsAssigned() ) ShowGlow = VCL_Storage.ShowGlow.Get();
                ( VCL_Storage as System.IDisposable )?.Dispose();
            }

            base.VCL_PopulateFromStorage();
        }
		#endregion VCL Storage

		private Ixvotix.SignalLab.ProportionalControlBorder __m_VCL_Border;

        #region Properties
		[ System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Description("Specifies the border settings.")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public new Ixvotix.SignalLab.ProportionalControlBorder Border
        {
            get { return __m_VCL_Border; }
            set
            {
				// Removes the current border child, then builds a new ProportionalControlBorder
				// around the assigned value, with this control as owner and "Border" as its name.
				// The field holds that new object, not the instance the caller passed in.
				Remove_VCL_Child( __m_VCL_Border );
                __m_VCL_Border = new Ixvotix.SignalLab.ProportionalControlBorder( this, "Border", value );
            }
        }
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Description("Specifies if the reflection will be shown.")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[ System.ComponentModel.Browsable( true ) ]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public System.Boolean ShowReflection
		{
			get 
			{ 
				// Reads come from storage when it is present. With a handle they come from the
				// native integer property, where any non-zero value means true. Otherwise they
				// fall back to true, matching DefaultValue.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.ShowReflection.Get();

				if( Get_Own_Handle() != 0 )
#pragma warning disable 219
 					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ShowReflection" ) != 0;
#pragma warning restore 219
				else
					return true;
			}
			set
			{ 
				// With no handle, storage is created on the first write so the value is kept until
				// VCL_PopulateFromStorage. With a handle and no pending storage, the write goes
				// straight to the native control as 1 or 0.
				if(( Get_Own_Handle() == 0 )&&( __VCL_TMP_Storage__ == null ))
		            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		        // Storage can also exist while a handle is owned, for example after
		        // VCL_PopulateStorage. In that case the write is still buffered rather than sent.
		        if( __VCL_TMP_Storage__ != null )
		        { 
		         __VCL_TMP_Storage__.ShowReflection.Set( value );
				 return; 
				}
#pragma warning disable 219
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ShowReflection", (value == true)? 1 : 0 );
#pragma warning restore 219
			} 
		}
		[ System.ComponentModel.Browsable( true ) ]
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Description("Specifies if the glow will be shown.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Boolean ShowGlow
		{
			get 
			{ 
				// Uses the same order as ShowReflection: storage first, then the native property,
				// then true.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.ShowGlow.Get();

				if( Get_Own_Handle() != 0 )
#pragma warning disable 219
 					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ShowGlow" ) != 0;
#pragma warning restore 219
				else
					return true;
			}
			set
			{ 
				if(( Get_Own_Handle() == 0 )&&( __VCL_TMP_Storage__ == null ))
		            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		        if( __VCL_TMP_Storage__ != null )
		        { 
		         __VCL_TMP_Storage__.ShowGlow.Set( value );
				 return; 
				}
#pragma warning disable 219
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ShowGlow", (value == true)? 1 : 0 );
#pragma warning restore 219
			} 
		}
		#endregion Properties

		#region Overrides
        /// <summary>
        /// Disposes and clears this level's storage, then has the border and the base class do the
        /// same for theirs. Buffered values that were not yet written back are discarded.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            if( __VCL_TMP_Storage__ != null )
            {
                ( __VCL_TMP_Storage__ as System.IDisposable )?.Dispose();
                __VCL_TMP_Storage__ = null;
            }
			__m_VCL_Border.VCL_DestroyIntStorge();

			base.VCL_DestroyIntStorge();
		}
		#endregion Overrides

		/// <summary>
		/// The Opened argument is not forwarded; the base always receives true.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// The default 20 by 20 size is applied only when a native handle exists.
			if( Get_VCL_Handle() != 0 )
			{
				// fInInit is saved and restored, so assigning Size leaves the initialization flag
				// as it was.
				bool InInit = fInInit;
				Size = new System.Drawing.Size( 20, 20 );
				fInInit = InInit;
			}

			// Any existing border child is removed before a fresh default border is created.
			// Repeated initialization therefore does not leave an old border attached as a child.
			Remove_VCL_Child( __m_VCL_Border );
			__m_VCL_Border = new Ixvotix.SignalLab.ProportionalControlBorder(this, "Border" );
			base._VCL_InitializeDefaults( FormInitSection, true );

		}

		/// <summary>
		/// Each constructor applies defaults inside try/finally. If ParentInit is not reached
		/// because setup threw, base.Dispose(true) releases what the base had built.
		/// </summary>
		public BasicLed( System.ComponentModel.IComponent root, System.Boolean FormInitSection, System.Boolean __unnamed002 ) : base( root, FormInitSection, false )
		{
			bool ParentInit = false;
			try
			{
				// m_InUpdate is raised while defaults are applied. The component-based
				// constructors pass whether root or container is non-null as FormInitSection.
				m_InUpdate ++;
				_VCL_InitializeDefaults( root != null, true );
				m_InUpdate --;
				ParentInit = true;
			}
			finally
			{
				if( !ParentInit )
					base.Dispose( true );
			}
		}
		public BasicLed( System.ComponentModel.IComponent root, System.Boolean FormInitSection ) : base( root, FormInitSection, false )
		{
			bool ParentInit = false;
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( root != null, false );
				m_InUpdate --;
				ParentInit = true;
			}
			finally
			{
				if( !ParentInit )
					base.Dispose( true );
			}
		}
		public BasicLed( System.ComponentModel.IComponent root ) : base( root )
		{
			bool ParentInit = false;
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( root != null, false );
				m_InUpdate --;
				ParentInit = true;
			}
			finally
			{
				if( !ParentInit )
					base.Dispose( true );
			}
		}
		public BasicLed( System.ComponentModel.IContainer container ) : base( container )
        {
			bool ParentInit = false;
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( container != null, false );
				m_InUpdate --;
				ParentInit = true;
			}
			finally
			{
				if( !ParentInit )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// The int argument is ignored and base(100) is called. This constructor and the two below
		/// apply defaults without touching m_InUpdate.
		/// </summary>
		public BasicLed( int __unnamed001 ) : base( 100 )
		{
			bool ParentInit = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				ParentInit = true;
			}
			finally
			{
				if( !ParentInit )
					base.Dispose( true );
			}
		}
		public BasicLed(System.Boolean FormInitSection) : base( FormInitSection )
		{
			bool ParentInit = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				ParentInit = true;
			}
			finally
			{
				if( !ParentInit )
					base.Dispose( true );
			}
		}
		public BasicLed():base(100)
		{
			bool ParentInit = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				ParentInit = true;
			}
			finally
			{
				if( !ParentInit )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// Returns at once if already disposed. The storage is disposed but the field is not
		/// cleared here, and the border is disposed last.
		/// </summary>
		private void VCL_DISPOSE_LOCAL_RESOURCES()
        {
            if( m_IsDisposed )
				return;

            if( __VCL_TMP_Storage__ != null )
            {
                ( __VCL_TMP_Storage__ as System.IDisposable )?.Dispose();
            }

			( __m_VCL_Border as System.IDisposable )?.Dispose();
		}

		/// <summary>
		/// Local resources are released inside try, so base.Dispose(true) still runs in finally
		/// even if that release throws. With Disposing false, only the base is called.
		/// </summary>
		protected override void Dispose( bool Disposing )
		{
			if( Disposing )
			{
				try
				{
					VCL_DISPOSE_LOCAL_RESOURCES();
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
	#endregion Ixvotix.InstrumentLab.BasicLed

	#region Ixvotix.InstrumentLab.BasicInactiveColorLed
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description("Abstract base class for LED components.")]
    public class BasicInactiveColorLed : Ixvotix.InstrumentLab.BasicLed
    {
		#region VCL Storage
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<System.Drawing.Color> InactiveColor = new Vcl.VclTmpStorage<System.Drawing.Color>();
		}

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
        public override bool Get_Has_Storage() { return __VCL_TMP_Storage__ != null; }
        /// <summary>
        /// Snapshots InactiveColor into storage on first creation when a handle exists, then lets
        /// BasicLed snapshot its own fields.
        /// </summary>
        public override void VCL_PopulateStorage( bool InvalidateHandle )
        {
            if( __VCL_TMP_Storage__ == null )
            {
              var VCL_Storage = new __T_VCL_TMP_STORAGE__();
              if( Get_Own_Handle() != 0 )
              { 
                System.Drawing.Color VCL_Value = InactiveColor;
                VCL_Storage.InactiveColor.Set( VCL_Value );
              }
              __VCL_TMP_Storage__ = VCL_Storage;
            }
            base.VCL_PopulateStorage( InvalidateHandle );
        }

        public override void VCL_PopulateFromStorage()
        {
            if( Get_Own_Handle() != 0 && ( __VCL_TMP_Storage__ != null ))
            {
                var VCL_Storage = __VCL_TMP_Storage__;
                // Clearing the field first makes the InactiveColor setter below go to the native
                // control instead of back into storage.
                __VCL_TMP_Storage__ = null;
                if( VCL_Storage.InactiveColor.IsAssigned() ) { System.Drawing.Color VCL_Value = VCL_Storage.InactiveColor.Get(); InactiveColor = VCL_Value; }
                ( VCL_Storage as System.IDisposable )?.Dispose();
            }

            base.VCL_PopulateFromStorage();
        }
		#endregion VCL Storage

        #region Properties
		[ System.ComponentModel.Browsable( true ) ]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Description("Specifies the color of the LED when it is OFF.")]
		[System.ComponentModel.Editor(typeof(Vcl.VclAlphaColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color InactiveColor
		{
			get 
			{ 
				// Without storage or a handle, this returns Color.FromArgb(0, 0, 0), which is
				// opaque black because that overload sets alpha to 255. With a handle, the native
				// cardinal value is converted by GetFromAlphaColorVCL.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.InactiveColor.Get();

				if( Get_Own_Handle() != 0 )
				{ 
 					uint	 		VCL_RetVal =  Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "InactiveColor" );
 					System.Drawing.Color 	VCL_Temp = Vcl.Native.Access.GetFromAlphaColorVCL( VCL_RetVal );
 					return VCL_Temp;
				}
				else
					return System.Drawing.Color.FromArgb( 0, 0, 0 ); 
			}
			set
			{ 
				// Uses the same buffering rule as BasicLed's setters: storage is created when no
				// handle exists, and any existing storage takes the write.
				if(( Get_Own_Handle() == 0 )&&( __VCL_TMP_Storage__ == null ))
		            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		        if( __VCL_TMP_Storage__ != null )
		        {
		         __VCL_TMP_Storage__.InactiveColor.Set( value );
				 return; 
				}
				// Packs the colour into 32 bits with alpha in the top byte and blue in the lowest:
				// A=255, R=0x10, G=0x20, B=0x30 gives 0xFF102030. The int sum is negative once
				// alpha is 128 or more, so unchecked keeps the bit pattern when casting to uint.
				Vcl.Native.Access.VCL_SetCardinalProperty(  Get_VCL_Handle(), "InactiveColor", unchecked( (uint)((value.B + (value.G << 8) + (value.R << 16) + (value.A << 24)))));
			} 
		}
		#endregion Properties

		#region Overrides
        /// <summary>
        /// Clears only this level's storage, then leaves BasicLed to clear its own storage and the
        /// border.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            if( __VCL_TMP_Storage__ != null )
            {
                ( __VCL_TMP_Storage__ as System.IDisposable )?.Dispose();
                __VCL_TMP_Storage__ = null;
            }

			base.VCL_DestroyIntStorge();
		}
		#endregion Overrides

		/// <summary>
		/// Only forwards to BasicLed's initialization with Opened set to true; this level sets no
		/// defaults of its own.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			base._VCL_InitializeDefaults( FormInitSection, true );

		}

		/// <summary>
		/// The constructors follow BasicLed's pattern, including the ParentInit guard and the
		/// ignored int argument.
		/// </summary>
		public BasicInactiveColorLed( System.ComponentModel.IComponent root, System.Boolean FormInitSection, System.Boolean __unnamed002 ) : base( root, FormInitSection, false )
		{
			bool ParentInit = false;
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( root != null, true );
				m_InUpdate --;
				ParentInit = true;
			}
			finally
			{
				if( !ParentInit )
					base.Dispose( true );
			}
		}
		public BasicInactiveColorLed( System.ComponentModel.IComponent root, System.Boolean FormInitSection ) : base( root, FormInitSection, false )
		{
			bool ParentInit = false;
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( root != null, false );
				m_InUpdate --;
				ParentInit = true;
			}
			finally
			{
				if( !ParentInit )
					base.Dispose( true );
			}
		}
		public BasicInactiveColorLed( System.ComponentModel.IComponent root ) : base( root )
		{
			bool ParentInit = false;
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( root != null, false );
				m_InUpdate --;
				ParentInit = true;
			}
			finally
			{
				if( !ParentInit )
					base.Dispose( true );
			}
		}
		public BasicInactiveColorLed( System.ComponentModel.IContainer container ) : base( container )
        {
			bool ParentInit = false;
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( container != null, false );
				m_InUpdate --;
				ParentInit = true;
			}
			finally
			{
				if( !ParentInit )
					base.Dispose( true );
			}
		}
		public BasicInactiveColorLed( int __unnamed001 ) : base( 100 )
		{
			bool ParentInit = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				ParentInit = true;
			}
			finally
			{
				if( !ParentInit )
					base.Dispose( true );
			}
		}
		public BasicInactiveColorLed(System.Boolean FormInitSection) : base( FormInitSection )
		{
			bool ParentInit = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				ParentInit = true;
			}
			finally
			{
				if( !ParentInit )
					base.Dispose( true );
			}
		}
		public BasicInactiveColorLed():base(100)
		{
			bool ParentInit = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				ParentInit = true;
			}
			finally
			{
				if( !ParentInit )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// Disposes only this level's storage; the border belongs to BasicLed and is released
		/// there.
		/// </summary>
		private void VCL_DISPOSE_LOCAL_RESOURCES()
        {
            if( m_IsDisposed )
				return;

            if( __VCL_TMP_Storage__ != null )
            {
                ( __VCL_TMP_Storage__ as System.IDisposable )?.Dispose();
            }

		}

		/// <summary>
		/// Releases this level first, then base.Dispose(true) in finally releases BasicLed's
		/// storage and border.
		/// </summary>
		protected override void Dispose( bool Disposing )
		{
			if( Disposing )
			{
				try
				{
					VCL_DISPOSE_LOCAL_RESOURCES();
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
	#endregion Ixvotix.InstrumentLab.BasicInactiveColorLed
}
