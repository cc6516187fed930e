/*
 * Wraps a native analog clock element: each constructor calls _VCL_InitializeDefaults, which loads
 * the library through TILAnalogClockElement, opens a native instance under that type name, copies
 * its Color into BackColor and rebuilds the Position and Size child objects before passing on to
 * the base class. MakeVCLInstance repeats that setup later. Dispose and VCL_DestroyIntStorge
 * release both children before the base class.
 */
namespace Ixvotix.InstrumentLab
{
	[System.ComponentModel.Description("Component element drawing internal data analog clock.")]
	[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.ToolboxItem(false)]
	public partial class AnalogClockElement : Ixvotix.InstrumentLab.BasicAnalogClockElement
	{
		/// <summary>
		/// Returns the fixed value 2, as every class in this group does.
		/// </summary>
		protected override int GetIntColorType()
		{
			int AIndex = 2;
			return AIndex;
		}



		private Ixvotix.SignalLab.ElementOffsets __m_VCL_Position;
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Description("Specifies the X,Y position of the element.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public Ixvotix.SignalLab.ElementOffsets Position
		{
			get
			{
				return __m_VCL_Position;
			}

			set
			{
				// The old child is detached, then replaced by a new object built from this owner,
				// the name "Position" and the value, so the getter does not return the assigned
				// instance itself.
				Remove_VCL_Child( __m_VCL_Position );
				
				__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position", value );
			}
		}

		private Ixvotix.SignalLab.Element2DSize __m_VCL_Size;
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Description("Specifies the size of the element.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public Ixvotix.SignalLab.Element2DSize Size
		{
			get
			{
				return __m_VCL_Size;
			}

			set
			{
				Remove_VCL_Child( __m_VCL_Size );
				
				__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size", value );
			}
		}

 
		/// <summary>
		/// Both children must be non-null here; _VCL_InitializeDefaults always creates them, and
		/// their storage is released before the base class's.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__m_VCL_Position.VCL_DestroyIntStorge();
			__m_VCL_Size.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		public override void MakeVCLInstance( bool FromAddRange )
		{
			// Does nothing while m_InUpdate is above zero, which is the case inside the
			// constructors that raise it.
			if( m_InUpdate != 0 )
				return;

			_VCL_InitializeDefaults( false, false );

			// Outside an AddRange call, the storage just set up is released again at once.
			if( !FromAddRange )
				VCL_DestroyIntStorge();
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			Ixvotix.InstrumentLab.Native.TILAnalogClockElement._LoagVCLLibrary_();

			// The third flag is false only outside design mode with m_InUpdate non-zero. For
			// example, m_InUpdate 1 and m_FromDesignMode false give !(true && true), which is
			// false.
			if( !Opened )
				OpenVcl( "TILAnalogClockElement", FormInitSection, ! ( !m_FromDesignMode && ( m_InUpdate != 0 )));

			if( Get_VCL_Handle() != 0 )
			{
				// fInInit is saved and restored around the BackColor assignment, so setting that
				// property cannot leave the flag changed.
				bool Saved_InInit = fInInit;

				uint TempValue;
				TempValue = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" );
				System.Drawing.Color TempValue1 = Vcl.Native.Access.GetFromAlphaColorVCL( TempValue );
				this.BackColor = ( TempValue1 );
				fInInit = Saved_InInit;
			}

			// Removing the old children first keeps repeated calls from leaving earlier Position
			// and Size objects attached.
			Remove_VCL_Child( __m_VCL_Position );
				
			__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position" );

			Remove_VCL_Child( __m_VCL_Size );
				
			__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size" );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// The last bool is not read, and Opened is passed as true, so this constructor never calls
		/// OpenVcl.
		/// </summary>
		public AnalogClockElement( System.ComponentModel.IComponent root, bool FormInitSection, bool _Unnamed444 )
			: base( root, FormInitSection, false )
		{
			bool Success = false;
			try
			{
				m_InUpdate = (int)( m_InUpdate + 1 );
				_VCL_InitializeDefaults( (root != null), true );
				m_InUpdate = (int)( m_InUpdate - 1 );
				Success = true;
			}
			finally
			{
				// If initialisation threw, the object is disposed before the exception propagates.
				if( !Success )
					base.Dispose( true );
			}
		}

		public AnalogClockElement( System.ComponentModel.IComponent root, bool FormInitSection )
			: base( root, FormInitSection, false )
		{
			bool Success = false;
			try
			{
				m_InUpdate = (int)( m_InUpdate + 1 );
				_VCL_InitializeDefaults( (root != null), false );
				m_InUpdate = (int)( m_InUpdate - 1 );
				Success = true;
			}
			finally
			{
				if( !Success )
					base.Dispose( true );
			}
		}

		public AnalogClockElement( bool FormInitSection )
			: base( FormInitSection )
		{
			bool Success = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				Success = true;
			}
			finally
			{
				if( !Success )
					base.Dispose( true );
			}
		}

		public AnalogClockElement( System.ComponentModel.IComponent root )
			: base( root )
		{
			bool Success = false;
			try
			{
				m_InUpdate = (int)( m_InUpdate + 1 );
				_VCL_InitializeDefaults( (root != null), false );
				m_InUpdate = (int)( m_InUpdate - 1 );
				Success = true;
			}
			finally
			{
				if( !Success )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// The int argument is ignored; the base class receives 100 and m_InUpdate stays unchanged.
		/// </summary>
		public AnalogClockElement( int _Unnamed444 )
			: base( 100 )
		{
			bool Success = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				Success = true;
			}
			finally
			{
				if( !Success )
					base.Dispose( true );
			}
		}

		public AnalogClockElement()
			: base( 100 )
		{
			bool Success = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				Success = true;
			}
			finally
			{
				if( !Success )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// A false argument goes straight to the base class. Otherwise the children are disposed,
		/// and the finally block still calls base.Dispose(true) when m_IsDisposed causes an early
		/// return.
		/// </summary>
		protected override void Dispose( bool __Releasing )
		{
			if( !__Releasing )
			{
				base.Dispose( false );
				return;
			}

			try
			{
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
			finally
			{
				base.Dispose( true );
			}
		}
	}
}
