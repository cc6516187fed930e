/*
 * Adds no state of its own on top of BasicLinearGauge. Each constructor runs the base constructor,
 * then this class's initialization, and disposes the object if that initialization throws.
 * Initialization only forwards to the base with Opened forced to true, and this class never calls
 * OpenVcl itself.
 */
namespace Ixvotix.InstrumentLab
{
	/// <summary>
	/// Abstract base class for linear gauge component elements.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description("Abstract base class for linear gauge component elements.")]
	public class BasicLinearGaugeElement : BasicLinearGauge
	{
		/* GENERATOR Ignore Start */
		/* GENERATOR Ignore End */

#region Design Time Supporting Functions
		/* GENERATOR Ignore Start */
		protected override int GetIntColorType()
		{
			return 2;
		}
		/* GENERATOR Ignore End */

		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}
#endregion Design Time Supporting Functions


		/// <summary>
		/// Hides rather than overrides the base method, so each constructor here runs this version.
		/// The Opened argument is ignored and true is always passed on.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			base._VCL_InitializeDefaults( FormInitSection, true /*Opened*/ );
		}

		public BasicLinearGaugeElement( System.ComponentModel.IComponent root, bool FormInitSection, bool SetupComponent )
									: base( root, FormInitSection, false )
		{
			// LocalCreated turns true only after initialization returns; if it throws, the finally
			// block disposes the base before the exception leaves the constructor.
			bool LocalCreated = false;
			try
			{
				// m_InUpdate is raised around initialization so code that checks it, such as
				// MakeVCLInstance in subclasses, sees an update in progress.
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, true );
				--m_InUpdate;
				LocalCreated = true;
			}
			finally
			{
				if( !LocalCreated )
					base.Dispose( true );
			}
		}

		public BasicLinearGaugeElement( System.ComponentModel.IComponent root, bool FormInitSection )
									: base( root, FormInitSection, false )
		{
			bool LocalCreated = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				LocalCreated = true;
			}
			finally
			{
				if( !LocalCreated )
					base.Dispose( true );
			}
		}

		public BasicLinearGaugeElement( bool FormInitSection )
									: base( FormInitSection )
		{
			bool LocalCreated = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				LocalCreated = true;
			}
			finally
			{
				if( !LocalCreated )
					base.Dispose( true );
			}
		}

		public BasicLinearGaugeElement( System.ComponentModel.IContainer container )
									: base( container )
		{
			bool LocalCreated = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null, false );
				--m_InUpdate;
				LocalCreated = true;
			}
			finally
			{
				if( !LocalCreated )
					base.Dispose( true );
			}
		}

		public BasicLinearGaugeElement( System.ComponentModel.IComponent root )
									: base( root )
		{
			bool LocalCreated = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				LocalCreated = true;
			}
			finally
			{
				if( !LocalCreated )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Passes the constant 100 to the base whatever the argument, and initializes with Opened
		/// true.
		/// </summary>
		public BasicLinearGaugeElement( int ACOmponentsCount )
									: base( 100 )
		{
			bool LocalCreated = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				LocalCreated = true;
			}
			finally
			{
				if( !LocalCreated )
					base.Dispose( true );
			}
		}

		public BasicLinearGaugeElement()
									: base( 100 )
		{
			bool LocalCreated = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				LocalCreated = true;
			}
			finally
			{
				if( !LocalCreated )
					base.Dispose( true );
			}
		}
	}
}
