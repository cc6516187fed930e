/*
 * Wraps a native clock element for external data, built on AnalogClock. _VCL_InitializeDefaults
 * loads the library through TILExternalAnalogClockElement, opens an instance under that name
 * unless told it is open, reads its Color into BackColor and recreates the Position and Size
 * children before handing off to the base class. MakeVCLInstance reruns that setup later.
 * VCL_DestroyIntStorge and Dispose release the two children ahead of the base class.
 */
namespace Ixvotix.InstrumentLab
{
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
		[System.ComponentModel.Description("Component element drawing external data analog clock.")]
	public partial class ExternalAnalogClockElement : Ixvotix.InstrumentLab.AnalogClock
	{
		/// <summary>
		/// Returns the fixed value 2, as the other classes do.
		/// </summary>
		protected override int GetIntColorType()
		{
			int AIndex = 2;
			return AIndex;
		}



		private Ixvotix.SignalLab.ElementOffsets __m_VCL_Position;
		[System.ComponentModel.Description("Specifies the X,Y position of the element.")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		public Ixvotix.SignalLab.ElementOffsets Position
		{
			get
			{
				return __m_VCL_Position;
			}

			set
			{
				// The current child is detached, and a new one built from this owner, "Position"
				// and the value becomes the stored object.
				Remove_VCL_Child( __m_VCL_Position );
				
				__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position", value );
			}
		}

		private Ixvotix.SignalLab.Element2DSize __m_VCL_Size;
		[System.ComponentModel.Description("Specifies the size of the element.")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public Ixvotix.SignalLab.Element2DSize Size
		{
			get
			{
				return __m_VCL_Size;
			}

			set
			{
				// Follows the same replace pattern as Position, under the name "Size".
				Remove_VCL_Child( __m_VCL_Size );
				
				__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size", value );
			}
		}

 
		/// <summary>
		/// The children's storage is released before the base class's, which needs both fields set,
		/// as _VCL_InitializeDefaults always leaves them.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__m_VCL_Position.VCL_DestroyIntStorge();
			__m_VCL_Size.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		public override void MakeVCLInstance( bool FromAddRange )
		{
			// Returns at once while m_InUpdate is raised, for example during the constructors that
			// increment it.
			if( m_InUpdate != 0 )
				return;

			_VCL_InitializeDefaults( false, false );

			// When not called from AddRange, the storage just built is released straight away.
			if( !FromAddRange )
				VCL_DestroyIntStorge();
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			Ixvotix.InstrumentLab.Native.TILExternalAnalogClockElement._LoagVCLLibrary_();

			if( !Opened )
				OpenVcl( "TILExternalAnalogClockElement", FormInitSection, ! ( !m_FromDesignMode && ( m_InUpdate != 0 )));

			if( Get_VCL_Handle() != 0 )
			{
				// Assigning BackColor may change fInInit, so the saved value is written back
				// afterwards.
				bool Saved_InInit = fInInit;

				uint TempValue;
				TempValue = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" );
				System.Drawing.Color TempValue1 = Vcl.Native.Access.GetFromAlphaColorVCL( TempValue );
				this.BackColor = ( TempValue1 );
				fInInit = Saved_InInit;
			}

			// Each call replaces both children, detaching the previous ones first so none are left
			// attached.
			Remove_VCL_Child( __m_VCL_Position );
				
			__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position" );

			Remove_VCL_Child( __m_VCL_Size );
				
			__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size" );
			// Opened is true because this level has already handled opening.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// The trailing bool is unread; Opened true means no OpenVcl call happens at this level.
		/// </summary>
		public ExternalAnalogClockElement( System.ComponentModel.IComponent root, bool FormInitSection, bool _Unnamed444 )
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
				// If setup threw, the object is disposed before the exception propagates.
				if( !Success )
					base.Dispose( true );
			}
		}

		public ExternalAnalogClockElement( System.ComponentModel.IComponent root, bool FormInitSection )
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

		public ExternalAnalogClockElement( bool FormInitSection )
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

		public ExternalAnalogClockElement( System.ComponentModel.IComponent root )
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
		/// The int is ignored; base gets 100 and setup runs with Opened true.
		/// </summary>
		public ExternalAnalogClockElement( int _Unnamed444 )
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

		public ExternalAnalogClockElement()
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
		/// A false argument forwards directly to the base class. Otherwise each non-null child is
		/// disposed, and base.Dispose(true) runs in finally even after the m_IsDisposed early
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
