/*
 * Wraps a native matrix-display element, opened under the class name
 * TILExternalMatrixDisplayElement, as a designer-visible component with Position and Size
 * sub-object wrappers. Every constructor runs _VCL_InitializeDefaults. It loads the native library
 * and opens the native object unless told it is already open. It then copies the native Color into
 * BackColor, rebuilds both wrappers, and lets the base class finish with Opened set to true.
 * MakeVCLInstance repeats that setup later, and the teardown paths handle both wrappers before the
 * base class.
 */
using System.Runtime.InteropServices;

namespace Ixvotix.InstrumentLab
{
    [System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.Description("Component element drawing external data matrix display.")]
	[System.ComponentModel.ToolboxItem(false)]
	public class ExternalMatrixDisplayElement : MatrixDisplay
	{
		private Ixvotix.SignalLab.ElementOffsets __m_VCL_Position;
		private Ixvotix.SignalLab.Element2DSize __m_VCL_Size;

		protected override int GetIntColorType()
		{
			int ResultValue = 2;
			return ResultValue;
		}

	///<summary>Specifies the X,Y position of the element.</summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Description("Specifies the X,Y position of the element.")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Ixvotix.SignalLab.ElementOffsets Position
		{
			get {
				Ixvotix.SignalLab.ElementOffsets ResultValue = __m_VCL_Position;
				return ResultValue;
			}
			// Assigning a position detaches the current wrapper and builds a new one tied to this
			// element under the property name Position, seeded from the value; the getter returns
			// that object until the next set or re-initialization.
			set {
				Remove_VCL_Child( __m_VCL_Position);
				__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position", value );
			}
		}

	///<summary>Specifies the size of the element.</summary>
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Description("Specifies the size of the element.")]
		[System.ComponentModel.Browsable(true)]
		public Ixvotix.SignalLab.Element2DSize Size
		{
			get {
				Ixvotix.SignalLab.Element2DSize ResultValue = __m_VCL_Size;
				return ResultValue;
			}
			set {
				Remove_VCL_Child( __m_VCL_Size);
				__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size", value );
			}
		}

		public override void VCL_DestroyIntStorge()
		{
			__m_VCL_Position.VCL_DestroyIntStorge();
			__m_VCL_Size.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Setup is re-run with Opened false, so the native object is opened again, but only while
		/// m_InUpdate is zero; unless the call comes from an AddRange, internal storage is then
		/// cleared.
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

		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{
			Native.TILExternalMatrixDisplayElement._LoagVCLLibrary_();
			// The third OpenVcl argument is true in design mode or outside an update; with
			// m_FromDesignMode false and m_InUpdate 1, as inside the root constructors, it is
			// !(true && true), which is false.
			if( ! Opened )
				OpenVcl("TILExternalMatrixDisplayElement", FormInitSection, ! ( ( ! m_FromDesignMode ) && ( m_InUpdate != 0 ) ) );
			if( Get_VCL_Handle() != 0 )
			{
				System.Drawing.Color tmp;
				// fInInit is saved and restored around the BackColor assignment, so that
				// assignment leaves the flag as it was.
				bool p = fInInit;
				var t = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Color");
				tmp = Vcl.Native.Access.GetFromAlphaColorVCL(t);
				BackColor =  tmp;
				fInInit = p;
			}
			// Earlier wrappers are detached before fresh default ones are built, so re-running
			// setup from MakeVCLInstance does not leave old Position or Size objects attached.
			Remove_VCL_Child( __m_VCL_Position );
			__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position" );
			Remove_VCL_Child( __m_VCL_Size );
			__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size" );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		public ExternalMatrixDisplayElement( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002 ) : base( root, FormInitSection, false )
		{
			try
			{
				// m_InUpdate stays raised while setup runs, which changes the OpenVcl flag and
				// makes MakeVCLInstance skip its work during that time.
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

		public ExternalMatrixDisplayElement( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( root, FormInitSection, false )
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

		public ExternalMatrixDisplayElement( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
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

		public ExternalMatrixDisplayElement( System.ComponentModel.IComponent root ) : base( root )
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

		/// <summary>
		/// Passes Opened true, so no native object is opened here; the parameterless constructor of
		/// ExternalMatrixDisplayMatrixLayer chains to this one.
		/// </summary>
		public ExternalMatrixDisplayElement( int __unnamed003 ) : base( 100 )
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

		public ExternalMatrixDisplayElement()  : base( 100 )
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

		private void __ReleaseObjects()
		{
			// An already disposed object returns at once, so the wrappers are not disposed twice;
			// the null checks cover a constructor that failed before the wrappers were created.
			if( m_IsDisposed )
				return;
			__m_VCL_Position?.Dispose();
			__m_VCL_Size?.Dispose();
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing )
		{
			if( disposing )
			{
				try
				{
					__ReleaseObjects();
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
