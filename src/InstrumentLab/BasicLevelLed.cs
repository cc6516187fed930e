/*
 * Defines a level-LED base component that owns an OpenWire enable sink pin and a collection of
 * level colors. Every constructor runs _VCL_InitializeDefaults, which builds both objects,
 * registers the pin and then runs the base initialisation. The root and container constructors
 * wrap that call in an m_InUpdate increment and decrement. If initialisation throws, the
 * constructor disposes the base and rethrows. A manual Dispose deletes the pin registration and
 * disposes both objects before the base is disposed.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Vcl;
using Vcl.Native;
using OpenWire.Proxy;
using Vcl.Drawing;

namespace Ixvotix.InstrumentLab
{
	[Description( "Abstract base class for level LED components." )]
	[ToolboxItem( false )]
	public class BasicLevelLed : BasicInactiveColorLed
	{
				OpenWire.Proxy.SinkPin						__m_VCL_EnablePin = null;
		[Browsable( true ) ]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Category( "OpenWire" )]
		[Description( "The enable pin of the LED component." )]
		public OpenWire.Proxy.SinkPin						EnablePin
		{
			get
			{
				return __m_VCL_EnablePin;
			}
			// Each assignment wraps the value in a new SinkPin named EnablePin, owned by this
			// component, and registers that new pin.
			set
			{
				__m_VCL_EnablePin = new OpenWire.Proxy.SinkPin( this, "EnablePin", value );
				OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
			}
		}
		Ixvotix.SignalLab.GPColorItems						__m_VCL_Colors = null;
		[Browsable( true ) ]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[Description( "Collection of LED level colors." )]
		public Ixvotix.SignalLab.GPColorItems						Colors
		{
			get
			{
				return __m_VCL_Colors;
			}
			set
			{
				// Detaches the current collection as a child before the replacement is built from
				// the assigned value.
				Remove_VCL_Child( __m_VCL_Colors );
				__m_VCL_Colors = new Ixvotix.SignalLab.GPColorItems( this, "Colors", value );
			}
		}
		/// <summary>
		/// Registers EnablePin before the base registers its own pins; _VCL_UnRegisterPins mirrors
		/// this with OWPinDeleted.
		/// </summary>
		override public void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
			base._VCL_RegisterPins();
		}
		
		override public void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( EnablePin );
			base._VCL_UnRegisterPins();
		}
		
		/// <summary>
		/// Relies on Colors already existing, since _VCL_InitializeDefaults creates it.
		/// </summary>
		override public void VCL_DestroyIntStorge()
		{
			__m_VCL_Colors.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		
		/// <summary>
		/// The Opened argument is not forwarded: the base initialisation always receives true.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			Remove_VCL_Child( __m_VCL_Colors );
			__m_VCL_Colors = new Ixvotix.SignalLab.GPColorItems( this, "Colors" );
			__m_VCL_EnablePin = new OpenWire.Proxy.SinkPin( this, "EnablePin" );
			OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}		

		public BasicLevelLed( IComponent root, bool FormInitSection, bool __unnamed002 ) :
			base( root, FormInitSection, false )
		{
			try
			{
				m_InUpdate ++;
				// The FormInitSection passed here is whether root is non-null, not the
				// constructor's own FormInitSection argument.
				_VCL_InitializeDefaults( root != null ? true : false, true );
				m_InUpdate --;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		
		public BasicLevelLed( IComponent root, bool FormInitSection ) :
			base( root, FormInitSection, false )
		{
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( root != null ? true : false, false );
				m_InUpdate --;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public BasicLevelLed( bool FormInitSection ) :
			base( FormInitSection ) 
		{
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public BasicLevelLed( IContainer container ) :
			base( container )
		{
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( container != null ? true : false, false );
				m_InUpdate --;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public BasicLevelLed( IComponent root ) :
			base( root )
		{
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( root != null ? true : false, false );
				m_InUpdate --;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// The integer argument is not used; the base always receives 100 and initialisation runs
		/// with Opened set to true.
		/// </summary>
		public BasicLevelLed( Int32 __unnamed000 ) :
			base( 100 )
		{
			try
			{
				_VCL_InitializeDefaults( false, true );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public BasicLevelLed() :
			base( 100 )
		{
			try
			{
				_VCL_InitializeDefaults( false, false );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		private void __Destroy()
		{
			// Returns at once when m_IsDisposed is already set, so a repeated manual dispose does
			// no teardown here.
			if( m_IsDisposed )
				return;
			OpenWire.Proxy.Pin.OWPinDeleted( EnablePin );
			if( __m_VCL_Colors != null ) ( ( System.IDisposable ) __m_VCL_Colors ).Dispose();
			if( ( __m_VCL_EnablePin as System.IDisposable ) != null ) ( ( System.IDisposable ) __m_VCL_EnablePin ).Dispose();
		}
		
		protected override void Dispose( bool Manual )
		{
			// Only a manual dispose tears down the pin and colors; the finally block makes sure
			// the base is disposed even when __Destroy throws.
			if( !Manual )
				base.Dispose( false );
			else try { __Destroy(); }
			 finally { base.Dispose( true ); }
		}

	}
}
