/*
 * Progress bar base component that owns four child settings objects (border, gauge, rotation and
 * component elements) and exposes each one as a designer-editable property. Every constructor runs
 * _VCL_InitializeDefaults, which builds default children and then runs the base initializer. The
 * property setters build a fresh child from the assigned value. Storage teardown and disposal both
 * walk the same four children before handing off to the base class.
 */
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;

namespace Ixvotix.InstrumentLab
    {
	[ToolboxItem( false )]
	[Description( "Abstract base class for progress bar components." )]
	public class BasicProgressBar : BasicMinMaxInstrument
	{
		private ProgressBarBorder m_Border;
		private ProgressBarGauge m_Gauge;
		private Ixvotix.SignalLab.Rotation m_Rotation;
		private Ixvotix.SignalLab.GaugeComponentElements m_Elements;

		protected override int GetIntColorType()
		{
			return 2;
		}

		[Description( "Specifies the border settings." )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable( true )]
		[EditorAttribute(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public ProgressBarBorder Border
		{
			get { return m_Border; }
			// The setter does not keep the assigned object: it detaches the current child and
			// builds a new ProgressBarBorder from value, owned by this control.
			set
			{
				Remove_VCL_Child( m_Border );
				m_Border = new ProgressBarBorder( this, "Border", value );
			}
		}

		[Description( "Specifies the gauge settings." )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable( true )]
		[EditorAttribute(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public ProgressBarGauge Gauge
		{
			get { return m_Gauge; }
			set
			{
				Remove_VCL_Child( m_Gauge );
				m_Gauge = new ProgressBarGauge( this, "Gauge", value );
			}
		}

        [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Description( "Specifies the rotation settings." )]
        [Browsable( true )]
        [EditorAttribute(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
        public Ixvotix.SignalLab.Rotation Rotation
        {
			get { return m_Rotation; }
			set
			{
				Remove_VCL_Child( m_Rotation );
				m_Rotation = new Ixvotix.SignalLab.Rotation( this, "Rotation", value );
			}
        }

        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        [Description( "Allows adding component elements." )]
        [Browsable( true )]
        public Ixvotix.SignalLab.GaugeComponentElements Elements
        {
			get { return m_Elements; }
			set
			{
				Remove_VCL_Child( m_Elements );
				m_Elements = new Ixvotix.SignalLab.GaugeComponentElements( this, "Elements", value );
			}
        }

		public override void VCL_DestroyIntStorge()
		{
			// Each child handles its own storage before the base class does.
			m_Border.VCL_DestroyIntStorge();
			m_Gauge.VCL_DestroyIntStorge();
			m_Rotation.VCL_DestroyIntStorge();
			m_Elements.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		protected new void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// The default 150 by 20 size is applied only when a native handle exists, and the
			// saved fInInit value is put back afterwards so the resize leaves that flag as it was.
			if( Get_VCL_Handle() != 0 )
			{
				bool inInit = fInInit;
				Size = new Size( 150, 20 );
				fInInit = inInit;
			}

			// Each old child is detached before it is replaced because this method can run twice
			// on one object: a BasicProgressBar constructor calls it, and a derived initializer
			// such as ExternalProgressBar's calls it again through base.
			Remove_VCL_Child( m_Border );
			m_Border = new ProgressBarBorder( this, "Border" );
			Remove_VCL_Child( m_Gauge );
			m_Gauge = new ProgressBarGauge( this, "Gauge" );
			Remove_VCL_Child( m_Rotation );
			m_Rotation = new Ixvotix.SignalLab.Rotation( this, "Rotation" );
			Remove_VCL_Child( m_Elements );
			m_Elements = new Ixvotix.SignalLab.GaugeComponentElements( this, "Elements" );
			// The base initializer runs last, after all four children exist.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// Constructors that take a root or container raise m_InUpdate around initialization and
		/// pass whether that argument is non-null as FormInitSection; the bool, int and
		/// parameterless forms skip the counter.
		/// </summary>
		public BasicProgressBar( IComponent root, bool FormInitSection, bool opened ) : base( root, FormInitSection, false )
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( root != null, true );
			-- m_InUpdate;
		}

		public BasicProgressBar( IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( root != null, false );
			-- m_InUpdate;
		}

		public BasicProgressBar( bool FormInitSection ) : base( FormInitSection )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}

		public BasicProgressBar( IContainer container ) : base( container )
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( container != null, false );
			-- m_InUpdate;
		}

		public BasicProgressBar( IComponent root ) : base( root )
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( root != null, false );
			-- m_InUpdate;
		}

		/// <summary>
		/// This form differs from the parameterless one only in passing true as Opened.
		/// </summary>
		public BasicProgressBar( int dummy ) : base( 100 )
		{
			_VCL_InitializeDefaults( false, true );
		}

		public BasicProgressBar() : base( 100 )
		{
			_VCL_InitializeDefaults( false, false );
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				// Children are disposed only on an explicit dispose that has not already happened,
				// each after a null check; base.Dispose sits in finally, so it runs even if a
				// child throws.
				if( disposing && ! m_IsDisposed )
				{
					if( m_Border != null )
						m_Border.Dispose();

					if( m_Gauge != null )
						m_Gauge.Dispose();

					if( m_Rotation != null )
						m_Rotation.Dispose();

					if( m_Elements != null )
						m_Elements.Dispose();
				}
			}
			finally
			{
				base.Dispose( disposing );
			}
		}
    }
}
