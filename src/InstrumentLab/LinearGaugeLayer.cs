/*
 * Layer variant of the linear gauge, bound to a native TILLinearGaugeLayer object and following
 * the same steps as LinearGauge. It calls the native type's _LoagVCLLibrary_, opens the native
 * instance unless Opened is true, copies the native Color into BackColor, then runs the
 * ExternalLinearGauge initialization. Unlike LinearGauge it offers no IContainer constructor and
 * is hidden from the toolbox.
 */
namespace Ixvotix.InstrumentLab
{
	/// <summary>
	/// Layer drawing linear gauge.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description("Layer drawing linear gauge.")]
	[System.ComponentModel.TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
	public class LinearGaugeLayer : ExternalLinearGauge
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

		public override /* GENERATOR Ignore On Event */ void MakeVCLInstance( bool FromAddRange ) /* GENERATOR Ignore On Event */
		{
			// Runs only when m_InUpdate is zero, then discards cached values unless FromAddRange
			// is set.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );

				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}
		}
		/* GENERATOR Ignore End */
#endregion Design Time Supporting Functions

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
#region Native Library Creation
			/* GENERATOR Trace: _VCL_InitializeDefaults: Native Type Call */
			Ixvotix.InstrumentLab.Native.TILLinearGaugeLayer._LoagVCLLibrary_();

			// The third argument is true in design mode or whenever m_InUpdate is zero, and false
			// for a non-design construction that raised m_InUpdate.
			if( !Opened )
				OpenVcl( "TILLinearGaugeLayer", FormInitSection, !(!m_FromDesignMode && m_InUpdate != 0) );
#endregion Native Library Creation

			if( Get_VCL_Handle() != 0 )
			{
				// fInInit is kept across the BackColor assignment so copying the native color does
				// not change that flag.
				bool LocalInInit = this.fInInit;
				System.Drawing.Color LocalColor = Vcl.Native.Access.GetFromAlphaColorVCL(Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" ));
				this.BackColor = LocalColor;
				this.fInInit = LocalInInit;
			}

			base._VCL_InitializeDefaults( FormInitSection, true /*Opened*/ );
		}
		public LinearGaugeLayer( System.ComponentModel.IComponent root, bool FormInitSection, bool SetupComponent )
									: base( root, FormInitSection, false )
		{
			bool LocalCreated = false;
			try
			{
				// Opened is true here, so OpenVcl is not called and only an existing handle is
				// used for the color copy.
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

		public LinearGaugeLayer( System.ComponentModel.IComponent root, bool FormInitSection )
									: base( root, FormInitSection, false )
		{
			bool LocalCreated = false;
			try
			{
				// Here OpenVcl runs with m_InUpdate raised, so outside design mode its last
				// argument is false.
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

		public LinearGaugeLayer( bool FormInitSection )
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

		public LinearGaugeLayer( System.ComponentModel.IComponent root )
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

		public LinearGaugeLayer( int ACOmponentsCount )
									: base( 100 )
		{
			bool LocalCreated = false;
			try
			{
				// Skips OpenVcl because Opened is true; the base received the constant 100.
				_VCL_InitializeDefaults( false, true );
				LocalCreated = true;
			}
			finally
			{
				if( !LocalCreated )
					base.Dispose( true );
			}
		}

		public LinearGaugeLayer()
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
