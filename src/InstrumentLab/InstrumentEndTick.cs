/*
 * Describes one end tick of a scale as a nested property object that owns a single TickLabel
 * sub-property. Each constructor first passes its arguments to the base class, then builds
 * TickLabel with this object as its container; the copying constructors seed it from the source
 * tick's TickLabel. Teardown has two layers. VCL_DestroyIntStorge reaches TickLabel before the
 * base, and Dispose(true) disposes TickLabel before the base finishes.
 */
using System.ComponentModel;


using Vcl.Drawing;
using Ixvotix.SignalLab;
using Vcl;


namespace Ixvotix.InstrumentLab
{
    [ToolboxItem( false )]
    [Description( "End tick properties class." )]
    public class InstrumentEndTick: Ixvotix.SignalLab.OptionalInstrumentProperty
	{
		/// <summary>
		/// Specifies the properties of the tick label.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Specifies the properties of the tick label.")]
		public Ixvotix.SignalLab.OptionalInstrumentProperty TickLabel 
		{
   			get
   			{
			  Ixvotix.SignalLab.OptionalInstrumentProperty Result = InstrumentEndTick_TickLabel;
			  return Result;
   			}
   			// The setter does not edit the current child. It detaches the old child from this
   			// container, then builds a new one under the same name from the assigned value, so a
   			// reference held to the previous TickLabel object is no longer what the getter
   			// returns.
   			set
   			{
				Remove_VCL_Child(InstrumentEndTick_TickLabel);
				InstrumentEndTick_TickLabel = new Ixvotix.SignalLab.OptionalInstrumentProperty(this, "TickLabel", value);
   			}
		}

		 // public
		#region VCL

		public override void VCL_DestroyIntStorge()
		{
			// The child's storage is released before the base's. This depends on TickLabel being
			// non-null, which holds once any constructor has finished without throwing.
			InstrumentEndTick_TickLabel.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		public InstrumentEndTick( int handle ):
			base( handle )
		{
			// If building the child throws, base.Dispose(true) runs directly and the exception is
			// rethrown. Calling the base directly skips this class's Dispose override, so only the
			// base cleanup runs on a half-built instance.
			try
			{
			    InstrumentEndTick_TickLabel = new Ixvotix.SignalLab.OptionalInstrumentProperty( this, "TickLabel" );

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}

		// public
		public InstrumentEndTick( Vcl.IVclContainer container, int handle, InstrumentEndTick other ):
			base( container, handle, other )
		{
			try
			{
			  // With a null source, TickLabel is created with its defaults.
			  if( other == null )
			  {
			     InstrumentEndTick_TickLabel = new Ixvotix.SignalLab.OptionalInstrumentProperty( this, "TickLabel" );
			     return;
			  }
			  // The new child receives the source's TickLabel as its initial value. A null source
			  // takes the default branch above instead.
			  InstrumentEndTick_TickLabel = new Ixvotix.SignalLab.OptionalInstrumentProperty( this, "TickLabel", other.TickLabel );

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}


		// public
		public InstrumentEndTick( Vcl.IVclContainer container, int handle ):
			base( container, handle )
		{
			try
			{
			    InstrumentEndTick_TickLabel = new Ixvotix.SignalLab.OptionalInstrumentProperty( this, "TickLabel" );

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}

		// public
		public InstrumentEndTick( Vcl.IVclContainer container, string property_name, InstrumentEndTick other ):
			base( container, property_name, other )
		{
			try
			{
			  if( other == null )
			  {
			     InstrumentEndTick_TickLabel = new Ixvotix.SignalLab.OptionalInstrumentProperty( this, "TickLabel" );
			     return;
			  }
			  InstrumentEndTick_TickLabel = new Ixvotix.SignalLab.OptionalInstrumentProperty( this, "TickLabel", other.TickLabel );

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}


		// public
		public InstrumentEndTick( Vcl.IVclContainer container, string property_name ):
			base( container, property_name )
		{
			try
			{
			    InstrumentEndTick_TickLabel = new Ixvotix.SignalLab.OptionalInstrumentProperty( this, "TickLabel" );

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}

		// public
		public InstrumentEndTick( Vcl.IVclContainer container ):
			base( container )
		{
			try
			{
			    InstrumentEndTick_TickLabel = new Ixvotix.SignalLab.OptionalInstrumentProperty( this, "TickLabel" );

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}

        // public
		public InstrumentEndTick()
		{
			try
			{
			    InstrumentEndTick_TickLabel = new Ixvotix.SignalLab.OptionalInstrumentProperty( this, "TickLabel" );

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}

        /// <summary>
        /// Returns early once m_IsDisposed reports disposal, so a repeated Dispose call does not
        /// reach the child a second time.
        /// </summary>
        private void InternalCleanupObject()
        {
            if( m_IsDisposed )
               return;

            InstrumentEndTick_TickLabel?.Dispose();
		}

		/// <summary>
		/// With disposing false, only the base runs and the managed child is left untouched. With
		/// true, the child is released first, and the finally makes base disposal happen even if
		/// that throws.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( ! disposing )
				base.Dispose( false );
			else
				try
				{
				   InternalCleanupObject();
				}
				finally
				{
				  base.Dispose( true );
				}

		}

        
        /// <summary>
        /// Backing field for TickLabel. The getter reads it directly and the setter replaces it
        /// with a new object instead of changing it.
        /// </summary>
        Ixvotix.SignalLab.OptionalInstrumentProperty InstrumentEndTick_TickLabel;
		#endregion
	}

}
