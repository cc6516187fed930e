/*
 * Serves as the common base for clock elements without opening a native instance of its own. Its
 * _VCL_InitializeDefaults ignores Opened and only calls the base class's setup with Opened set to
 * true. Each constructor calls that setup inside a try/finally that disposes the object if it
 * throws. Constructors given a root or container pass whether it is non-null as FormInitSection
 * and raise m_InUpdate around the call.
 */
namespace Ixvotix.InstrumentLab
{
	[System.ComponentModel.ToolboxItem(false)]
		[System.ComponentModel.Description("Abstract base class for analog clock component elements.")]
	public partial class BasicAnalogClockElement : Ixvotix.InstrumentLab.BasicAnalogClock
	{
		protected override int GetIntColorType()
		{
			int AIndex = 2;
			return AIndex;
		}

		/// <summary>
		/// Adds nothing and only forwards to the base class.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{

			// True is passed whatever Opened holds, so no level below opens an instance from this
			// call.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		public BasicAnalogClockElement( System.ComponentModel.IComponent root, bool FormInitSection, bool _Unnamed444 )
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
				if( !Success )
					base.Dispose( true );
			}
		}

		public BasicAnalogClockElement( System.ComponentModel.IComponent root, bool FormInitSection )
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

		public BasicAnalogClockElement( bool FormInitSection )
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

		/// <summary>
		/// Only this class in the group accepts an IContainer; a non-null container sets
		/// FormInitSection.
		/// </summary>
		public BasicAnalogClockElement( System.ComponentModel.IContainer container )
			: base( container )
		{
			bool Success = false;
			try
			{
				// m_InUpdate is restored only when the call returns normally.
				m_InUpdate = (int)( m_InUpdate + 1 );
				_VCL_InitializeDefaults( (container != null), false );
				m_InUpdate = (int)( m_InUpdate - 1 );
				Success = true;
			}
			finally
			{
				if( !Success )
					base.Dispose( true );
			}
		}

		public BasicAnalogClockElement( System.ComponentModel.IComponent root )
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

		public BasicAnalogClockElement( int _Unnamed444 )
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
				// If setup threw, base.Dispose(true) releases the partly built object.
				if( !Success )
					base.Dispose( true );
			}
		}

		public BasicAnalogClockElement()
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
