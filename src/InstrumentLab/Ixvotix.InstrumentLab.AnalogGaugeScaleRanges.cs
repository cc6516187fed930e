/*
 * Exposes a gauge's scale-range settings (a range collection, a width and a color) as a
 * designer-editable object tied to a native handle. Color is kept in one of two places: in the
 * native object, read and written as a packed cardinal property, or in a private temporary store
 * while no native handle is owned. VCL_PopulateStorage copies the native color into that store,
 * and VCL_PopulateFromStorage writes it back and drops the store, so the two calls are meant to be
 * used as a pair. Ranges and Width are child wrappers that every constructor creates, and they are
 * passed through storage teardown and disposal along with this object.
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
	[System.ComponentModel.Description( "Analog gauge scale ranges properties class." )]
	public class AnalogGaugeScaleRanges : OptionalInstrumentElement
	{
		/// <summary>
		/// Buffers only Color; Ranges and Width are child objects that get their own storage calls
		/// (see VCL_DestroyIntStorge).
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<Color>	Color;
		}

		/// <summary>
		/// While this is non-null, Get_Has_Storage is true and both Color accessors use it instead
		/// of the native object.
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
			// An existing store is kept as is. Only a missing one is built, and the base runs in
			// either case.
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ LStorage = new __T_VCL_TMP_STORAGE__();

				// Without an owned handle there is no native color to read, so Color is left unset
				// in the new store.
				if( Get_Own_Handle() != 0 )
				{
					LStorage.Color.Set( Color );
				};

				__VCL_TMP_Storage__ = LStorage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		} // VCL_PopulateStorage

		public override void VCL_PopulateFromStorage()
		{
			// Needs both a handle to write to and a store to read from; otherwise only the base
			// runs.
			if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ LStorage;

				LStorage = __VCL_TMP_Storage__;
				// The field is cleared before Color is assigned, so the setter finds no store and
				// writes to the native object instead of back into the store.
				__VCL_TMP_Storage__ = null;

				// An unassigned slot leaves the native color unchanged.
				if( LStorage.Color.IsAssigned() )
				{
					Color = LStorage.Color.Get();
				};

				(LStorage as IDisposable)?.Dispose();
			}

			base.VCL_PopulateFromStorage();
		}

		private AnalogGaugeRanges	__m_VCL_Ranges;
		[System.ComponentModel.Description( "Collection of ranges." )]
		[Browsable( true ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public AnalogGaugeRanges Ranges { 
			get
			{
				return __m_VCL_Ranges;
			}
			set
			{
				// The current child is detached first, and then a new wrapper is built around the
				// given value under the name Ranges.
				Remove_VCL_Child( __m_VCL_Ranges );
				__m_VCL_Ranges = new AnalogGaugeRanges( this, "Ranges", value );
			}
		}

		private Ixvotix.SignalLab.ElementSize	__m_VCL_Width;
		[System.ComponentModel.Description( "Specifies the width of the scale ranges." )]
		[Browsable( true ), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof(System.Drawing.Design.UITypeEditor))]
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

		[System.ComponentModel.DefaultValue( System.Drawing.KnownColor.Gray )]
		[System.ComponentModel.Description( "Specifies the color of the scale ranges." )]
		[Browsable( true ), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Editor( typeof(Vcl.VclAlphaColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color Color
		{
			// Lookup order is store, then native handle, then Gray, which matches DefaultValue.
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Color.Get();

				if( Get_Own_Handle() != 0 )
				{
					UInt32 LTemp = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" );
					return Vcl.Native.Access.GetFromAlphaColorVCL( LTemp );
				}
				else
					return Color.Gray;
			}
			set
			{
				// With neither a handle nor a store, a store is created so the value is not lost.
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				// A store takes the value even when a handle is owned; the value reaches the
				// native object only through VCL_PopulateFromStorage.
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Color.Set( value );
					return;
				};

				// Packs as 0xAARRGGBB; for example, opaque red (A 255, R 255, G 0, B 0) gives
				// 0xFFFF0000.
				UInt32 LTemp = (UInt32)( value.B + ( value.G << 8 ) + ( value.R << 16 ) + ( value.A << 24 ) );
				Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Color", LTemp );
			}
		}

		public override void VCL_DestroyIntStorge()
		{
			// Pending values are discarded without being written to the native object. The same
			// teardown then runs on both children and on the base.
			if( __VCL_TMP_Storage__ != null )
			{
				(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
				__VCL_TMP_Storage__ = null;
			};
			__m_VCL_Ranges.VCL_DestroyIntStorge();
			__m_VCL_Width.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Handle-only construction never creates a store.
		/// </summary>
		public AnalogGaugeScaleRanges( int handle ) : base( handle )
		{
			try
			{
				__m_VCL_Ranges = new AnalogGaugeRanges( this, "Ranges" );
				__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}		
		}

		/// <summary>
		/// Copies another instance: the children are built from the source's children, and Color
		/// comes from the source's store if it has one, or else from its native value.
		/// </summary>
		public AnalogGaugeScaleRanges( Vcl.IVclContainer container, int handle, AnalogGaugeScaleRanges other ) : base( container, handle, other )
		{
			try
			{
				// A store is created when the container has one, so a Color copied below lands in
				// it.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				// With no source, Ranges and Width are created with their defaults.
				if( other == null )
				{
					__m_VCL_Ranges = new AnalogGaugeRanges( this, "Ranges" );
					__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
					return;
				}

				__m_VCL_Ranges = new AnalogGaugeRanges( this, "Ranges", other.Ranges );
				__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width", other.Width );
				
				// A source with a store passes on Color only if that slot was assigned.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
						Color = other.__VCL_TMP_Storage__.Color.Get();

					return;
				};

				// A source with no store and no owned handle has no color of its own, so this
				// object keeps its default.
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

		public AnalogGaugeScaleRanges( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_Ranges = new AnalogGaugeRanges( this, "Ranges" );
				__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}		
		}

		public AnalogGaugeScaleRanges( Vcl.IVclContainer container, string property_name, AnalogGaugeScaleRanges other ) : base( container, property_name, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
				{
					__m_VCL_Ranges = new AnalogGaugeRanges( this, "Ranges" );
					__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
					return;
				}

				__m_VCL_Ranges = new AnalogGaugeRanges( this, "Ranges", other.Ranges );
				__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width", other.Width );
				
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

		public AnalogGaugeScaleRanges( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_Ranges = new AnalogGaugeRanges( this, "Ranges" );
				__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public AnalogGaugeScaleRanges( Vcl.IVclContainer container ) : base( container )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_Ranges = new AnalogGaugeRanges( this, "Ranges" );
				__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Always starts with a store, unlike the container constructors, which follow the
		/// container.
		/// </summary>
		public AnalogGaugeScaleRanges()
		{
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__m_VCL_Ranges = new AnalogGaugeRanges( this, "Ranges" );
				__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}		
		}

		
		/// <summary>
		/// The m_IsDisposed check stops the store and children from being disposed twice.
		/// </summary>
		private void DisposeMembers()
		{
			if( m_IsDisposed )
				return;

			(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
			__m_VCL_Ranges?.Dispose();
			__m_VCL_Width?.Dispose();
		}

		protected override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool disposing )
		{
			// When disposing is false, the children are not touched and only the base cleans up.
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
