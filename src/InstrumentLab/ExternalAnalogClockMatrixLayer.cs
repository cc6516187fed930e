/*
 * Wraps the native TILExternalAnalogClockMatrixLayer on top of ExternalAnalogClockElement,
 * inheriting its Position and Size children. _VCL_InitializeDefaults loads this class's library,
 * opens an instance under its own type name when needed and copies the native Color into
 * BackColor, then runs the base class's setup with Opened true. The base setup also rebuilds the
 * inherited children, so each constructor call leaves fresh Position and Size objects.
 */
namespace Ixvotix.InstrumentLab
{
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
		[System.ComponentModel.Description("Matrix layer drawing analog clock.")]
	public partial class ExternalAnalogClockMatrixLayer : Ixvotix.InstrumentLab.ExternalAnalogClockElement
	{
		protected override int GetIntColorType()
		{
			int AIndex = 2;
			return AIndex;
		}

		/// <summary>
		/// Only forwards to the base class, which releases the inherited Position and Size storage.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// While m_InUpdate is non-zero the call is skipped; otherwise setup is redone, and the
		/// storage is released unless the call came from AddRange.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if( m_InUpdate != 0 )
				return;

			_VCL_InitializeDefaults( false, false );

			if( !FromAddRange )
				VCL_DestroyIntStorge();
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			Ixvotix.InstrumentLab.Native.TILExternalAnalogClockMatrixLayer._LoagVCLLibrary_();

			if( !Opened )
				OpenVcl( "TILExternalAnalogClockMatrixLayer", FormInitSection, ! ( !m_FromDesignMode && ( m_InUpdate != 0 )));

			if( Get_VCL_Handle() != 0 )
			{
				// fInInit is saved so the BackColor assignment cannot leave it changed.
				bool Saved_InInit = fInInit;

				uint TempValue;
				TempValue = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" );
				System.Drawing.Color TempValue1 = Vcl.Native.Access.GetFromAlphaColorVCL( TempValue );
				this.BackColor = ( TempValue1 );
				fInInit = Saved_InInit;
			}


			// Passing true stops the base class from opening a second instance under its own name.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// With the extra bool, Opened is true, so OpenVcl is not called here.
		/// </summary>
		public ExternalAnalogClockMatrixLayer( System.ComponentModel.IComponent root, bool FormInitSection, bool _Unnamed444 )
			: base( root, FormInitSection, false )
		{
			bool Success = false;
			try
			{
				// Holding m_InUpdate above zero makes the OpenVcl flag false outside design mode
				// and keeps MakeVCLInstance inactive.
				m_InUpdate = (int)( m_InUpdate + 1 );
				_VCL_InitializeDefaults( (root != null), true );
				m_InUpdate = (int)( m_InUpdate - 1 );
				Success = true;
			}
			finally
			{
				if( !Success )
					base.Dispose( true );
			}
		}

		public ExternalAnalogClockMatrixLayer( System.ComponentModel.IComponent root, bool FormInitSection )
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

		public ExternalAnalogClockMatrixLayer( bool FormInitSection )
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

		public ExternalAnalogClockMatrixLayer( System.ComponentModel.IComponent root )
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
		/// The int is ignored; base receives 100 and OpenVcl is skipped.
		/// </summary>
		public ExternalAnalogClockMatrixLayer( int _Unnamed444 )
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

		public ExternalAnalogClockMatrixLayer()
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
				// A throw during setup leads here, disposing the object before the exception
				// continues.
				if( !Success )
					base.Dispose( true );
			}
		}
	}
}
