/*
 * Wraps a native gauge control and exposes its settings as properties. Nine child setting objects
 * are owned by the gauge, each created with the gauge as owner and a fixed name. Curved is the
 * only value held directly: it is read from and written to the native handle through
 * Vcl.Native.Access. While no handle is owned, Curved is buffered in a temporary storage object
 * instead. VCL_PopulateStorage captures values before the handle goes away, and
 * VCL_PopulateFromStorage writes them back once a handle exists. Every constructor runs
 * _VCL_InitializeDefaults, and disposal releases the storage and children before the base class.
 */
namespace Ixvotix
{
namespace InstrumentLab
{

	/// <summary>
	/// Abstract base class for linear gauge components.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description("Abstract base class for linear gauge components.")]
	public class BasicLinearGauge : BasicMinMaxInstrument
	{
        /// <summary>
        /// Buffers property values while the gauge has no native handle to hold them.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
			/// <summary>
			/// Stays unassigned until a value is set, and VCL_PopulateFromStorage checks IsAssigned
			/// before applying it.
			/// </summary>
			public Vcl.VclTmpStorage<bool> Curved = new Vcl.VclTmpStorage<bool>();
        }

        /// <summary>
        /// Non-null means Curved is currently buffered here rather than read from the native
        /// control; Get_Has_Storage reports exactly this state.
        /// </summary>
        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

		/// <summary>
		/// Each child field is replaced both by its property setter and by _VCL_InitializeDefaults,
		/// and the old child is passed to Remove_VCL_Child first in both places.
		/// </summary>
		private Ixvotix.SignalLab.RectControlBorder __m_VCL_Border;
		private Ixvotix.InstrumentLab.ReversibleGaugeScale __m_VCL_Scale;
		private Ixvotix.SignalLab.Caption __m_VCL_Caption;
		private Ixvotix.InstrumentLab.Glass __m_VCL_Glass;
		private Ixvotix.InstrumentLab.LinearGaugeRail __m_VCL_Rail;
		private Ixvotix.InstrumentLab.OptionalLinearGaugeHand __m_VCL_Hand;
		private Ixvotix.InstrumentLab.AnalogGaugeScaleRanges __m_VCL_Ranges;
		private Ixvotix.SignalLab.Rotation __m_VCL_Rotation;
		private Ixvotix.SignalLab.LinearAnalogComponentElements __m_VCL_Elements;

		protected override int GetIntColorType()
		{
			return unchecked((int)(2));
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			// True only between the moment storage is created and the moment it is applied or
			// destroyed.
			bool Result = ((__VCL_TMP_Storage__ != null) ? 1 : 0) != 0;

			return Result;
		}

		/// <summary>
		/// Keeps any storage that already exists, so values buffered earlier are not overwritten by
		/// a second call.
		/// </summary>
		public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ TmpStorage = new __T_VCL_TMP_STORAGE__();
				// Without an own handle the Curved slot is left unassigned, so restoring later
				// leaves the native value alone.
				if( Get_Own_Handle() != 0 )
				{
					// The Curved getter runs while the field is still null, so it reads the native
					// control instead of the empty new storage; assigning the field first would
					// read back an unset slot.
					TmpStorage.Curved.Set( Curved );
				}

				__VCL_TMP_Storage__ = TmpStorage;
			}

			// The base class captures its own properties after this class has captured Curved.
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			// Does nothing until a handle is owned, so buffered values survive calls made before
			// the native control exists.
			if( Get_Own_Handle() != 0 )
			if( __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ TmpStorage = __VCL_TMP_Storage__;
				// The field is cleared before Curved is assigned, so the setter writes through to
				// the native control instead of back into the storage being emptied.
				__VCL_TMP_Storage__ = null;
				if( TmpStorage.Curved.IsAssigned() ) Curved = TmpStorage.Curved.Get();
				System.IDisposable DisposableStorage = TmpStorage as System.IDisposable;
				if( DisposableStorage != null ) DisposableStorage.Dispose();
			}

			base.VCL_PopulateFromStorage();
		}

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible), System.ComponentModel.Browsable(true), System.ComponentModel.Description("Specifies the border settings."),
		    System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Ixvotix.SignalLab.RectControlBorder Border
		{
			get	{	return __m_VCL_Border;		}
			// The getter returns the newly constructed child, not the object passed in; the new
			// child is named "Border" and built from value.
			set	{	Remove_VCL_Child( __m_VCL_Border );  __m_VCL_Border = new Ixvotix.SignalLab.RectControlBorder( this, "Border", value );	}
		}

        [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor)),
         System.ComponentModel.Description("Specifies the scale settings."), System.ComponentModel.Browsable(true), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public Ixvotix.InstrumentLab.ReversibleGaugeScale Scale
		{
			get	{	return __m_VCL_Scale;	}
			// Follows the same replace pattern as Border, naming the new child "Scale".
			set {	Remove_VCL_Child( __m_VCL_Scale );  __m_VCL_Scale = new Ixvotix.InstrumentLab.ReversibleGaugeScale( this, "Scale", value );	}
		}

		[System.ComponentModel.Browsable(true), System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor)),
		    System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible), System.ComponentModel.Description("Specifies the caption settings.")]
		public Ixvotix.SignalLab.Caption Caption
		{
			get	{	return __m_VCL_Caption;		}
			set	{	Remove_VCL_Child( __m_VCL_Caption );  __m_VCL_Caption = new Ixvotix.SignalLab.Caption( this, "Caption", value );	}
		}

		[System.ComponentModel.Browsable(true), System.ComponentModel.Description("Specifies the glass settings."), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		    System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Ixvotix.InstrumentLab.Glass Glass
		{
			get	{	return __m_VCL_Glass;	}
			// The same replace pattern again, naming the new child "Glass".
			set {	Remove_VCL_Child( __m_VCL_Glass );  __m_VCL_Glass = new Ixvotix.InstrumentLab.Glass( this, "Glass", value );	}
		}

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible), System.ComponentModel.Browsable(true),
         System.ComponentModel.Description("Specifies the hand rail settings."),
		    System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Ixvotix.InstrumentLab.LinearGaugeRail Rail
		{
			get { return __m_VCL_Rail; }
			set { Remove_VCL_Child( __m_VCL_Rail ); __m_VCL_Rail = new Ixvotix.InstrumentLab.LinearGaugeRail( this, "Rail", value ); }
		}

        [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor)), System.ComponentModel.Browsable(true),
         System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible), System.ComponentModel.Description("Specifies the hand settings.")]
		public Ixvotix.InstrumentLab.OptionalLinearGaugeHand Hand
		{
			get { return __m_VCL_Hand; }
			// The hand child is rebuilt from value under the name "Hand", after the old hand is
			// detached.
			set { Remove_VCL_Child( __m_VCL_Hand ); __m_VCL_Hand = new Ixvotix.InstrumentLab.OptionalLinearGaugeHand( this, "Hand", value ); }
		}

        [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor)), System.ComponentModel.Browsable(true),
         System.ComponentModel.Description("Specifies the ranges area settings."), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public Ixvotix.InstrumentLab.AnalogGaugeScaleRanges Ranges
		{
			get	{ return __m_VCL_Ranges; }
			set	{ Remove_VCL_Child( __m_VCL_Ranges );  __m_VCL_Ranges = new Ixvotix.InstrumentLab.AnalogGaugeScaleRanges( this, "Ranges", value ); }
		}

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible), System.ComponentModel.Browsable(true),
         System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor)), System.ComponentModel.Description("Specifies the rotation settings.")]
		public Ixvotix.SignalLab.Rotation Rotation
		{
			get	{	return __m_VCL_Rotation;	}
			set {	Remove_VCL_Child( __m_VCL_Rotation );  __m_VCL_Rotation = new Ixvotix.SignalLab.Rotation( this, "Rotation", value );	}
		}

        /// <summary>
        /// Content visibility tells the designer to serialize the collection's contents instead of
        /// assigning a new object to the property.
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("Allows adding component elements."),
         System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public Ixvotix.SignalLab.LinearAnalogComponentElements Elements
		{
			get { return __m_VCL_Elements; }
			// Replacing the collection detaches the old one and builds a new one named "Elements"
			// from value.
			set { Remove_VCL_Child( __m_VCL_Elements ); __m_VCL_Elements = new Ixvotix.SignalLab.LinearAnalogComponentElements( this, "Elements", value ); }
		}

        /// <summary>
        /// DefaultValue(true) matches the getter's result when neither storage nor a handle exists.
        /// </summary>
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor)), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		    System.ComponentModel.DefaultValue(true), System.ComponentModel.Description("Specifies if the gauge will be curved."), System.ComponentModel.Browsable(true)]
		public bool Curved
		{
			get
			{
				// Buffered storage takes precedence over the native control, even when a handle is
				// owned.
				if( __VCL_TMP_Storage__ != null ) return __VCL_TMP_Storage__.Curved.Get();
				else if( Get_Own_Handle() != 0 )
				return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Curved" ) != 0 );
				else
					return true;
			}
			set
			{
				// Example: on a gauge with no handle, setting Curved to false creates storage;
				// Get_Has_Storage then returns true and the getter returns false until the value
				// is applied.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) ) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				// If a handle exists but storage is still pending, the value goes into storage and
				// is applied on the next VCL_PopulateFromStorage.
				if( __VCL_TMP_Storage__ != null ) __VCL_TMP_Storage__.Curved.Set( value );
				else Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Curved", value ? 1 : 0 );
			}
		}

		/// <summary>
		/// Discards buffered values without applying them, then forwards the call to every child
		/// and finally to the base class.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null)  
			{
				System.IDisposable DisposableStorage = __VCL_TMP_Storage__ as System.IDisposable;
				if( DisposableStorage != null ) DisposableStorage.Dispose();
				__VCL_TMP_Storage__ = null;
			}

			// The children are called without null checks, because every constructor creates all
			// of them in _VCL_InitializeDefaults.
			__m_VCL_Border.VCL_DestroyIntStorge();
			__m_VCL_Scale.VCL_DestroyIntStorge();
			__m_VCL_Caption.VCL_DestroyIntStorge();
			__m_VCL_Glass.VCL_DestroyIntStorge();
			__m_VCL_Rail.VCL_DestroyIntStorge();
			__m_VCL_Hand.VCL_DestroyIntStorge();
			__m_VCL_Ranges.VCL_DestroyIntStorge();
			__m_VCL_Rotation.VCL_DestroyIntStorge();
			__m_VCL_Elements.VCL_DestroyIntStorge();

			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Sets up the default size and a fresh set of children, then runs the base defaults.
		/// </summary>
		protected void _VCL_InitializeDefaults( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Opened )
		{
			if( Get_VCL_Handle() != 0 )
			{
				// Assigning Size can change fInInit, so the flag is saved and restored to its
				// state before the resize.
				bool SavedInInit = fInInit;
				// The default is 60 wide by 250 high, which is applied only when a native handle
				// exists.
				Size = new System.Drawing.Size( 60, 250 );
				fInInit = SavedInInit;
			}

			// Any child created earlier is detached before it is replaced, so repeated
			// initialization does not leave stale children registered.
			Remove_VCL_Child( __m_VCL_Border );
			__m_VCL_Border = new Ixvotix.SignalLab.RectControlBorder( this, "Border" );

			Remove_VCL_Child( __m_VCL_Scale );
			__m_VCL_Scale = new Ixvotix.InstrumentLab.ReversibleGaugeScale( this, "Scale" );

			Remove_VCL_Child( __m_VCL_Caption );
			__m_VCL_Caption = new Ixvotix.SignalLab.Caption( this, "Caption" );

			Remove_VCL_Child( __m_VCL_Glass );
			__m_VCL_Glass = new Ixvotix.InstrumentLab.Glass( this, "Glass" );

			Remove_VCL_Child( __m_VCL_Rail );
			__m_VCL_Rail = new Ixvotix.InstrumentLab.LinearGaugeRail( this, "Rail" );

			Remove_VCL_Child( __m_VCL_Hand );
			__m_VCL_Hand = new Ixvotix.InstrumentLab.OptionalLinearGaugeHand( this, "Hand" );

			Remove_VCL_Child( __m_VCL_Ranges );
			__m_VCL_Ranges = new Ixvotix.InstrumentLab.AnalogGaugeScaleRanges( this, "Ranges" );

			Remove_VCL_Child( __m_VCL_Rotation );
			__m_VCL_Rotation = new Ixvotix.SignalLab.Rotation( this, "Rotation" );

			Remove_VCL_Child( __m_VCL_Elements );
			__m_VCL_Elements = new Ixvotix.SignalLab.LinearAnalogComponentElements( this, "Elements" );

			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// Unlike the other constructors, this one passes true for Opened to
		/// _VCL_InitializeDefaults.
		/// </summary>
		public BasicLinearGauge( System.ComponentModel.IComponent root, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]  bool FormInitSection, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool opened ) : 
			base( root, FormInitSection, false )
		{
			{
				bool success = false;
				try
				{
					// m_InUpdate is raised around initialization. If initialization throws, the
					// decrement is skipped and the finally block disposes the half-built instance,
					// because success is still false.
					++ m_InUpdate;
					// The FormInitSection given to _VCL_InitializeDefaults is derived from whether
					// root is non-null; the constructor's own FormInitSection argument goes only
					// to the base.
					_VCL_InitializeDefaults( ((( root != null ) ? 1 : 0) != 0), true );
					-- m_InUpdate;
					success = true;
				}
				finally
				{
					if( !( success ) ) base.Dispose( true );
				}
			}
		}
		public BasicLinearGauge( System.ComponentModel.IComponent root, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]  bool FormInitSection ) : 
			base( root, FormInitSection, false )
		{
			{
				bool success = false;
				try
				{
					++ m_InUpdate;
					_VCL_InitializeDefaults( ((( root != null ) ? 1 : 0) != 0), false );
					-- m_InUpdate;
					success = true;
				}
				finally
				{
					if( !( success ) ) base.Dispose( true );
				}
			}
		}

		/// <summary>
		/// This path leaves m_InUpdate unchanged and passes its FormInitSection argument straight
		/// to initialization.
		/// </summary>
		public BasicLinearGauge( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]  bool FormInitSection ) : 
			base( FormInitSection)
		{
			{
				bool success = false;
				try
				{
					_VCL_InitializeDefaults( FormInitSection, false );
					success = true;
				}
				finally
				{
					if( !( success ) ) base.Dispose( true );
				}
			}
		}

		public BasicLinearGauge( System.ComponentModel.IContainer container ) :
			base( container )
		{
			{
				bool success = false;
				try
				{
					++ m_InUpdate;
					// Initialization receives true only when a container is supplied.
					_VCL_InitializeDefaults( ((( container != null ) ? 1 : 0) != 0), false );
					-- m_InUpdate;
					success = true;
				}
				finally
				{
					if( !( success ) ) base.Dispose( true );
				}
			}
		}

		public BasicLinearGauge( System.ComponentModel.IComponent root ) :
			base( root )
		{
			{
				bool success = false;
				try
				{
					++ m_InUpdate;
					_VCL_InitializeDefaults( ((( root != null ) ? 1 : 0) != 0), false );
					-- m_InUpdate;
					success = true;
				}
				finally
				{
					if( !( success ) ) base.Dispose( true );
				}
			}
		}

		/// <summary>
		/// The dummy argument is not read; this constructor uses base(100) and passes false and
		/// true to initialization.
		/// </summary>
		public BasicLinearGauge(int dummy) :
			base( 100 )
		{
			{
				bool success = false;
				try
				{
					_VCL_InitializeDefaults( false, true );
					success = true;
				}
				finally
				{
					if( !( success ) ) base.Dispose( true );
				}
			}
		}

		/// <summary>
		/// The parameterless path also uses base(100), and initializes with both flags false.
		/// </summary>
		public BasicLinearGauge() :
			base( 100 )
		{
			{
				bool success = false;
				try
				{
					_VCL_InitializeDefaults( false, false );
					success = true;
				}
				finally
				{
					if( !( success ) ) base.Dispose( true );
				}
			}
		}

		/// <summary>
		/// Returns early once m_IsDisposed is set, so a second dispose does not release the
		/// children again.
		/// </summary>
		private void DisposeMembers()
		{
			if( m_IsDisposed ) return;

			if( __VCL_TMP_Storage__ != null )
			{
				System.IDisposable DisposableStorage = __VCL_TMP_Storage__ as System.IDisposable;
				if( DisposableStorage != null ) DisposableStorage.Dispose();
			}

			// The null checks cover an instance disposed after a failed _VCL_InitializeDefaults,
			// where later children were never created.
			if( __m_VCL_Border != null ) ((System.IDisposable)__m_VCL_Border).Dispose();
			if( __m_VCL_Scale != null ) ((System.IDisposable)__m_VCL_Scale).Dispose();
			if( __m_VCL_Caption != null ) ((System.IDisposable)__m_VCL_Caption).Dispose();
			if( __m_VCL_Glass != null ) ((System.IDisposable)__m_VCL_Glass).Dispose();
			if( __m_VCL_Rail != null ) ((System.IDisposable)__m_VCL_Rail).Dispose();
			if( __m_VCL_Hand != null ) ((System.IDisposable)__m_VCL_Hand).Dispose();
			if( __m_VCL_Ranges != null ) ((System.IDisposable)__m_VCL_Ranges).Dispose();
			if( __m_VCL_Rotation != null ) ((System.IDisposable)__m_VCL_Rotation).Dispose();
			if( __m_VCL_Elements != null ) ((System.IDisposable)__m_VCL_Elements).Dispose();
		}

		/// <summary>
		/// The finally block runs the base disposal even if a child throws. The non-disposing path
		/// skips the children entirely and only calls the base class.
		/// </summary>
		protected override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool disposing )
		{
			if( disposing )
			{
				try
				{
					DisposeMembers();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else base.Dispose( false );
		}
	}
}
}
