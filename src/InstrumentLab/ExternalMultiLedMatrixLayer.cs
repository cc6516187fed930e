/*
 * Specializes the LED element as a matrix layer that opens its own
 * "TILExternalMultiLedMatrixLayer" native object. Its _VCL_InitializeDefaults hides the element's
 * version. It loads the layer library and opens the layer object unless it is already open. It
 * then calls the element's version with Opened true, which rebuilds Position and Size without
 * opening an element object. The two-argument and parameterless constructors chain to element
 * constructors that initialize with Opened true, so the layer's own call does the opening.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using Vcl;
using Vcl.Native;
using Ixvotix.InstrumentLab.Native;
using Ixvotix.SignalLab;

namespace Ixvotix.InstrumentLab
{
    [TypeConverter(typeof(VCLCopmonentConverter))]
    [ToolboxItem(false)]
    [Description("Matrix layer drawing LED control with multiple states.")]
    public class ExternalMultiLedMatrixLayer : ExternalMultiLedElement
    {
		/// <summary>
		/// Adds no storage of its own and forwards to the element's cleanup.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Repeats the element's logic because _VCL_InitializeDefaults is hidden, not overridden:
		/// the inherited override would call the element version and open a
		/// "TILExternalMultiLedElement" object instead.
		/// </summary>
		public override void MakeVCLInstance([MarshalAs( UnmanagedType.U1 )] bool FromAddRange)
		{
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults(false,false);
				if(!FromAddRange)
					VCL_DestroyIntStorge();
			}
		}

		protected new void _VCL_InitializeDefaults([MarshalAs( UnmanagedType.U1 )] bool FormInitSection, [MarshalAs( UnmanagedType.U1 )] bool Opened)
		{
			TILExternalMultiLedMatrixLayer._LoagVCLLibrary_();
			if( ! Opened )
				OpenVcl("TILExternalMultiLedMatrixLayer", FormInitSection,!(!m_FromDesignMode && (m_InUpdate != 0)));
			if( Get_VCL_Handle() != 0 )
			{
				bool tmpOldInInit = fInInit;
				fInInit = tmpOldInInit;
			}
			// Opened true makes the element skip its OpenVcl, while it still replaces the Position
			// and Size wrappers.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		public ExternalMultiLedMatrixLayer( System.ComponentModel.IComponent root, [MarshalAs( UnmanagedType.U1 )] bool FormInitSection, [MarshalAs( UnmanagedType.U1 )] bool __unnamed002) : base( root, FormInitSection, false )
		{
			bool success = false;
			try
			{
				++ m_InUpdate;
				_VCL_InitializeDefaults(root == null ? false : true,true);
				-- m_InUpdate;
				success = true;
			}
			finally
			{
				if( ! success )
					Dispose( true );
			}
		}

		public ExternalMultiLedMatrixLayer( System.ComponentModel.IComponent root, [MarshalAs( UnmanagedType.U1 )] bool FormInitSection ) : base( root, FormInitSection, false )
		{
			bool success = false;
			try
			{
				++ m_InUpdate;
				_VCL_InitializeDefaults(root == null ? false : true,false);
				-- m_InUpdate;
				success = true;
			}
			finally
			{
				if( ! success )
					Dispose( true );
			}
		}

		public ExternalMultiLedMatrixLayer( [MarshalAs( UnmanagedType.U1 )] bool FormInitSection ) : base( FormInitSection )
		{
			bool success = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				success = true;
			}
			finally
			{
				if( ! success )
					Dispose( true );
			}
		}

		public ExternalMultiLedMatrixLayer( System.ComponentModel.IComponent root ) : base( root )
		{
			bool success = false;
			try
			{
				++ m_InUpdate;
				_VCL_InitializeDefaults(root == null ? false : true,false);
				-- m_InUpdate;
				success = true;
			}
			finally
			{
				if( ! success )
					Dispose( true );
			}
		}

		public ExternalMultiLedMatrixLayer( int unnamed_parameter_placeholder ) : base( 100 )
		{
			bool success = false;
			try
			{
				_VCL_InitializeDefaults(false,true);
				success = true;
			}
			finally
			{
				if( ! success )
					Dispose( true );
			}
		}

		/// <summary>
		/// base(100) reaches the element constructor that initializes with Opened true, so only the
		/// layer's OpenVcl below runs.
		/// </summary>
		public ExternalMultiLedMatrixLayer() : base( 100 )
		{
			bool success = false;
			try
			{
				_VCL_InitializeDefaults(false,false);
				success = true;
			}
			finally
			{
				if( ! success )
					Dispose( true );
			}
		}

    }
}
