/*
 * Holds a matrix segment's Shape, Proportional and ShowReflection values plus its Size and
 * CornerRadius child objects. The three values are read and written either in a temporary buffer
 * or through named native integer properties. A segment starts with a buffer when it is built
 * under a container that reports storage, or with no arguments. Its setters then keep writing to
 * the buffer until VCL_PopulateFromStorage drains it into the native instance. The copy
 * constructors clone Size and CornerRadius from a source segment and take its three values from
 * whichever place currently holds them.
 */
namespace Ixvotix
{
namespace InstrumentLab
{
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description("Matrix segment properties class.")]
	public partial class MatrixSegmnt : Ixvotix.SignalLab.BasicControlProperty
	{
		/// <summary>
		/// One slot per buffered value; IsAssigned lets a drain or copy skip values nobody set,
		/// leaving the native or default value in place.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<Ixvotix.InstrumentLab.SegmentShape>	Shape;
			public Vcl.VclTmpStorage<bool>	Proportional;
			public Vcl.VclTmpStorage<bool>	ShowReflection;

		}

		private __T_VCL_TMP_STORAGE__	__VCL_TMP_Storage__;

		public override bool Get_Has_Storage()
		{
			bool Result = (__VCL_TMP_Storage__ != null);

			return Result;

		}

		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
 // A second call keeps the existing buffer. With a handle, the getters below still read native
 // values because the buffer field is not yet set, and those values are stored; without a handle
 // the buffer starts empty.
 if( __VCL_TMP_Storage__ == null )
 {
  __T_VCL_TMP_STORAGE__ _Storage = new __T_VCL_TMP_STORAGE__();
  if( Get_Own_Handle() != 0 )
  {
   _Storage.Shape.Set( Shape );
   _Storage.Proportional.Set( Proportional );
   _Storage.ShowReflection.Set( ShowReflection );
  }
  __VCL_TMP_Storage__ = _Storage;
 }
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ _Storage = __VCL_TMP_Storage__;
				// Clearing the field first makes each setter below write to the native handle
				// rather than into the buffer being drained; unassigned slots leave the native
				// value untouched.
				__VCL_TMP_Storage__ = null;
   if( _Storage.Shape.IsAssigned() )
    Shape = _Storage.Shape.Get();
   if( _Storage.Proportional.IsAssigned() )
    Proportional = _Storage.Proportional.Get();
   if( _Storage.ShowReflection.IsAssigned() )
    ShowReflection = _Storage.ShowReflection.Get();
				(_Storage as System.IDisposable)?.Dispose();
			}
			base.VCL_PopulateFromStorage();
		}

		
		// Size
		private Ixvotix.SignalLab.ElementSize __m_VCL_Size;
		[System.ComponentModel.Description("Specifies the size of the matrix segment.")]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		public Ixvotix.SignalLab.ElementSize Size
		{
			get
			{
				return __m_VCL_Size;
			}
			set
			{
				// The current Size child is detached before its replacement is built from value;
				// CornerRadius below follows the same pattern.
				this.Remove_VCL_Child( __m_VCL_Size );
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", value );
			}
		}

		
		// CornerRadius
		private Ixvotix.SignalLab.ElementSize __m_VCL_CornerRadius;
		[System.ComponentModel.Description("Specifies the corner radius of the matrix segment.")]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		public Ixvotix.SignalLab.ElementSize CornerRadius
		{
			get
			{
				return __m_VCL_CornerRadius;
			}
			set
			{
				this.Remove_VCL_Child( __m_VCL_CornerRadius );
				__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize( this, "CornerRadius", value );
			}
		}

		
		// Shape
		[System.ComponentModel.Description("Specifies the shape of the matrix segment.")]
		[System.ComponentModel.DefaultValue( Ixvotix.InstrumentLab.SegmentShape.Rectangle )]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		public Ixvotix.InstrumentLab.SegmentShape Shape
		{
			get
			{
				// Buffer first, then the native integer property cast to SegmentShape, then
				// Rectangle when there is neither buffer nor handle.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Shape.Get();
				else
					if( Get_Own_Handle() != 0 )
						return (Ixvotix.InstrumentLab.SegmentShape)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Shape" );
					else
						return Ixvotix.InstrumentLab.SegmentShape.Rectangle;
			}
		set
		{
			// Example: on a segment with no handle and no buffer, setting Shape creates the buffer
			// and stores the value; reads then return it from the buffer, and nothing reaches
			// native code until VCL_PopulateFromStorage runs with a handle.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Shape.Set( value );
				return;
			}
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Shape", (int)value );
		}
		}

		
		// Proportional
		[System.ComponentModel.Description("Specifies if the segments are proportional.")]
		[System.ComponentModel.DefaultValue( true )]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		public bool Proportional
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Proportional.Get();
				// The native value is an integer: any nonzero value reads as true, and the setter
				// writes 1 or 0; with no buffer and no handle the result is true. ShowReflection
				// below works the same way.
				if( Get_Own_Handle() != 0 )
					return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Proportional" ) != 0 );
				return true;
			}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Proportional.Set( value );
				return;
			}
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Proportional", value ? 1 : 0 );
		}
		}

		
		// ShowReflection
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.DefaultValue( true )]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("Specifies if the reflection will be shown.")]
		public bool ShowReflection
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.ShowReflection.Get();
				if( Get_Own_Handle() != 0 )
					return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ShowReflection" ) != 0 );
				return true;
			}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.ShowReflection.Set( value );
				return;
			}
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ShowReflection", value ? 1 : 0 );
		}
		}


		public override void VCL_DestroyIntStorge()
		{
			(__VCL_TMP_Storage__ as System.IDisposable )?.Dispose();
			__VCL_TMP_Storage__ = null;
			// The buffer is dropped without being written to native code; Size and CornerRadius
			// then drop their own buffers before the base class does.
			__m_VCL_Size.VCL_DestroyIntStorge();
			__m_VCL_CornerRadius.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}


		/// <summary>
		/// This form creates no buffer itself and builds both children with defaults; if building a
		/// child throws, the flag left true makes finally dispose the base object.
		/// </summary>
		public MatrixSegmnt(int handle) : base(handle)
		{
			bool ExceptionInConstructor = true;
			try
			{
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
				__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize( this, "CornerRadius" );
				ExceptionInConstructor = false;
			}
			finally
			{
				if( ExceptionInConstructor )
					base.Dispose( true );
			}
		}

		public MatrixSegmnt( Vcl.IVclContainer container, int handle, MatrixSegmnt other ) : base( container, handle, other )
		{
			bool ExceptionInConstructor = true;
			try
			{
				// A buffer is created whenever the container is buffering, so the values copied
				// below land in this buffer rather than in native code.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				// With no source object, Size and CornerRadius are created with their defaults.
				if( other == null )
				{
					__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
					__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize( this, "CornerRadius" );
					ExceptionInConstructor = false;
					return;
				}
				// Size and CornerRadius are built from the source's children, in the same way as
				// their property setters.
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", other.Size );
				__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize( this, "CornerRadius", other.CornerRadius );
				// Copy rule, checked in order: a buffering source has only its assigned slots
				// copied; a source with neither buffer nor handle has nothing copied; otherwise
				// the source's getters read its native values. Example: if the source buffer has
				// only Shape set, only Shape is copied, and Proportional and ShowReflection keep
				// this segment's values.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Shape.IsAssigned() )
 					 Shape = other.__VCL_TMP_Storage__.Shape.Get();
					if( other.__VCL_TMP_Storage__.Proportional.IsAssigned() )
 					 Proportional = other.__VCL_TMP_Storage__.Proportional.Get();
					if( other.__VCL_TMP_Storage__.ShowReflection.IsAssigned() )
 					 ShowReflection = other.__VCL_TMP_Storage__.ShowReflection.Get();
					ExceptionInConstructor = false;
					return;
				}
				if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ))
				{
					ExceptionInConstructor = false;
					return;
				}
				Shape = other.Shape;
				Proportional = other.Proportional;
				ShowReflection = other.ShowReflection;
				ExceptionInConstructor = false;
			}
			finally
			{
				if( ExceptionInConstructor )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// The buffer follows the container, and the children get defaults, as in the copy form
		/// with no source.
		/// </summary>
		public MatrixSegmnt( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			bool ExceptionInConstructor = true;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
				__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize( this, "CornerRadius" );
				ExceptionInConstructor = false;
			}
			finally
			{
				if( ExceptionInConstructor )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Follows the same copy rules as the handle-based copy constructor, but the base is given
		/// a property name instead of a handle.
		/// </summary>
		public MatrixSegmnt( Vcl.IVclContainer container, string property_name, MatrixSegmnt other ) : base( container, property_name, other )
		{
			bool ExceptionInConstructor = true;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( other == null )
				{
					__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
					__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize( this, "CornerRadius" );
					ExceptionInConstructor = false;
					return;
				}
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", other.Size );
				__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize( this, "CornerRadius", other.CornerRadius );
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Shape.IsAssigned() )
 					 Shape = other.__VCL_TMP_Storage__.Shape.Get();
					if( other.__VCL_TMP_Storage__.Proportional.IsAssigned() )
 					 Proportional = other.__VCL_TMP_Storage__.Proportional.Get();
					if( other.__VCL_TMP_Storage__.ShowReflection.IsAssigned() )
 					 ShowReflection = other.__VCL_TMP_Storage__.ShowReflection.Get();
					ExceptionInConstructor = false;
					return;
				}
				if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ))
				{
					ExceptionInConstructor = false;
					return;
				}
				Shape = other.Shape;
				Proportional = other.Proportional;
				ShowReflection = other.ShowReflection;
				ExceptionInConstructor = false;
			}
			finally
			{
				if( ExceptionInConstructor )
					base.Dispose( true );
			}
		}

		public MatrixSegmnt( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			bool ExceptionInConstructor = true;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
				__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize( this, "CornerRadius" );
				ExceptionInConstructor = false;
			}
			finally
			{
				if( ExceptionInConstructor )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// The buffer follows the container; no handle or property name is passed to the base.
		/// </summary>
		public MatrixSegmnt( Vcl.IVclContainer container ) : base( container )
		{
			bool ExceptionInConstructor = true;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
				__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize( this, "CornerRadius" );
				ExceptionInConstructor = false;
			}
			finally
			{
				if( ExceptionInConstructor )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// This form always starts with a buffer, so each value set before a native instance exists
		/// is kept until it is drained.
		/// </summary>
		public MatrixSegmnt() : base( )
		{
			bool ExceptionInConstructor = true;
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
				__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize( this, "CornerRadius" );
				ExceptionInConstructor = false;
			}
			finally
			{
				if( ExceptionInConstructor )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// On a second disposal nothing is done; otherwise the buffer and both children are
		/// released.
		/// </summary>
		private void _Dispose()
		{
			if( m_IsDisposed )
				return;
			(__VCL_TMP_Storage__ as System.IDisposable )?.Dispose();
			__m_VCL_Size?.Dispose();
			__m_VCL_CornerRadius?.Dispose();
		}

		protected override void Dispose( bool disposing )
		{
			// base.Dispose runs from finally so the base class is disposed even if releasing the
			// buffer or children throws.
			if( disposing ) 
			{
				try
				{
					_Dispose();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}

	}
}
}
