/*
 * Wraps the native TILAnalogClockLayer without adding child objects of its own.
 * _VCL_InitializeDefaults loads that library, opens an instance unless one is already open, copies
 * the native Color into BackColor and then defers to the base class's setup with Opened true.
 * Constructors run this setup, raising m_InUpdate where a root component is given, and dispose the
 * object if it fails.
 */
namespace Ixvotix.InstrumentLab
{
	[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.ToolboxItem(false)]
		[System.ComponentModel.Description("Layer drawing analog clock.")]
	public partial class AnalogClockLayer : Ixvotix.InstrumentLab.ExternalAnalogClock
	{
		protected override int GetIntColorType()
		{
			int AIndex = 2;
			return AIndex;
		}

		/// <summary>
		/// Adds no storage of its own and only forwards to the base class.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Skipped while m_InUpdate is non-zero; otherwise it sets up again and, unless called from
		/// AddRange, releases the storage immediately.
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
			Ixvotix.InstrumentLab.Native.TILAnalogClockLayer._LoagVCLLibrary_();

			if( !Opened )
				OpenVcl( "TILAnalogClockLayer", FormInitSection, ! ( !m_FromDesignMode && ( m_InUpdate != 0 )));

			if( Get_VCL_Handle() != 0 )
			{
				// fInInit is preserved across the BackColor assignment.
				bool Saved_InInit = fInInit;

				uint TempValue;
				TempValue = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" );
				System.Drawing.Color TempValue1 = Vcl.Native.Access.GetFromAlphaColorVCL( TempValue );
				this.BackColor = ( TempValue1 );
				fInInit = Saved_InInit;
			}


			// Opened is true here because the instance is already open at this level.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// With the extra bool, Opened is true, so OpenVcl is skipped.
		/// </summary>
		public AnalogClockLayer( System.ComponentModel.IComponent root, bool FormInitSection, bool _Unnamed444 )
			: base( root, FormInitSection, false )
		{
			bool Success = false;
			try
			{
				// Raising m_InUpdate makes the OpenVcl flag false outside design mode and makes
				// MakeVCLInstance a no-op during this call.
				m_InUpdate = (int)( m_InUpdate + 1 );
				_VCL_InitializeDefaults( (root != null), true );
				m_InUpdate = (int)( m_InUpdate - 1 );
				Success = true;
			}
			finally
			{
				// On failure the base dispose runs before the exception leaves the constructor.
				if( !Success )
					base.Dispose( true );
			}
		}

		public AnalogClockLayer( System.ComponentModel.IComponent root, bool FormInitSection )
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

		public AnalogClockLayer( bool FormInitSection )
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

		public AnalogClockLayer( System.ComponentModel.IComponent root )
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
		/// Ignores its argument; base receives 100 and OpenVcl is skipped.
		/// </summary>
		public AnalogClockLayer( int _Unnamed444 )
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

		public AnalogClockLayer()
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
	}
}
