/*
 * Exposes segment and segment-separator settings as designer-visible properties that are either
 * kept in a local temporary store or read and written on a native handle through
 * Vcl.Native.Access. Segment's scalar getters try the temporary store first, then the native
 * handle, then a fixed default. Its setters create the store when there is no own handle, so
 * values set before a handle exists are buffered. VCL_PopulateStorage snapshots native values into
 * the store, and VCL_PopulateFromStorage pushes the assigned ones back and drops the store. Each
 * class owns ElementSize or InactiveColor children, which it rebuilds on assignment and disposes
 * with itself.
 */
namespace Ixvotix
{
namespace InstrumentLab
{
 	[System.ComponentModel.ToolboxItem(false)]
 	[System.ComponentModel.Description("Segment properties class.")]
	public class Segment : Ixvotix.SignalLab.BasicControlProperty
	{
		/// <summary>
		/// Holds one slot for each scalar property that Segment can buffer while no native handle
		/// is in use; only slots reporting IsAssigned are applied back.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<System.Drawing.Color> Color;
			public Vcl.VclTmpStorage<System.Drawing.Color> CenterColor;
			public Vcl.VclTmpStorage<bool> ShowGlow;
		};
		/// <summary>
		/// A non-null value means reads and writes of Color, CenterColor and ShowGlow go to this
		/// store rather than to the native handle, even when an own handle exists.
		/// </summary>
		Segment.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		/// <summary>
		/// Creates the store only if none exists, so calling it twice keeps the first snapshot; the
		/// base class is always called afterwards.
		/// </summary>
		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			if( __VCL_TMP_Storage__ == null ) {
				Segment.__T_VCL_TMP_STORAGE__ storage = new Segment.__T_VCL_TMP_STORAGE__();
				// The getters read here still see a null store, so they return the live native
				// values rather than the empty slots just created.
				if( Get_Own_Handle() != 0 ) {
					storage.Color.Set( Color );
					storage.CenterColor.Set( CenterColor );
					storage.ShowGlow.Set( ShowGlow );
				};
				// Assigned only after the snapshot, because assigning first would make the getters
				// above read the empty slots.
				__VCL_TMP_Storage__ = storage;
			};
			base.VCL_PopulateStorage(InvalidateHandle);
		}

		/// <summary>
		/// Runs only with an own handle and a store; otherwise the store, if any, is kept for
		/// later.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			if( (Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null) ) {
				Segment.__T_VCL_TMP_STORAGE__ tmp = __VCL_TMP_Storage__;
				// Cleared before the setters run so that they write to the native handle instead
				// of back into this store.
				__VCL_TMP_Storage__ = null;
				// Slots never set are skipped, so the native object keeps its current value for
				// those properties.
				if( tmp.Color.IsAssigned() ) 
					Color = tmp.Color.Get();
				if( tmp.CenterColor.IsAssigned() ) 
					CenterColor = tmp.CenterColor.Get();
				if( tmp.ShowGlow.IsAssigned() ) 
					ShowGlow = tmp.ShowGlow.Get();
				// The store is discarded whether or not it implements IDisposable; disposal
				// happens only when it does.
				System.IDisposable disp = tmp as System.IDisposable;
				if( disp != null ) {
					disp.Dispose();
				};
			};
			base.VCL_PopulateFromStorage();
		}
        /// <summary>
        /// Backing child for Gap; each constructor sets it, so VCL_DestroyIntStorge can call it
        /// without a null check once construction succeeds.
        /// </summary>
        Ixvotix.SignalLab.ElementSize __m_VCL_Gap;

        [System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description("Specifies the size of the gap between the segments.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public Ixvotix.SignalLab.ElementSize Gap
		{
			get
			{
				return __m_VCL_Gap;
			}
			set
			{
				// The old child is detached first, and a new ElementSize bound to this object
				// under the name "Gap" is built from the value. The passed instance itself is
				// never stored.
				Remove_VCL_Child( __m_VCL_Gap );
            	__m_VCL_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap", value );
			}
		}
        Ixvotix.SignalLab.ElementSize __m_VCL_Width;

        [System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description("Specifies the width of the segment.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public Ixvotix.SignalLab.ElementSize Width
		{
			get
			{
				return __m_VCL_Width;
			}
			set
			{
				Remove_VCL_Child( __m_VCL_Width );
            	__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width", value );
			}
		}
        InactiveColor __m_VCL_InactiveColor;

        [System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description("Specifies the inactive color settings of the segment.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public InactiveColor InactiveColor
		{
			get
			{
				return __m_VCL_InactiveColor;
			}
			set
			{
				Remove_VCL_Child( __m_VCL_InactiveColor );
            	__m_VCL_InactiveColor = new InactiveColor( this, "InactiveColor", value );
			}
		}

        [System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(typeof(Vcl.VclAlphaColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue(System.Drawing.KnownColor.Lime)]
        [System.ComponentModel.Description("Specifies the color of the segment.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public System.Drawing.Color Color 
		{
			get
			{
				// Lookup order: the temporary store, then the native handle, then Lime. A buffered
				// value therefore hides the native one until VCL_PopulateFromStorage runs.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Color.Get();

				if( Get_Own_Handle() != 0 )
				{
					uint AValue = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" );
					return  Vcl.Native.Access.GetFromAlphaColorVCL( AValue );
				}
				// Reached only with no store and no own handle, and it matches the DefaultValue
				// attribute.
				return System.Drawing.Color.Lime;
			}
			set
			{
				// With no own handle there is nowhere native to write, so a store is created on
				// demand to buffer the value.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new Segment.__T_VCL_TMP_STORAGE__();
        
				if( __VCL_TMP_Storage__ != null  )
					__VCL_TMP_Storage__.Color.Set( value );
				else
				{
					// Packs the color as A, R, G, B from the high byte down. Lime (A=255, R=0,
					// G=255, B=0) becomes 0xFF00FF00.
					uint AValue = value.B + ( (uint) value.G << 8 ) + ( (uint) value.R << 16 ) + ( (uint) value.A << 24 );        
					Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Color", AValue );
				}
			}
		}

        [System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(typeof(Vcl.VclAlphaColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue(System.Drawing.KnownColor.Yellow)]
        [System.ComponentModel.Description("Specifies the center color of the segment.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public System.Drawing.Color CenterColor 
		{
			// Same three-step lookup as Color, with Yellow as the fallback.
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.CenterColor.Get();

				if( Get_Own_Handle() != 0 )
				{
					uint AValue = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "CenterColor" );
					return  Vcl.Native.Access.GetFromAlphaColorVCL( AValue );
				}
				return System.Drawing.Color.Yellow;
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new Segment.__T_VCL_TMP_STORAGE__();
        
				if( __VCL_TMP_Storage__ != null  )
					__VCL_TMP_Storage__.CenterColor.Set( value );
				else
				{
					// Yellow (A=255, R=255, G=255, B=0) packs to 0xFFFFFF00.
					uint AValue = value.B + ( (uint) value.G << 8 ) + ( (uint) value.R << 16 ) + ( (uint) value.A << 24 );        
					Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "CenterColor", AValue );
				}
			}
		}

        [System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("Specifies if the glow will be shown.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public bool ShowGlow
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.ShowGlow.Get();

				// The native integer is treated as a flag, so any nonzero value reads as true. The
				// setter below writes 1 or 0.
				if( Get_Own_Handle() != 0 )
					return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ShowGlow" ) != 0 );

				return true;
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new Segment.__T_VCL_TMP_STORAGE__();
        
				// Writes go to the store whenever one exists, even with an own handle, matching
				// the getter's priority.
				if( __VCL_TMP_Storage__ != null  )
					__VCL_TMP_Storage__.ShowGlow.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ShowGlow", ( value == true ) ? 1 : 0 );
			}
		}

		/// <summary>
		/// Throws away buffered values without applying them, then cascades to the three children
		/// and the base class in that order.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{

			if( __VCL_TMP_Storage__ != null ) {

				System.IDisposable disp = __VCL_TMP_Storage__ as System.IDisposable;
				if( disp != null ) {
					disp.Dispose();
				};

				__VCL_TMP_Storage__ = null;
			};
			__m_VCL_Gap.VCL_DestroyIntStorge();
			__m_VCL_Width.VCL_DestroyIntStorge();
			__m_VCL_InactiveColor.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

        /// <summary>
        /// With only a handle, no temporary store is created, so scalar properties go straight to
        /// the native side.
        /// </summary>
        public Segment( int handle ) : base( handle ) 
		{
			try
			{
		        __m_VCL_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap" );
		        __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
		        __m_VCL_InactiveColor = new InactiveColor( this, "InactiveColor" );
            }
            catch( System.Exception exception )
            {
                // Disposes the partly built object before rethrowing, so any children already
                // created are released.
                Dispose();
                throw exception;
            }
        }

        public Segment( Vcl.IVclContainer container, int handle, Segment other ) : base( container, handle, other )
        {
			try
			{
				// The new segment buffers values only when its container does. Otherwise the
				// setters below go to the native handle.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new Segment.__T_VCL_TMP_STORAGE__();

		        // With a null source, the Gap, Width and InactiveColor fields are created with
		        // their defaults.
		        if( other == null )
		        {
			        __m_VCL_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap" );
			        __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
			        __m_VCL_InactiveColor = new InactiveColor( this, "InactiveColor" );
			        return;
		        }

        		// Children are rebuilt from the source's children rather than shared with them.
        		__m_VCL_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap", other.Gap );
		        __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width", other.Width );
		        __m_VCL_InactiveColor = new InactiveColor( this, "InactiveColor", other.InactiveColor );

				// A source with a store contributes only its assigned slots. Slots it never set
				// leave this object's defaults or native values unchanged.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Color.IsAssigned() ) 
						Color = other.__VCL_TMP_Storage__.Color.Get();

					if( other.__VCL_TMP_Storage__.CenterColor.IsAssigned() ) 
						CenterColor = other.__VCL_TMP_Storage__.CenterColor.Get();

					if( other.__VCL_TMP_Storage__.ShowGlow.IsAssigned() ) 
						ShowGlow = other.__VCL_TMP_Storage__.ShowGlow.Get();

					return;
				};

				// A source with neither a store nor an own handle would only report defaults
				// (Lime, Yellow, true), so nothing is copied.
				if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
					return;

				 // The source's getters read its native handle here, and the setters route each
				 // value to this object's store or handle.
				 Color = other.Color;
				 CenterColor = other.CenterColor;
				 ShowGlow = other.ShowGlow;
            }
            catch( System.Exception exception )
            {
                Dispose();
                throw exception;
            }
        }

        public Segment( Vcl.IVclContainer container, int handle ) : base( container, handle )
        {
			try
			{
				// Apart from taking a handle, this is the same as the container-only constructor.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new Segment.__T_VCL_TMP_STORAGE__();

        		__m_VCL_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap" );
		        __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
		        __m_VCL_InactiveColor = new InactiveColor( this, "InactiveColor" );
            }
            catch( System.Exception exception )
            {
                Dispose();
                throw exception;
            }
        }

        /// <summary>
        /// Follows the same copy rules as the handle-based copy constructor, but attaches by
        /// property name.
        /// </summary>
        public Segment( Vcl.IVclContainer container, string property_name, Segment other ) : base( container, property_name, other )
        {
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new Segment.__T_VCL_TMP_STORAGE__();

		        if( other == null )
		        {
			        __m_VCL_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap" );
			        __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
			        __m_VCL_InactiveColor = new InactiveColor( this, "InactiveColor" );
			        return;
		        }

        		__m_VCL_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap", other.Gap );
		        __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width", other.Width );
		        __m_VCL_InactiveColor = new InactiveColor( this, "InactiveColor", other.InactiveColor );

				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Color.IsAssigned() ) 
						Color = other.__VCL_TMP_Storage__.Color.Get();

					if( other.__VCL_TMP_Storage__.CenterColor.IsAssigned() ) 
						CenterColor = other.__VCL_TMP_Storage__.CenterColor.Get();

					if( other.__VCL_TMP_Storage__.ShowGlow.IsAssigned() ) 
						ShowGlow = other.__VCL_TMP_Storage__.ShowGlow.Get();

					return;
				};

				if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
					return;

				 Color = other.Color;
				 CenterColor = other.CenterColor;
				 ShowGlow = other.ShowGlow;
            }
            catch( System.Exception exception )
            {
                Dispose();
                throw exception;
            }
        }

        public Segment( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
        {
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new Segment.__T_VCL_TMP_STORAGE__();

        		__m_VCL_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap" );
		        __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
		        __m_VCL_InactiveColor = new InactiveColor( this, "InactiveColor" );
            }
            catch( System.Exception exception )
            {
                Dispose();
                throw exception;
            }
        }

        public Segment( Vcl.IVclContainer container ) : base( container )
        {
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new Segment.__T_VCL_TMP_STORAGE__();

        		__m_VCL_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap" );
		        __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
		        __m_VCL_InactiveColor = new InactiveColor( this, "InactiveColor" );
            }
            catch( System.Exception exception )
            {
                Dispose();
                throw exception;
            }
        }

        public Segment() : base()
        {
			try
			{
				// With no container or handle, a store is always created, so every value is
				// buffered from the start.
				__VCL_TMP_Storage__ = new Segment.__T_VCL_TMP_STORAGE__();
        		__m_VCL_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap" );
		        __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
		        __m_VCL_InactiveColor = new InactiveColor( this, "InactiveColor" );
            }
            catch( System.Exception exception )
            {
                Dispose();
                throw exception;
            }
        }

        void DoDispose() 
        {
            // Makes repeat calls harmless once m_IsDisposed is set, so children are never disposed
            // twice.
            if( m_IsDisposed )
                return;

			// The store is disposed but the field is not cleared here.
			if( __VCL_TMP_Storage__ != null ) {
				System.IDisposable disp = __VCL_TMP_Storage__ as System.IDisposable;
				if( disp != null ) {
					disp.Dispose();
				};
			};

			// Each child is null-checked because a constructor that throws part way leaves some
			// unset.
			System.IDisposable tmpStorageDisp;
			tmpStorageDisp = __m_VCL_Gap;
			if( tmpStorageDisp != null )
				tmpStorageDisp.Dispose();
			tmpStorageDisp = __m_VCL_Width;
			if( tmpStorageDisp != null )
				tmpStorageDisp.Dispose();
			tmpStorageDisp = __m_VCL_InactiveColor;
			if( tmpStorageDisp != null )
				tmpStorageDisp.Dispose();
		}

		/// <summary>
		/// When disposing is true, children are released in a try block and base.Dispose(true) runs
		/// in the finally, even if a child's Dispose throws. When it is false, only the base class
		/// is called and no managed children are touched.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					DoDispose();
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

	/// <summary>
	/// Has no temporary store of its own. Its only setting is the Width child, which is created in
	/// every constructor.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
 	[System.ComponentModel.Description("Segment separator properties class.")]
	public class SegmentSeparator : Ixvotix.SignalLab.OptionalInstrumentProperty
	{
        Ixvotix.SignalLab.ElementSize __m_VCL_Width;

        [System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description("Specifies the Width of the separation.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public Ixvotix.SignalLab.ElementSize Width
		{
			get
			{
				return __m_VCL_Width;
			}
			set
			{
				// Detaches the current child before building its replacement from the value, the
				// same way Segment does.
				Remove_VCL_Child( __m_VCL_Width );
            	__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width", value );
			}
		}

		/// <summary>
		/// Only the Width child needs cascading, since this class buffers no scalar values itself.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__m_VCL_Width.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

        /// <summary>
        /// Each constructor creates Width inside a try block, and on failure disposes and rethrows.
        /// </summary>
        public SegmentSeparator( int handle ) : base( handle ) 
		{
			try
			{
		        __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
            }
            catch( System.Exception exception )
            {
                Dispose();
                throw exception;
            }
        }

        /// <summary>
        /// A non-null source only seeds Width from its Width. Everything else is handled by the
        /// base constructor.
        /// </summary>
        public SegmentSeparator( Vcl.IVclContainer container, int handle, SegmentSeparator other ) : base( container, handle, other )
        {
			try
			{
		        // With a null source, Width is created with its default.
		        if( other == null )
		        {
			        __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
			        return;
		        }

        		__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width", other.Width );
            }
            catch( System.Exception exception )
            {
                Dispose();
                throw exception;
            }
        }

        public SegmentSeparator( Vcl.IVclContainer container, int handle ) : base( container, handle )
        {
			try
			{
		        __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
            }
            catch( System.Exception exception )
            {
                Dispose();
                throw exception;
            }
        }

        public SegmentSeparator( Vcl.IVclContainer container, string property_name, SegmentSeparator other ) : base( container, property_name, other )
        {
			try
			{
		        if( other == null )
		        {
			        __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
			        return;
		        }

        		__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width", other.Width );
            }
            catch( System.Exception exception )
            {
                Dispose();
                throw exception;
            }
        }

        public SegmentSeparator( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
        {
			try
			{
		        __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
            }
            catch( System.Exception exception )
            {
                Dispose();
                throw exception;
            }
        }

        public SegmentSeparator( Vcl.IVclContainer container ) : base( container )
        {
			try
			{
		        __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
            }
            catch( System.Exception exception )
            {
                Dispose();
                throw exception;
            }
        }

        public SegmentSeparator() : base()
        {
			try
			{
		        __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
            }
            catch( System.Exception exception )
            {
                Dispose();
                throw exception;
            }
        }

        /// <summary>
        /// This class owns only the Width child. The null check covers the case where a constructor
        /// threw before Width was set.
        /// </summary>
        void DoDispose() 
        {
            if( m_IsDisposed )
                return;

			System.IDisposable tmpStorageDisp;
			tmpStorageDisp = __m_VCL_Width;
			if( tmpStorageDisp != null )
				tmpStorageDisp.Dispose();
		}

		/// <summary>
		/// Mirrors Segment: the child is released first, and the base class is always disposed
		/// afterwards through finally.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					DoDispose();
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
}
