/*
 * Wraps a native multi-state LED element as a designer component and exposes its position and size
 * as child property objects. Construction runs _VCL_InitializeDefaults. That method loads the
 * native library through TILExternalMultiLedElement and opens a "TILExternalMultiLedElement"
 * object unless the caller says it is already open. It then rebuilds the Position and Size
 * wrappers and hands on to the base with Opened set to true. Constructors that take a root raise
 * m_InUpdate around that call, and MakeVCLInstance re-runs it only when m_InUpdate is zero.
 * Disposal releases the two wrappers before the base.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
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
    [Description("Component element drawing external data LED control with multiple states.")]
    public class ExternalMultiLedElement : ExternalMultiLed
    {
		/// <summary>
		/// Child wrapper for the X,Y offsets, replaced rather than changed in place by the Position
		/// setter and by each _VCL_InitializeDefaults run.
		/// </summary>
		private Ixvotix.SignalLab.ElementOffsets __m_VCL_Position;
		private Ixvotix.SignalLab.Element2DSize __m_VCL_Size;

		public override void VCL_DestroyIntStorge()
		{
			// Clears buffered values in both child wrappers before the base clears its own; every
			// constructor sets both fields through _VCL_InitializeDefaults.
			__m_VCL_Position.VCL_DestroyIntStorge();
			__m_VCL_Size.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		[Description( ""
			+ "Specifies the X,Y position of the element." )]
		[DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Visible )]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		public Ixvotix.SignalLab.ElementOffsets Position
		{
			get
			{
				return __m_VCL_Position;
			}
			set
			{
				// Detaches the current wrapper before a new one is built from value under the name
				// "Position".
				Remove_VCL_Child(__m_VCL_Position);
				__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position", value);
			}
		}

		[Description(@""
			+ "Specifies the size of the element." )]
		[DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Visible )]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		public Ixvotix.SignalLab.Element2DSize Size
		{
			get
			{
				return __m_VCL_Size;
			}
			set
			{
				Remove_VCL_Child(__m_VCL_Size);
				__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize(this, "Size", value);
			}
		}

		/// <summary>
		/// Does nothing while m_InUpdate is nonzero; otherwise initializes with Opened false so
		/// OpenVcl runs, and unless called from AddRange also discards buffered values through
		/// VCL_DestroyIntStorge.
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

		protected void _VCL_InitializeDefaults([MarshalAs( UnmanagedType.U1 )] bool FormInitSection, [MarshalAs( UnmanagedType.U1 )] bool Opened)
		{
			TILExternalMultiLedElement._LoagVCLLibrary_();
			if( ! Opened )
				OpenVcl("TILExternalMultiLedElement", FormInitSection,!(!m_FromDesignMode && (m_InUpdate != 0)));
			if( Get_VCL_Handle() != 0 )
			{
				bool tmpOldInInit = fInInit;
				fInInit = tmpOldInInit;
			}
			Remove_VCL_Child(__m_VCL_Position);
			__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position");
			Remove_VCL_Child(__m_VCL_Size);
			__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize(this, "Size");
			// Passes Opened as true, the same flag that makes this method skip OpenVcl when a
			// subclass calls it.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// Initializes with Opened true, so this constructor runs no OpenVcl of its own; a subclass
		/// that chains here opens only its own native type.
		/// </summary>
		public ExternalMultiLedElement( System.ComponentModel.IComponent root, [MarshalAs( UnmanagedType.U1 )] bool FormInitSection, [MarshalAs( UnmanagedType.U1 )] bool __unnamed002) : base( root, FormInitSection, false )
		{
			bool success = false;
			try
			{
				// Raising m_InUpdate during initialization makes OpenVcl's last argument false
				// outside design mode.
				++ m_InUpdate;
				_VCL_InitializeDefaults(root == null ? false : true,true);
				-- m_InUpdate;
				success = true;
			}
			finally
			{
				// If initialization threw, the half-built component is disposed before the
				// exception leaves the constructor.
				if( ! success )
					Dispose( true );
			}
		}

		public ExternalMultiLedElement( System.ComponentModel.IComponent root, [MarshalAs( UnmanagedType.U1 )] bool FormInitSection ) : base( root, FormInitSection, false )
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

		/// <summary>
		/// m_InUpdate is not raised here, so OpenVcl receives true as its last argument.
		/// </summary>
		public ExternalMultiLedElement( [MarshalAs( UnmanagedType.U1 )] bool FormInitSection ) : base( FormInitSection )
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

		public ExternalMultiLedElement( System.ComponentModel.IComponent root ) : base( root )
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

		public ExternalMultiLedElement( int unnamed_parameter_placeholder ) : base( 100 )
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

		public ExternalMultiLedElement() : base( 100 )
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

		private void DisposeChildren()
		{
			// Skips the wrappers once m_IsDisposed is set.
			if( m_IsDisposed )
				return;
			if( __m_VCL_Position != null )
			{
				__m_VCL_Position.Dispose();
			}
			if( __m_VCL_Size != null )
			{
				__m_VCL_Size.Dispose();
			}
		}

		protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool Disposing )
		{
			if( Disposing )
			{
				try
				{
					DisposeChildren();
				}
				finally
				{
					// The base is disposed in finally, so it still runs if a wrapper's Dispose
					// throws.
					base.Dispose( true );
				}
			}
			else
				base.Dispose( false );
		}
    }
}
