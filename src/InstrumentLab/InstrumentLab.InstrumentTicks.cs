/*
 * Exposes an instrument's tick settings as designer-visible properties: Thickness and Length as
 * ElementSize children, Brush as a GPBrush child, and Count as a UInt32 value. When the object has
 * a handle of its own, Count goes through Access; otherwise it is buffered in private storage.
 * VCL_PopulateStorage copies the handle's Count into storage, VCL_PopulateFromStorage pushes it
 * back and discards the storage, and VCL_DestroyIntStorge drops buffered values across the
 * children. Constructors take the storage mode from their container and dispose the base if
 * building the children throws.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Design;
using Vcl.Native;
using Vcl;

namespace Ixvotix.InstrumentLab
{
	/// <summary>
	/// Whenever storage exists, Count is read and written there first; the native handle is used
	/// only when there is no storage.
	/// </summary>
	[ToolboxItem(false)]
	[DescriptionAttribute("Instrument ticks properties class.")]
	public class InstrumentTicks : SignalLab.OptionalInstrumentProperty
	{
		/// <summary>
		/// Holds Count while no own handle exists; IsAssigned separates a value that was set from
		/// an empty slot.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{

			public global::Vcl.VclTmpStorage<UInt32> Count;

		}
		/// <summary>
		/// Null means Count goes straight to the native handle when there is one.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

	
		public override bool Get_Has_Storage() { return __VCL_TMP_Storage__ != null; }

		/// <summary>
		/// Storage is created only if none exists. With a handle, the live Count is snapshotted
		/// into it; without one, it starts with nothing assigned.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ LocalStorage = new __T_VCL_TMP_STORAGE__();
				if( this.Get_Own_Handle() != 0 )
				{
					UInt32 tempCount = ( this.Count );
					LocalStorage.Count.Set( tempCount );
				}
				__VCL_TMP_Storage__ = LocalStorage;
			}
			// The base call runs whether or not storage was just created.
			base.VCL_PopulateStorage( InvalidateHandle );
		}


		public override void VCL_PopulateFromStorage()
		{
			if( this.Get_Own_Handle() != 0 )
			{
				if( __VCL_TMP_Storage__ != null )
				{
					__T_VCL_TMP_STORAGE__ LocalStorage = __VCL_TMP_Storage__;
					// Storage is cleared first so the Count setter below writes to the handle
					// rather than back into this storage.
					__VCL_TMP_Storage__ = null;



					// An unassigned Count is skipped, leaving the handle's own value untouched.
					if( LocalStorage.Count.IsAssigned() )
						this.Count = LocalStorage.Count.Get();

					// Disposal happens only if the storage's runtime type implements IDisposable.
					IDisposable AsDisposable = LocalStorage as IDisposable;
					if( AsDisposable != null )
						AsDisposable.Dispose();

				}

			}

			base.VCL_PopulateFromStorage();
		}

		/// <summary>
		/// Thickness child, replaced rather than reused whenever it is set.
		/// </summary>
		Ixvotix.SignalLab.ElementSize __m_VCL_Thickness;
		[DescriptionAttribute("Specifies the thickness of the ticks.")]
		[EditorAttribute(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[BrowsableAttribute(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Ixvotix.SignalLab.ElementSize Thickness
		{
			get { return __m_VCL_Thickness; }

			set
			{

				// Detach the old Thickness, then bind a fresh ElementSize built from value under
				// the same name.
				Remove_VCL_Child( __m_VCL_Thickness );
				__m_VCL_Thickness = new Ixvotix.SignalLab.ElementSize( this, "Thickness", value );
			}
		}


		Ixvotix.SignalLab.ElementSize __m_VCL_Length;
		[DescriptionAttribute("Specifies the length of the ticks.")]
		[EditorAttribute(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[BrowsableAttribute(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Ixvotix.SignalLab.ElementSize Length
		{
			get { return __m_VCL_Length; }

			set
			{

				// Same replace-on-set pattern for Length.
				Remove_VCL_Child( __m_VCL_Length );
				__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length", value );
			}
		}


		Ixvotix.SignalLab.GPBrush __m_VCL_Brush;
		[DescriptionAttribute("Specifies the brush to be used to draw the ticks.")]
		[EditorAttribute(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[BrowsableAttribute(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Ixvotix.SignalLab.GPBrush Brush
		{
			get { return __m_VCL_Brush; }

			set
			{

				// Same replace-on-set pattern for Brush, built as a new GPBrush from value.
				Remove_VCL_Child( __m_VCL_Brush );
				__m_VCL_Brush = new Ixvotix.SignalLab.GPBrush( this, "Brush", value );
			}
		}


		[DescriptionAttribute("Specifies the count of ticks.")]
		[EditorAttribute(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[BrowsableAttribute(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public UInt32 Count
		{
			get 
			{ 
				// Storage wins over the handle whenever it exists.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Count.Get();

				if( this.Get_Own_Handle() != 0 )
				{
					// Count is a cardinal property, read directly as UInt32 with no conversion
					// step.
					UInt32 tempValue = Access.VCL_GetCardinalProperty( this.Get_VCL_Handle(), "Count" ); 

					return tempValue; 

				}

				// With no storage and no handle, Count reads as 0.
				return unchecked( (UInt32)0x00000000 );
			}

			set
			{
				// Without an own handle, storage is created on demand so the value waits for
				// VCL_PopulateFromStorage.
				if( this.Get_Own_Handle() == 0 )
					if( __VCL_TMP_Storage__ == null )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( this.__VCL_TMP_Storage__ != null )
					this.__VCL_TMP_Storage__.Count.Set( value );

				else
					Vcl.Native.Access.VCL_SetCardinalProperty( this.Get_VCL_Handle(), "Count", value ); 

			}
		}



		/// <summary>
		/// Drops a buffered Count without writing it to the handle, then clears the storage of the
		/// three children and of the base.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null )
			{
				IDisposable AsDisposable = __VCL_TMP_Storage__ as IDisposable;
				if( AsDisposable != null )
					AsDisposable.Dispose();

				__VCL_TMP_Storage__ = null;
			}


			__m_VCL_Thickness.VCL_DestroyIntStorge();
			__m_VCL_Length.VCL_DestroyIntStorge();
			__m_VCL_Brush.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}


		/// <summary>
		/// Handle constructor: no storage is created, so Count is live on the handle from the
		/// start.
		/// </summary>
		public InstrumentTicks( int handle ) : base( handle )
		{
			// Error stays true until all three children exist, so the finally block disposes the
			// base if any constructor throws.
			bool Error = true;
			try
			{

				__m_VCL_Thickness = new Ixvotix.SignalLab.ElementSize( this, "Thickness" );
				__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
				__m_VCL_Brush = new Ixvotix.SignalLab.GPBrush( this, "Brush" );
				Error = false;
			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}



		/// <summary>
		/// Copy constructor: the three children are copied from other's children, and Count from
		/// whichever source other uses.
		/// </summary>
		public InstrumentTicks( Vcl.IVclContainer container, int handle, InstrumentTicks other ) : base( container, handle, other )
		{
			bool Error = true;
			try
			{
				// Buffering follows the container.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				// A null source gives default children and leaves Count unset.
				if( other == null )
				{
					__m_VCL_Thickness = new Ixvotix.SignalLab.ElementSize( this, "Thickness" );
					__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
					__m_VCL_Brush = new Ixvotix.SignalLab.GPBrush( this, "Brush" );
					Error = false;
					return;
				}

				__m_VCL_Thickness = new Ixvotix.SignalLab.ElementSize( this, "Thickness", other.Thickness );
				__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length", other.Length );
				__m_VCL_Brush = new Ixvotix.SignalLab.GPBrush( this, "Brush", other.Brush );

				// If other buffers values, only an assigned Count is copied.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Count.IsAssigned() )
						this.Count = other.__VCL_TMP_Storage__.Count.Get();

					Error = false;
					return;
				}

				// Other has neither storage nor a handle, so there is no Count beyond the default
				// to copy.
				if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
				{
					Error = false;
					return;
				}

				// Reads other's live handle value; this setter sends it to this object's storage
				// or handle.
				this.Count = other.Count;

				Error = false;

			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}


		/// <summary>
		/// Like the handle constructor, but storage is created when the container buffers.
		/// </summary>
		public InstrumentTicks( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			bool Error = true;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_Thickness = new Ixvotix.SignalLab.ElementSize( this, "Thickness" );
				__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
				__m_VCL_Brush = new Ixvotix.SignalLab.GPBrush( this, "Brush" );


				Error = false;

			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}



		/// <summary>
		/// Same copy rules as the handle-based copy constructor, bound by property name.
		/// </summary>
		public InstrumentTicks( Vcl.IVclContainer container, string property_name, InstrumentTicks other ) : base( container, property_name, other )
		{
			bool Error = true;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
				{
					__m_VCL_Thickness = new Ixvotix.SignalLab.ElementSize( this, "Thickness" );
					__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
					__m_VCL_Brush = new Ixvotix.SignalLab.GPBrush( this, "Brush" );
					Error = false;
					return;
				}

				__m_VCL_Thickness = new Ixvotix.SignalLab.ElementSize( this, "Thickness", other.Thickness );
				__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length", other.Length );
				__m_VCL_Brush = new Ixvotix.SignalLab.GPBrush( this, "Brush", other.Brush );

				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Count.IsAssigned() )
						this.Count = other.__VCL_TMP_Storage__.Count.Get();

					Error = false;
					return;
				}

				if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
				{
					Error = false;
					return;
				}

				this.Count = other.Count;

				Error = false;

			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}


		/// <summary>
		/// Name-bound ticks with default children; buffers only if the container does.
		/// </summary>
		public InstrumentTicks( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			bool Error = true;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_Thickness = new Ixvotix.SignalLab.ElementSize( this, "Thickness" );
				__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
				__m_VCL_Brush = new Ixvotix.SignalLab.GPBrush( this, "Brush" );


				Error = false;

			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}


		/// <summary>
		/// Container-only ticks; buffers only if the container does.
		/// </summary>
		public InstrumentTicks( Vcl.IVclContainer container ) : base( container )
		{
			bool Error = true;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_Thickness = new Ixvotix.SignalLab.ElementSize( this, "Thickness" );
				__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
				__m_VCL_Brush = new Ixvotix.SignalLab.GPBrush( this, "Brush" );


				Error = false;

			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}


		/// <summary>
		/// Always buffers, since there is neither a handle nor a container to write to.
		/// </summary>
		public InstrumentTicks() : base()
		{
			bool Error = true;
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_Thickness = new Ixvotix.SignalLab.ElementSize( this, "Thickness" );
				__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
				__m_VCL_Brush = new Ixvotix.SignalLab.GPBrush( this, "Brush" );


				Error = false;

			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}


		/// <summary>
		/// Returns early if already disposed; otherwise disposes the storage, when it is
		/// disposable, then Thickness, Length and Brush in that order.
		/// </summary>
		private void VCL_Dispose()
		{
			if( m_IsDisposed )
				return;

			if( __VCL_TMP_Storage__ != null )
			{
				IDisposable AsDisposable = __VCL_TMP_Storage__ as IDisposable;
				if( AsDisposable != null )
					AsDisposable.Dispose();

			}

			IDisposable TempDisposeSource;

			TempDisposeSource = __m_VCL_Thickness;
			if( TempDisposeSource != null )
				TempDisposeSource.Dispose();


			TempDisposeSource = __m_VCL_Length;
			if( TempDisposeSource != null )
				TempDisposeSource.Dispose();


			TempDisposeSource = __m_VCL_Brush;
			if( TempDisposeSource != null )
				TempDisposeSource.Dispose();

		}


		/// <summary>
		/// base.Dispose(true) sits in finally so base cleanup runs even if disposing a child
		/// throws.
		/// </summary>
		protected override void Dispose( bool __VCL_Dispose )
		{
			if( __VCL_Dispose )
			{
				try
				{
     				VCL_Dispose();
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
