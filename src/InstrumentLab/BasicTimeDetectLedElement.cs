/*
 * Provides a thin ColorLed subclass for time-detect LED elements that reports tlLedActive as its
 * color type and adds no state of its own. Each constructor calls _VCL_InitializeDefaults; the
 * root and container variants do so inside an m_InUpdate increment, and every variant disposes the
 * base and rethrows on failure.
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
	[ToolboxItem( false )]
	[Description( "Abstract base class for time detect LED component elements." )]
	public class BasicTimeDetectLedElement : ColorLed
	{
				protected override int GetIntColorType()
		{
			return (int) VCLColorType.tlLedActive;
		}
				override public void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}
		
		/// <summary>
		/// Adds nothing of its own and forwards to the base with Opened fixed to true, so the
		/// Opened argument has no effect here.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			base._VCL_InitializeDefaults( FormInitSection, true );
		}		

		public BasicTimeDetectLedElement( IComponent root, bool FormInitSection, bool __unnamed002 ) :
			base( root, FormInitSection, false )
		{
			try
			{
				m_InUpdate ++;
				// Passes whether root is non-null as FormInitSection; the raised m_InUpdate lasts
				// only for this call.
				_VCL_InitializeDefaults( root != null ? true : false, true );
				m_InUpdate --;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		
		public BasicTimeDetectLedElement( IComponent root, bool FormInitSection ) :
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

		public BasicTimeDetectLedElement( bool FormInitSection ) :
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

		public BasicTimeDetectLedElement( IContainer container ) :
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

		public BasicTimeDetectLedElement( IComponent root ) :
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
		/// The integer argument is not used; the base receives 100.
		/// </summary>
		public BasicTimeDetectLedElement( Int32 __unnamed000 ) :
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

		public BasicTimeDetectLedElement() :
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

	}
}
