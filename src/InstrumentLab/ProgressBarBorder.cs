/*
 * Progress bar border settings that extend BasicControlBorder with two size elements, the gap and
 * the corner radius. Constructors given a source border copy its elements through CopyElements;
 * all others build defaults through CreateElements. The property setters, storage teardown and
 * disposal each handle both elements.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;

namespace Ixvotix.InstrumentLab
    {
	[ToolboxItem( false )]
    [ Description( "Progress bar border properties class." )]
    public class ProgressBarBorder : SignalLab.BasicControlBorder
    {
		private Ixvotix.SignalLab.ElementSize m_Gap;
		private Ixvotix.SignalLab.ElementSize m_CornerRadius;

		[Description("Specifies the gap settings of the progress bar border.")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable( true )]
		[EditorAttribute(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
        public Ixvotix.SignalLab.ElementSize Gap
        {
			get { return m_Gap; }
			// Assigning detaches the current gap element and builds a new one from value, owned by
			// this border; CornerRadius works the same way.
			set
			{
				Remove_VCL_Child( m_Gap );
				m_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap", value );
			}
        }

		[Description("Specifies the corner radius of the border.")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable( true )]
		[EditorAttribute(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
        public Ixvotix.SignalLab.ElementSize CornerRadius
        {
			get { return m_CornerRadius; }
			set
			{
				Remove_VCL_Child( m_CornerRadius );
				m_CornerRadius = new Ixvotix.SignalLab.ElementSize( this, "CornerRadius", value );
			}
        }

		public override void VCL_DestroyIntStorge()
		{
			// Both elements release their storage before the base class does.
			m_Gap.VCL_DestroyIntStorge();
			m_CornerRadius.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		private void CreateElements()
		{
			// Default elements named for the Gap and CornerRadius properties, owned by this
			// border.
			m_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap" );
			m_CornerRadius = new Ixvotix.SignalLab.ElementSize( this, "CornerRadius" );
		}

		/// <summary>
		/// Only the copy constructors use this. A null source gets default elements.
		/// </summary>
		private void CopyElements( ProgressBarBorder other )
		{
			if( other == null )
			{
				CreateElements();
				return;
			}

			// New ElementSize objects are built from the source's values, so the copy holds its
			// own element instances and not the source's.
			m_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap", other.Gap );
			m_CornerRadius = new Ixvotix.SignalLab.ElementSize( this, "CornerRadius", other.CornerRadius );
		}

		public ProgressBarBorder( int handle ) : base( handle )
		{
			CreateElements();
		}

		/// <summary>
		/// The source goes to the base constructor first, before CopyElements copies the two
		/// elements.
		/// </summary>
		public ProgressBarBorder( Vcl.IVclContainer container, int handle, ProgressBarBorder other ) : base( container, handle, other )
		{
			CopyElements( other );
		}

		public ProgressBarBorder( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			CreateElements();
		}

		public ProgressBarBorder( Vcl.IVclContainer container, string property_name, ProgressBarBorder other ) : base( container, property_name, other )
		{
			CopyElements( other );
		}

		public ProgressBarBorder( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			CreateElements();
		}

		public ProgressBarBorder( Vcl.IVclContainer container ) : base( container )
		{
			CreateElements();
		}

		public ProgressBarBorder()
		{
			CreateElements();
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				// Elements are disposed only once and only when disposing; base.Dispose runs in
				// finally even if an element throws.
				if( disposing && ! m_IsDisposed )
				{
					if( m_Gap != null )
						m_Gap.Dispose();

					if( m_CornerRadius != null )
						m_CornerRadius.Dispose();
				}
			}
			finally
			{
				base.Dispose( disposing );
			}
		}
    }
}
