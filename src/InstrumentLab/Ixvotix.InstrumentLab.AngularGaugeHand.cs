/*
 * Wraps the settings of an angular gauge hand as a designer-editable property object tied to a
 * native handle: five size children (head length, tail length, tip width, tail indent, tail width)
 * and a color. Each size child is an ElementSize bound to this object under its property name.
 * Every constructor creates it, its setter replaces it as a whole, and storage teardown and
 * disposal include it. Color is read and written on the native object as a packed cardinal when a
 * handle is owned, and is held in a private temporary store otherwise. VCL_PopulateStorage and
 * VCL_PopulateFromStorage move the color into that store and back out of it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using Ixvotix.SignalLab;
using System.Drawing.Design;
using Ixvotix.Design.InstrumentLab;
using Ixvotix.Design;
using System.Windows.Forms;

namespace Ixvotix.InstrumentLab
{			
	[ToolboxItem(false)]
	[System.ComponentModel.Description( "Angular gauge hand properties class." )]
	public class AngularGaugeHand : Ixvotix.SignalLab.BasicControlProperty
	{
		/// <summary>
		/// Color is the only value buffered here; the size children handle their own state through
		/// their own storage calls.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<Color>	Color;
		}

		/// <summary>
		/// Null means Color goes directly to the native object. Non-null means Color is served from
		/// this store, and Get_Has_Storage reports true.
		/// </summary>
		private	__T_VCL_TMP_STORAGE__		__VCL_TMP_Storage__;

		[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
		public override bool Get_Has_Storage(  )
		{
			bool retValue = ( __VCL_TMP_Storage__ != null );
			return retValue;
		} // Get_Has_Storage

		public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool InvalidateHandle )
		{
			// An existing store is left untouched. Only a missing one is created, and it is filled
			// with the current native color when a handle is owned.
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ LStorage = new __T_VCL_TMP_STORAGE__();

				if( Get_Own_Handle() != 0 )
				{
					// Reads through the Color getter, which at this point finds no store and so
					// asks the native object.
					LStorage.Color.Set( Color );
				};

				// The store is attached only after it has been filled, so the read above is not
				// answered from the new, empty store.
				__VCL_TMP_Storage__ = LStorage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		} // VCL_PopulateStorage

		public override void VCL_PopulateFromStorage()
		{
			// Does nothing unless a handle exists and a store is pending; the base still runs
			// afterwards.
			if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ LStorage;

				LStorage = __VCL_TMP_Storage__;
				// The store is detached first so that the Color setter below writes to the native
				// object.
				__VCL_TMP_Storage__ = null;

				// An unassigned slot is skipped, so the native color keeps its current value.
				if( LStorage.Color.IsAssigned() )
				{
					Color = LStorage.Color.Get();
				};

				(LStorage as IDisposable)?.Dispose();
			}

			base.VCL_PopulateFromStorage();
		}

		private Ixvotix.SignalLab.ElementSize	__m_VCL_Length;
		[System.ComponentModel.Description( "Specifies the head length of the hand." )]
		[Browsable( true ), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof(System.Drawing.Design.UITypeEditor))]
		public Ixvotix.SignalLab.ElementSize Length
		{
			get
			{
				return __m_VCL_Length;
			}
			set
			{
				// The current child is detached, and then a new ElementSize named Length is built
				// around the given value.
				Remove_VCL_Child( __m_VCL_Length );
				__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length", value );	
			}
		}

		private Ixvotix.SignalLab.ElementSize	__m_VCL_TailLength;
		[System.ComponentModel.Description( "Specifies the tail length of the hand." )]
		[Browsable( true ), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof(System.Drawing.Design.UITypeEditor))]
		public Ixvotix.SignalLab.ElementSize TailLength
		{
			get
			{
				return __m_VCL_TailLength;
			}
			set
			{
				// Follows the same replace pattern as Length, binding the new child under
				// TailLength.
				Remove_VCL_Child( __m_VCL_TailLength );
				__m_VCL_TailLength = new Ixvotix.SignalLab.ElementSize( this, "TailLength", value );	
			}
		}

		private Ixvotix.SignalLab.ElementSize	__m_VCL_TipWidth;
		[System.ComponentModel.Description( "Specifies the tip width of the hand." )]
		[Browsable( true ), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof(System.Drawing.Design.UITypeEditor))]
		public Ixvotix.SignalLab.ElementSize TipWidth
		{
			get
			{
				return __m_VCL_TipWidth;
			}
			set
			{
				// The old TipWidth child is removed before its replacement is bound.
				Remove_VCL_Child( __m_VCL_TipWidth );
				__m_VCL_TipWidth = new Ixvotix.SignalLab.ElementSize( this, "TipWidth", value );	
			}
		}

		private Ixvotix.SignalLab.ElementSize	__m_VCL_TailIndentSize;
		[System.ComponentModel.Description( "Specifies the size of the tail indent of the hand." )]
		[Browsable( true ), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof(System.Drawing.Design.UITypeEditor))]
		public Ixvotix.SignalLab.ElementSize TailIndentSize
		{
			get
			{
				return __m_VCL_TailIndentSize;
			}
			set
			{
				// The old child is removed and a new one is bound under TailIndentSize.
				Remove_VCL_Child( __m_VCL_TailIndentSize );
				__m_VCL_TailIndentSize = new Ixvotix.SignalLab.ElementSize( this, "TailIndentSize", value );	
			}
		}

		private Ixvotix.SignalLab.ElementSize	__m_VCL_TailWidth;
		[System.ComponentModel.Description( "Specifies the tail width of the hand." )]
		[Browsable( true ), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof(System.Drawing.Design.UITypeEditor))]
		public Ixvotix.SignalLab.ElementSize TailWidth
		{
			get
			{
				return __m_VCL_TailWidth;
			}
			set
			{
				// The old child is removed and a new one is bound under TailWidth.
				Remove_VCL_Child( __m_VCL_TailWidth );
				__m_VCL_TailWidth = new Ixvotix.SignalLab.ElementSize( this, "TailWidth", value );	
			}
		}

		[System.ComponentModel.DefaultValue( System.Drawing.KnownColor.Red )]
		[System.ComponentModel.Description( "Specifies the color of the hand." )]
		[Browsable( true ), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Editor( typeof(Vcl.VclAlphaColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color Color
		{
			get
			{
				// Lookup order is store, then native handle, then Red, which matches DefaultValue.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Color.Get();

				if( Get_Own_Handle() != 0 )
				{
					UInt32 LTemp = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" );
					return Vcl.Native.Access.GetFromAlphaColorVCL( LTemp );
				}
				else
					return Color.Red;
			}
			set
			{
				// With no handle and no store, a store is made so the value is kept.
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				// A present store takes the value even when a handle is owned.
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Color.Set( value );
					return;
				};

				// Packs as 0xAARRGGBB; for example, A 128, R 0, G 255, B 0 gives 0x8000FF00.
				UInt32 LTemp = (UInt32)( value.B + ( value.G << 8 ) + ( value.R << 16 ) + ( value.A << 24 ) );
				Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Color", LTemp );
			}
		}

		public override void VCL_DestroyIntStorge()
		{
			// The pending color is dropped without reaching the native object. Each of the five
			// children then tears down its own storage, and the base runs last.
			if( __VCL_TMP_Storage__ != null )
			{
				(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
				__VCL_TMP_Storage__ = null;
			};
			__m_VCL_Length.VCL_DestroyIntStorge();
			__m_VCL_TailLength.VCL_DestroyIntStorge();
			__m_VCL_TipWidth.VCL_DestroyIntStorge();
			__m_VCL_TailIndentSize.VCL_DestroyIntStorge();
			__m_VCL_TailWidth.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// No store is created here, regardless of the handle.
		/// </summary>
		public AngularGaugeHand( int handle ) : base( handle )
		{
			try
			{
				// All five children must exist before any storage or disposal call, since those
				// calls use each child directly.
				__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
				__m_VCL_TailLength = new Ixvotix.SignalLab.ElementSize( this, "TailLength" );
				__m_VCL_TipWidth = new Ixvotix.SignalLab.ElementSize( this, "TipWidth" );
				__m_VCL_TailIndentSize = new Ixvotix.SignalLab.ElementSize( this, "TailIndentSize" );
				__m_VCL_TailWidth = new Ixvotix.SignalLab.ElementSize( this, "TailWidth" );
			}
			catch
			{
				// If building a child fails, the object is disposed through the base and the
				// exception is rethrown.
				base.Dispose( true );
				throw;
			}		
		}

		/// <summary>
		/// Copies another hand: the sizes come from the source's children, and Color comes from the
		/// source's store or its native value.
		/// </summary>
		public AngularGaugeHand( Vcl.IVclContainer container, int handle, AngularGaugeHand other ) : base( container, handle, other )
		{
			try
			{
				// Whether a store exists follows the container.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				// With no source, all five size children are created with their defaults.
				if( other == null )
				{
					__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
					__m_VCL_TailLength = new Ixvotix.SignalLab.ElementSize( this, "TailLength" );
					__m_VCL_TipWidth = new Ixvotix.SignalLab.ElementSize( this, "TipWidth" );
					__m_VCL_TailIndentSize = new Ixvotix.SignalLab.ElementSize( this, "TailIndentSize" );
					__m_VCL_TailWidth = new Ixvotix.SignalLab.ElementSize( this, "TailWidth" );
					return;
				}

				__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length", other.Length );
				__m_VCL_TailLength = new Ixvotix.SignalLab.ElementSize( this, "TailLength", other.TailLength );
				__m_VCL_TipWidth = new Ixvotix.SignalLab.ElementSize( this, "TipWidth", other.TipWidth );
				__m_VCL_TailIndentSize = new Ixvotix.SignalLab.ElementSize( this, "TailIndentSize", other.TailIndentSize );
				__m_VCL_TailWidth = new Ixvotix.SignalLab.ElementSize( this, "TailWidth", other.TailWidth );
				
				// When the source has a store, its color is copied only if assigned, and its
				// native value is not read.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
						Color = other.__VCL_TMP_Storage__.Color.Get();

					return;
				};

				// A source with neither a store nor an owned handle leaves this hand at its
				// default color.
				if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
					return;

				// If this object has a store, the copied color goes into the store instead of to a
				// native object.
				Color = other.Color;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}		
		}

		public AngularGaugeHand( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
				__m_VCL_TailLength = new Ixvotix.SignalLab.ElementSize( this, "TailLength" );
				__m_VCL_TipWidth = new Ixvotix.SignalLab.ElementSize( this, "TipWidth" );
				__m_VCL_TailIndentSize = new Ixvotix.SignalLab.ElementSize( this, "TailIndentSize" );
				__m_VCL_TailWidth = new Ixvotix.SignalLab.ElementSize( this, "TailWidth" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}		
		}

		/// <summary>
		/// The property-name form applies the same copy rules as the handle form.
		/// </summary>
		public AngularGaugeHand( Vcl.IVclContainer container, string property_name, AngularGaugeHand other ) : base( container, property_name, other )
		{
			try
			{
				// A store is created when the container has one.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
				{
					__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
					__m_VCL_TailLength = new Ixvotix.SignalLab.ElementSize( this, "TailLength" );
					__m_VCL_TipWidth = new Ixvotix.SignalLab.ElementSize( this, "TipWidth" );
					__m_VCL_TailIndentSize = new Ixvotix.SignalLab.ElementSize( this, "TailIndentSize" );
					__m_VCL_TailWidth = new Ixvotix.SignalLab.ElementSize( this, "TailWidth" );
					return;
				}

				__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length", other.Length );
				__m_VCL_TailLength = new Ixvotix.SignalLab.ElementSize( this, "TailLength", other.TailLength );
				__m_VCL_TipWidth = new Ixvotix.SignalLab.ElementSize( this, "TipWidth", other.TipWidth );
				__m_VCL_TailIndentSize = new Ixvotix.SignalLab.ElementSize( this, "TailIndentSize", other.TailIndentSize );
				__m_VCL_TailWidth = new Ixvotix.SignalLab.ElementSize( this, "TailWidth", other.TailWidth );
				
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
						Color = other.__VCL_TMP_Storage__.Color.Get();

					return;
				};

				if( !other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
					return;

				Color = other.Color;
				 
			}
			catch
			{
				base.Dispose( true );
				throw;
			}						
		}

		public AngularGaugeHand( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			try
			{
				// The container decides whether Color starts buffered.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
				__m_VCL_TailLength = new Ixvotix.SignalLab.ElementSize( this, "TailLength" );
				__m_VCL_TipWidth = new Ixvotix.SignalLab.ElementSize( this, "TipWidth" );
				__m_VCL_TailIndentSize = new Ixvotix.SignalLab.ElementSize( this, "TailIndentSize" );
				__m_VCL_TailWidth = new Ixvotix.SignalLab.ElementSize( this, "TailWidth" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public AngularGaugeHand( Vcl.IVclContainer container ) : base( container )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
				__m_VCL_TailLength = new Ixvotix.SignalLab.ElementSize( this, "TailLength" );
				__m_VCL_TipWidth = new Ixvotix.SignalLab.ElementSize( this, "TipWidth" );
				__m_VCL_TailIndentSize = new Ixvotix.SignalLab.ElementSize( this, "TailIndentSize" );
				__m_VCL_TailWidth = new Ixvotix.SignalLab.ElementSize( this, "TailWidth" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Always starts with a store, so a Color set before any handle exists is kept.
		/// </summary>
		public AngularGaugeHand()
		{
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
				__m_VCL_TailLength = new Ixvotix.SignalLab.ElementSize( this, "TailLength" );
				__m_VCL_TipWidth = new Ixvotix.SignalLab.ElementSize( this, "TipWidth" );
				__m_VCL_TailIndentSize = new Ixvotix.SignalLab.ElementSize( this, "TailIndentSize" );
				__m_VCL_TailWidth = new Ixvotix.SignalLab.ElementSize( this, "TailWidth" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}		
		}

		
		private void DisposeMembers()
		{
			// Returns at once after disposal. Otherwise it disposes the store and all five
			// children, skipping any that are null.
			if( m_IsDisposed )
				return;

			(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
			__m_VCL_Length?.Dispose();
			__m_VCL_TailLength?.Dispose();
			__m_VCL_TipWidth?.Dispose();
			__m_VCL_TailIndentSize?.Dispose();
			__m_VCL_TailWidth?.Dispose();
		}

		protected override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool disposing )
		{
			// Without disposing, the children are not touched and only the base cleans up.
			if( !disposing ) 
			{
				base.Dispose( false );
				return;
			}

			// The finally block makes base disposal run even if disposing a child throws.
			try
			{
				DisposeMembers();
			}
			finally
			{
				base.Dispose( true );
			}
		} // Dispose
	}
}
