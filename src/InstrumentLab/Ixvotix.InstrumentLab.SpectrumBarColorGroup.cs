/*
 * Represents one spectrum colour group item that owns a nested colour collection registered under
 * the name "Colors". Each constructor builds that collection after the base item is set up, either
 * fresh or from another group's colours, and disposes the base part before rethrowing if building
 * fails. The Colors setter and VCLUpdate both detach the current collection with Remove_VCL_Child
 * before attaching a replacement. Teardown handles the child collection before the base, both for
 * internal storage and for disposal.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using Microsoft.Win32;
using System.Drawing.Design;
using System.Windows.Forms;
using Vcl;

namespace Ixvotix.InstrumentLab
{
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description( "Spectrum color group collection item."  )]
	public class SpectrumBarColorGroup : Ixvotix.SignalLab.ColorItem
	{
		/// <summary>
		/// The nested colour collection, bound to this item under the name "Colors"; replaced
		/// rather than mutated by VCLUpdate and the Colors setter.
		/// </summary>
		Ixvotix.SignalLab.ColorItems __m_VCL_Colors;

		public override void VCLUpdate()
		{
			base.VCLUpdate();
			// The old collection is detached first so it is not left registered alongside the new
			// one bound to the same name.
			Remove_VCL_Child( __m_VCL_Colors );
			__m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors" );
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
		[System.ComponentModel.Description( "Collection of spectrum bar colors."  )]
		public Ixvotix.SignalLab.ColorItems Colors
		{
			get
			{
				return __m_VCL_Colors;
			}

			set
			{
				// The assigned value is handed to the new collection's constructor rather than
				// stored, so after Colors = x the getter returns a different object from x.
				Remove_VCL_Child( __m_VCL_Colors );
				__m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors", value );
			}
		}

		public override void VCL_DestroyIntStorge()
		{
			// The child's internal storage is destroyed before the base's, mirroring the order in
			// Dispose.
			__m_VCL_Colors.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		public SpectrumBarColorGroup( int handle ) : base( handle )
		{
			try
			{
				__m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors" );
			}
			catch
			{
				// A failure building the collection would otherwise leave the already constructed
				// base part undisposed.
				base.Dispose( true );
				throw;
			}
		}

		public SpectrumBarColorGroup( IVclContainer container, int handle, SpectrumBarColorGroup other ) : base( container, handle, other )
		{
			try
			{
				// With no source an empty colour collection is created, as in the other constructors.
				if( other == null ) { __m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors" ); return; }
				// The new collection is built from the source group's collection rather than
				// sharing it.
				__m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors", other.Colors );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public SpectrumBarColorGroup( IVclContainer container, int handle ) : base( container, handle )
		{
			try
			{
				__m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public SpectrumBarColorGroup( IVclContainer container, string property_name, SpectrumBarColorGroup other ) : base( container, property_name, other )
		{
			try
			{
				if( other == null ) { __m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors" ); return; }
				__m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors", other.Colors );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public SpectrumBarColorGroup( IVclContainer container, string property_name ) : base( container, property_name )
		{
			try
			{
				__m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public SpectrumBarColorGroup( IVclContainer container ) : base( container )
		{
			try
			{
				__m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public SpectrumBarColorGroup()
		{
			try
			{
				__m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors" );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		void ReleaseResources()
		{
			// Skips the release when already disposed, so a repeated Dispose does not dispose the
			// collection again.
			if( m_IsDisposed ) return;
			if( __m_VCL_Colors is IDisposable ) (( IDisposable )( __m_VCL_Colors )).Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					// In a finally block so the base is disposed even if releasing the collection
					// throws.
					base.Dispose( true );
				}
			}
			else base.Dispose( false );
		}
	}
}
