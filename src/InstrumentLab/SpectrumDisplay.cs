using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using Vcl.Native;

namespace Ixvotix.InstrumentLab
{
	/// <summary>
	/// Spectrum display: opens the native "TILSpectrumDisplay" class and holds its bars as the
	/// child property object "Bars". The neighbour of MatrixDisplay; its element and matrix layer
	/// derive from it.
	/// </summary>
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[Designer(typeof(Design.InstrumentLab.LocalControlDesigner))]
	[Description( @"Spectrum display." )]
	[ToolboxItem( true )]
	public class SpectrumDisplay : Ixvotix.SignalLab.BasicControl
	{
		private SpectrumBars __m_VCL_Bars;

		[Browsable(true)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[Editor( typeof( Design.InstrumentLab.LocalPropertyEditor ), typeof( UITypeEditor ))]
		[Description( @"Specifies the spectrum bars settings." )]
		public SpectrumBars Bars
		{
			get { return __m_VCL_Bars; }
			set
			{
				// The old child is detached before the wrapper is rebuilt around the new value.
				Remove_VCL_Child( __m_VCL_Bars );
				__m_VCL_Bars = new SpectrumBars( this, "Bars", value );
			}
		}

		public override void VCL_DestroyIntStorge()
		{
			__m_VCL_Bars.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		public override void MakeVCLInstance( bool FromAddRange )
		{
			// Skipped while a constructor runs; storage is dropped only outside AddRange.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( ! FromAddRange )
					VCL_DestroyIntStorge();
			}
		}

		protected override int GetIntColorType() { return 2; }

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			Native.TILSpectrumDisplay._LoagVCLLibrary_();
			if( ! Opened )
				OpenVcl( "TILSpectrumDisplay", FormInitSection, ( m_FromDesignMode || ( m_InUpdate == 0 ) ) );

			if( Get_VCL_Handle() != 0 )
			{
				// Setting BackColor can change fInInit, so it is saved and restored around it.
				bool _LInInit = fInInit;
				BackColor = Access.GetFromAlphaColorVCL( Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" ) );
				fInInit = _LInInit;
			}

			Remove_VCL_Child( __m_VCL_Bars );
			__m_VCL_Bars = new SpectrumBars( this, "Bars" );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		public SpectrumDisplay( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false )
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, true );
			m_InUpdate --;
		}

		public SpectrumDisplay( bool FormInitSection ) : base( FormInitSection )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}

		public SpectrumDisplay( System.ComponentModel.IContainer container ) : base( container )
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate --;
		}

		public SpectrumDisplay( System.ComponentModel.IComponent root ) : base( root )
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate --;
		}

		public SpectrumDisplay( int ADummy ) : base( 100 )
		{
			_VCL_InitializeDefaults( false, true );
		}

		public SpectrumDisplay() : base( 100 )
		{
			_VCL_InitializeDefaults( false, false );
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && ! m_IsDisposed )
				__m_VCL_Bars?.Dispose();

			base.Dispose( disposing );
		}
	}
}
