/*
 * Wraps a native TILExternalLedMatrixLayer object as an LED element that reports tlLedActive.
 * _VCL_InitializeDefaults loads the native library and opens the native object unless told it is
 * already open. It then copies the object's Color into BackColor and runs the base initialisation.
 * MakeVCLInstance runs that same initialisation later, but only when no update is in progress.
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
	[Description( "Matrix layer drawing LED control with On/Off states." )]
	[TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
	public class ExternalLedMatrixLayer : ExternalLedElement
	{	
		protected override int GetIntColorType()
		{
			return (int) VCLColorType.tlLedActive;
		}
		
		override public void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}
		
		override public void MakeVCLInstance( bool FromAddRange )
		{
			// Does nothing while m_InUpdate is non-zero; outside an AddRange call, the internal
			// storage is destroyed once the instance is made.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}
		}
		
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			Ixvotix.InstrumentLab.Native.TILExternalLedMatrixLayer._LoagVCLLibrary_();
			// The last OpenVcl argument is false only at run time inside an update: with
			// m_FromDesignMode false and m_InUpdate 1 it is false, while in design mode it is true
			// for any m_InUpdate.
			if( !Opened )
				OpenVcl( "TILExternalLedMatrixLayer", FormInitSection, !( (!m_FromDesignMode) && ( m_InUpdate != 0 ) ) );
			if( Get_VCL_Handle() != 0 )
			{
				// fInInit is saved and restored around the BackColor assignment, so reading the
				// native color leaves that flag as it was.
				bool __fInInit__ = fInInit;
				BackColor = Vcl.Native.Access.GetFromAlphaColorVCL( Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" ) );
				fInInit = __fInInit__;
			}
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
				

		public ExternalLedMatrixLayer( IComponent root, bool FormInitSection, bool __unnamed002 ) :
			base( root, FormInitSection, false )
		{
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( root != null ? true : false, true );
				m_InUpdate --;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		
		public ExternalLedMatrixLayer( IComponent root, bool FormInitSection ) :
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

		public ExternalLedMatrixLayer( bool FormInitSection ) :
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

		public ExternalLedMatrixLayer( IComponent root ) :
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

		public ExternalLedMatrixLayer( Int32 __unnamed000 ) :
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

		public ExternalLedMatrixLayer() :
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
