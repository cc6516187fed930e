/*
 * Wraps native gauge-center settings as designer-visible .NET properties: AnalogGaugeCenterItem
 * holds a Size child and a Color value, and AnalogGaugeCenter groups two such items named Bottom
 * and Top. When an item has no handle of its own, Color is buffered in a private storage object;
 * otherwise it is read and written on the native handle through Access. VCL_PopulateStorage
 * snapshots the handle's Color into storage, and VCL_PopulateFromStorage later writes buffered
 * values back to the handle and drops the storage. Every constructor builds its child objects
 * under their property names and disposes the base if construction throws.
 */
using System;
using System.ComponentModel;
using System.Design;
using Vcl.Native;
using Vcl;

namespace Ixvotix.InstrumentLab
{
	/// <summary>
	/// One center item. Whenever temporary storage exists, Color is served from it first; the
	/// native handle is used only when there is no storage.
	/// </summary>
	[ToolboxItem(false)]
	[DescriptionAttribute("Gauge center item properties class.")]
	public class AnalogGaugeCenterItem : SignalLab.BasicControlProperty
	{
		/// <summary>
		/// Buffer for values set while no own handle exists; IsAssigned on each slot tells later
		/// code whether a value was actually set.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{

			public global::Vcl.VclTmpStorage<global::System.Drawing.Color> Color;

		}
		/// <summary>
		/// Null means Color goes straight to the native handle when there is one.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

	
		public override bool Get_Has_Storage() { return __VCL_TMP_Storage__ != null; }

		/// <summary>
		/// Creates storage only if none exists. With a handle, the live Color is copied in so it
		/// survives until VCL_PopulateFromStorage; without one, the storage starts with nothing
		/// assigned.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ LocalStorage = new __T_VCL_TMP_STORAGE__();
				if( this.Get_Own_Handle() != 0 )
				{
					global::System.Drawing.Color tempColor = ( this.Color );
					LocalStorage.Color.Set( tempColor );
				}
				__VCL_TMP_Storage__ = LocalStorage;
			}
			// The base call runs even when storage already existed, so base-class state is
			// populated on every call.
			base.VCL_PopulateStorage( InvalidateHandle );
		}


		public override void VCL_PopulateFromStorage()
		{
			if( this.Get_Own_Handle() != 0 )
			{
				if( __VCL_TMP_Storage__ != null )
				{
					__T_VCL_TMP_STORAGE__ LocalStorage = __VCL_TMP_Storage__;
					// Storage is cleared before Color is assigned so the setter takes the native
					// path instead of writing back into this same storage.
					__VCL_TMP_Storage__ = null;



					// Only a Color that was actually set is pushed, so an unset slot leaves the
					// handle's current value in place.
					if( LocalStorage.Color.IsAssigned() )
						this.Color = LocalStorage.Color.Get();

					// Disposal happens only if the storage's runtime type implements IDisposable.
					IDisposable AsDisposable = LocalStorage as IDisposable;
					if( AsDisposable != null )
						AsDisposable.Dispose();

				}

			}

			base.VCL_PopulateFromStorage();
		}

		/// <summary>
		/// Size child; the setter and every constructor replace it with a new ElementSize bound to
		/// this item under the name Size.
		/// </summary>
		Ixvotix.SignalLab.ElementSize __m_VCL_Size;
		[EditorAttribute(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Specifies the size of the center item.")]
		[BrowsableAttribute(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Ixvotix.SignalLab.ElementSize Size
		{
			get { return __m_VCL_Size; }

			set
			{

				// Detach the current child first, then build a fresh ElementSize from value rather
				// than keeping value itself.
				Remove_VCL_Child( __m_VCL_Size );
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", value );
			}
		}


		[DescriptionAttribute("Specifies the color of the center item.")]
		[EditorAttribute(typeof(Vcl.VclAlphaColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[BrowsableAttribute(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public System.Drawing.Color Color
		{
			get 
			{ 
				// Buffered storage takes priority over the handle.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Color.Get();

				if( this.Get_Own_Handle() != 0 )
				{
					// The native value is one packed 32-bit colour, which GetFromAlphaColorVCL
					// turns back into a Color.
					UInt32 tempValue = Access.VCL_GetCardinalProperty( this.Get_VCL_Handle(), "Color" ); 

					System.Drawing.Color retValue = Access.GetFromAlphaColorVCL( tempValue ); 

					return retValue; 

				}

				// With neither storage nor handle, FromArgb(0, 0, 0) yields opaque black (alpha
				// 255).
				return System.Drawing.Color.FromArgb( 0, 0, 0 );
			}

			set
			{
				// Without an own handle, storage is created on demand so the value is kept until
				// it can be pushed to a handle.
				if( this.Get_Own_Handle() == 0 )
					if( __VCL_TMP_Storage__ == null )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( this.__VCL_TMP_Storage__ != null )
					this.__VCL_TMP_Storage__.Color.Set( value );

				else
				{
					// Packs ARGB into one UInt32 with alpha in the top byte: A=255, R=16, G=32,
					// B=48 gives 0xFF102030.
					UInt32 tempValue = (UInt32) value.B + ( (UInt32) value.G << 8 ) + ( (UInt32) value.R << 16 ) + ( (UInt32) value.A << 24 ); 

					Vcl.Native.Access.VCL_SetCardinalProperty( this.Get_VCL_Handle(), "Color", tempValue ); 

				}

			}
		}



		/// <summary>
		/// Discards buffered values without writing them to the handle, then clears the storage of
		/// the Size child and of the base.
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


			__m_VCL_Size.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}


		/// <summary>
		/// Handle-only constructor: it creates no storage, so Color goes straight to the handle.
		/// </summary>
		public AnalogGaugeCenterItem( int handle ) : base( handle )
		{
			// Error stays true until construction completes, so the finally block disposes the
			// base if anything above throws.
			bool Error = true;
			try
			{

				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
				Error = false;
			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}



		/// <summary>
		/// Copy constructor: builds Size from other.Size, then copies Color from whichever source
		/// other currently uses.
		/// </summary>
		public AnalogGaugeCenterItem( Vcl.IVclContainer container, int handle, AnalogGaugeCenterItem other ) : base( container, handle, other )
		{
			bool Error = true;
			try
			{
				// Storage follows the container, so a buffering container gets a buffering child.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				// A null source yields a default item with only a fresh Size.
				if( other == null )
				{
					__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
					Error = false;
					return;
				}

				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", other.Size );

				// When other buffers values, only an assigned Color is copied, so an unset value
				// stays unset here too.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
						this.Color = other.__VCL_TMP_Storage__.Color.Get();

					Error = false;
					return;
				}

				// Other has neither storage nor a handle, so it has no value beyond its default to
				// copy.
				if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
				{
					Error = false;
					return;
				}


				{
					// Other has a live handle: reading other.Color fetches the native value, and
					// the setter routes it to this item's storage or handle.
					System.Drawing.Color __TempColor;
					__TempColor = other.Color;
					this.Color = __TempColor;
				}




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
		public AnalogGaugeCenterItem( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			bool Error = true;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );


				Error = false;

			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}



		/// <summary>
		/// Same copy rules as the handle-based copy constructor, but the item is bound to its
		/// container by property name.
		/// </summary>
		public AnalogGaugeCenterItem( Vcl.IVclContainer container, string property_name, AnalogGaugeCenterItem other ) : base( container, property_name, other )
		{
			bool Error = true;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
				{
					__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
					Error = false;
					return;
				}

				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", other.Size );

				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
						this.Color = other.__VCL_TMP_Storage__.Color.Get();

					Error = false;
					return;
				}

				if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
				{
					Error = false;
					return;
				}


				{
					System.Drawing.Color __TempColor;
					__TempColor = other.Color;
					this.Color = __TempColor;
				}




				Error = false;

			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}


		/// <summary>
		/// Name-bound item with no source: buffers only if the container does.
		/// </summary>
		public AnalogGaugeCenterItem( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			bool Error = true;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );


				Error = false;

			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}


		/// <summary>
		/// Container-only item: buffers only if the container does.
		/// </summary>
		public AnalogGaugeCenterItem( Vcl.IVclContainer container ) : base( container )
		{
			bool Error = true;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );


				Error = false;

			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}


		/// <summary>
		/// The parameterless constructor always buffers, because there is neither a handle nor a
		/// container to write to.
		/// </summary>
		public AnalogGaugeCenterItem() : base()
		{
			bool Error = true;
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );


				Error = false;

			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}


		/// <summary>
		/// Returns at once if already marked disposed; otherwise disposes the storage, when it is
		/// disposable, and the Size child.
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

			TempDisposeSource = __m_VCL_Size;
			if( TempDisposeSource != null )
				TempDisposeSource.Dispose();

		}


		/// <summary>
		/// With true, the children are disposed first, and base.Dispose(true) sits in finally so
		/// base cleanup runs even if that step throws.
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

	/// <summary>
	/// Groups two center items, Bottom and Top, each created with this object as its container, so
	/// each item checks this object's Get_Has_Storage when deciding whether to buffer.
	/// </summary>
	[ToolboxItem(false)]
	[DescriptionAttribute("Gauge center properties class.")]
	public class AnalogGaugeCenter : SignalLab.BasicControlProperty
	{

		/// <summary>
		/// Bottom item; a set replaces it with a new item rather than storing the assigned object.
		/// </summary>
		AnalogGaugeCenterItem __m_VCL_Bottom;
		[EditorAttribute(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Specifies the bottom gauge center.")]
		[BrowsableAttribute(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AnalogGaugeCenterItem Bottom
		{
			get { return __m_VCL_Bottom; }

			set
			{

				Remove_VCL_Child( __m_VCL_Bottom );
				// The new item is built from value by the copy constructor under the name Bottom.
				__m_VCL_Bottom = new AnalogGaugeCenterItem( this, "Bottom", value );
			}
		}


		/// <summary>
		/// Top item, replaced on set the same way as Bottom.
		/// </summary>
		AnalogGaugeCenterItem __m_VCL_Top;
		[EditorAttribute(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Specifies the top gauge center.")]
		[BrowsableAttribute(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AnalogGaugeCenterItem Top
		{
			get { return __m_VCL_Top; }

			set
			{

				Remove_VCL_Child( __m_VCL_Top );
				__m_VCL_Top = new AnalogGaugeCenterItem( this, "Top", value );
			}
		}


		/// <summary>
		/// Forwards storage teardown to both items before the base.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__m_VCL_Bottom.VCL_DestroyIntStorge();
			__m_VCL_Top.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}


		/// <summary>
		/// This class keeps no values of its own, so its constructors only build the two items.
		/// </summary>
		public AnalogGaugeCenter( int handle ) : base( handle )
		{
			bool Error = true;
			try
			{

				__m_VCL_Bottom = new AnalogGaugeCenterItem( this, "Bottom" );
				__m_VCL_Top = new AnalogGaugeCenterItem( this, "Top" );
				Error = false;
			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}



		/// <summary>
		/// A null other gives default items; otherwise each item copies the matching item of other.
		/// </summary>
		public AnalogGaugeCenter( Vcl.IVclContainer container, int handle, AnalogGaugeCenter other ) : base( container, handle, other )
		{
			bool Error = true;
			try
			{
				if( other == null )
				{
					__m_VCL_Bottom = new AnalogGaugeCenterItem( this, "Bottom" );
					__m_VCL_Top = new AnalogGaugeCenterItem( this, "Top" );
					Error = false;
					return;
				}

				__m_VCL_Bottom = new AnalogGaugeCenterItem( this, "Bottom", other.Bottom );
				__m_VCL_Top = new AnalogGaugeCenterItem( this, "Top", other.Top );


				Error = false;

			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}


		/// <summary>
		/// Builds default Bottom and Top items under this handle-bound container.
		/// </summary>
		public AnalogGaugeCenter( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			bool Error = true;
			try
			{

				__m_VCL_Bottom = new AnalogGaugeCenterItem( this, "Bottom" );
				__m_VCL_Top = new AnalogGaugeCenterItem( this, "Top" );

				Error = false;

			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}



		/// <summary>
		/// Same as the handle-based copy constructor, but bound by property name.
		/// </summary>
		public AnalogGaugeCenter( Vcl.IVclContainer container, string property_name, AnalogGaugeCenter other ) : base( container, property_name, other )
		{
			bool Error = true;
			try
			{
				if( other == null )
				{
					__m_VCL_Bottom = new AnalogGaugeCenterItem( this, "Bottom" );
					__m_VCL_Top = new AnalogGaugeCenterItem( this, "Top" );
					Error = false;
					return;
				}

				__m_VCL_Bottom = new AnalogGaugeCenterItem( this, "Bottom", other.Bottom );
				__m_VCL_Top = new AnalogGaugeCenterItem( this, "Top", other.Top );


				Error = false;

			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}


		/// <summary>
		/// Name-bound group with default items.
		/// </summary>
		public AnalogGaugeCenter( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			bool Error = true;
			try
			{

				__m_VCL_Bottom = new AnalogGaugeCenterItem( this, "Bottom" );
				__m_VCL_Top = new AnalogGaugeCenterItem( this, "Top" );

				Error = false;

			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}


		/// <summary>
		/// Container-bound group with default items.
		/// </summary>
		public AnalogGaugeCenter( Vcl.IVclContainer container ) : base( container )
		{
			bool Error = true;
			try
			{

				__m_VCL_Bottom = new AnalogGaugeCenterItem( this, "Bottom" );
				__m_VCL_Top = new AnalogGaugeCenterItem( this, "Top" );

				Error = false;

			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}


		/// <summary>
		/// Default items; with no container, each item's storage mode comes from this object's own
		/// Get_Has_Storage.
		/// </summary>
		public AnalogGaugeCenter() : base()
		{
			bool Error = true;
			try
			{

				__m_VCL_Bottom = new AnalogGaugeCenterItem( this, "Bottom" );
				__m_VCL_Top = new AnalogGaugeCenterItem( this, "Top" );

				Error = false;

			}

			finally
			{
				if( Error )
					base.Dispose( true );

			}
		}


		/// <summary>
		/// Disposes both items unless this object is already marked disposed.
		/// </summary>
		private void VCL_Dispose()
		{
			if( m_IsDisposed )
				return;

			IDisposable TempDisposeSource;

			TempDisposeSource = __m_VCL_Bottom;
			if( TempDisposeSource != null )
				TempDisposeSource.Dispose();


			TempDisposeSource = __m_VCL_Top;
			if( TempDisposeSource != null )
				TempDisposeSource.Dispose();

		}


		/// <summary>
		/// Disposes the items, then always runs base.Dispose(true), even if disposing an item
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
