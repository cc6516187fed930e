/*
 * Toolbox linear gauge that binds the ExternalLinearGauge layer to a native TILLinearGauge object.
 * Its initialization calls the native type's _LoagVCLLibrary_, opens the native instance unless
 * told it is already open, and copies the native color into BackColor. It then hands on to the
 * ExternalLinearGauge initialization. MakeVCLInstance repeats that initialization outside an
 * update and then clears any cached property values.
 */
namespace Ixvotix.InstrumentLab
{
	/// <summary>
	/// Linear gauge.
	/// </summary>
	[System.ComponentModel.Designer( typeof( Ixvotix.Design.InstrumentLab.LocalControlDesigner ) )]
	[System.Drawing.ToolboxBitmap(typeof(Ixvotix.InstrumentLab.LinearGauge))]
	[System.ComponentModel.ToolboxItem(true)]
	[System.ComponentModel.Description("Linear gauge.")]
	[System.ComponentModel.TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
	public class LinearGauge : ExternalLinearGauge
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
			// Skipped while m_InUpdate is nonzero, so it does nothing during the constructors that
			// raise m_InUpdate.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );

				// Unless called from AddRange, cached values are discarded by VCL_DestroyIntStorge
				// rather than written to the new native object.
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
			Ixvotix.InstrumentLab.Native.TILLinearGauge._LoagVCLLibrary_();

			// The last argument is false only when not in design mode and inside an update. With
			// m_FromDesignMode false and m_InUpdate 1 it is !(true && true), which is false; with
			// m_InUpdate 0 it is true.
			if( !Opened )
				OpenVcl( "TILLinearGauge", FormInitSection, !(!m_FromDesignMode && m_InUpdate != 0) );
#endregion Native Library Creation

			if( Get_VCL_Handle() != 0 )
			{
				// The native Color is converted from its VCL alpha color form into BackColor;
				// fInInit is saved and restored so the BackColor assignment leaves that flag as it
				// was.
				bool LocalInInit = this.fInInit;
				System.Drawing.Color LocalColor = Vcl.Native.Access.GetFromAlphaColorVCL(Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" ));
				this.BackColor = LocalColor;
				this.fInInit = LocalInInit;
			}

			// Chains to ExternalLinearGauge, which creates and registers the input pin.
			base._VCL_InitializeDefaults( FormInitSection, true /*Opened*/ );
		}
		public LinearGauge( System.ComponentModel.IComponent root, bool FormInitSection, bool SetupComponent )
									: base( root, FormInitSection, false )
		{
			bool LocalCreated = false;
			try
			{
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

		public LinearGauge( System.ComponentModel.IComponent root, bool FormInitSection )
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

		public LinearGauge( bool FormInitSection )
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

		public LinearGauge( System.ComponentModel.IContainer container )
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

		public LinearGauge( System.ComponentModel.IComponent root )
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
		/// Initializes with Opened true, so this constructor never calls OpenVcl; the base receives
		/// the constant 100.
		/// </summary>
		public LinearGauge( int ACOmponentsCount )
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

		public LinearGauge()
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
