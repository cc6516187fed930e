/*
 * Specializes the external matrix display element for a native object opened under the class name
 * TILExternalMatrixDisplayMatrixLayer, adding no properties of its own. Its
 * _VCL_InitializeDefaults hides the parent's version. It loads this class's native library and
 * opens the object unless told it is already open. It then copies the native Color into BackColor
 * and calls the parent's version with Opened true, so the parent only rebuilds Position and Size.
 * Each constructor chains to the matching parent constructor before running this setup.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;

namespace Ixvotix.InstrumentLab
{
	[System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.Description("Matrix layer drawing matrix display.")]
	[System.ComponentModel.ToolboxItem(false)]
	public class ExternalMatrixDisplayMatrixLayer : ExternalMatrixDisplayElement
	{
		protected override int GetIntColorType()
		{
			int ResultValue = 2;
			return ResultValue;
		}

		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// _VCL_InitializeDefaults is hidden with new rather than overridden, so this override is
		/// what makes a later re-initialization open the layer's native class instead of the
		/// parent's.
		/// </summary>
		public override void MakeVCLInstance( [MarshalAs(UnmanagedType.U1)] bool FromAddRange )
		{
			if( m_InUpdate == 0 )
			{
			    _VCL_InitializeDefaults( false, false );
				if( FromAddRange != true )
				  VCL_DestroyIntStorge();
			}
		}

		protected new void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{
			Native.TILExternalMatrixDisplayMatrixLayer._LoagVCLLibrary_();
			if( ! Opened )
				OpenVcl("TILExternalMatrixDisplayMatrixLayer", FormInitSection, ! ( ( ! m_FromDesignMode ) && ( m_InUpdate != 0 ) ) );
			if( Get_VCL_Handle() != 0 )
			{
				System.Drawing.Color tmp;
				bool p = fInInit;
				var t = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Color");
				tmp = Vcl.Native.Access.GetFromAlphaColorVCL(t);
				BackColor =  tmp;
				fInInit = p;
			}
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// Chains to the parent's three-argument constructor, which also passes Opened true; this
		/// one does the same, so neither opens a native object.
		/// </summary>
		public ExternalMatrixDisplayMatrixLayer( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002 ) : base( root, FormInitSection, false )
		{
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( root != null, true );
				m_InUpdate --;
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public ExternalMatrixDisplayMatrixLayer( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( root, FormInitSection, false )
		{
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( root != null, false );
				m_InUpdate --;
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public ExternalMatrixDisplayMatrixLayer( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
		{
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public ExternalMatrixDisplayMatrixLayer( System.ComponentModel.IComponent root ) : base( root )
		{
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( root != null, false );
				m_InUpdate --;
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public ExternalMatrixDisplayMatrixLayer( int __unnamed003 ) : base( 100 )
		{
			try
			{
				_VCL_InitializeDefaults( false, true );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Chains to the parent's int constructor, which passes Opened true, so the parent does not
		/// open its own native class before this layer's class is opened here.
		/// </summary>
		public ExternalMatrixDisplayMatrixLayer()  : base( 100 )
		{
			try
			{
				_VCL_InitializeDefaults( false, false );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}
	}
}
