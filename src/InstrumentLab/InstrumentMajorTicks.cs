/*
 * Extends labeled ticks with two end-tick children, MinTick and MaxTick, each an InstrumentEndTick
 * named after its own property. A constructor runs the base first, which sets up Labels and Count
 * storage, and only then creates the end ticks with this object as their container. The copying
 * constructors seed each end tick from its counterpart on the source. Storage teardown and
 * disposal both handle the two end ticks before passing on to the base.
 */
using System.ComponentModel;


using Vcl.Drawing;
using Ixvotix.SignalLab;
using Vcl;


namespace Ixvotix.InstrumentLab
{
    [ToolboxItem( false )]
    [Description( "Major ticks properties class." )]
    public class InstrumentMajorTicks: InstrumentLabeledTicks
	{
		/// <summary>
		/// Specifies the settings of the min tick of the scale.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Specifies the settings of the min tick of the scale.")]
		public InstrumentEndTick MinTick 
		{
   			get
   			{
			  InstrumentEndTick Result = InstrumentMajorTicks_MinTick;
			  return Result;
   			}
   			set
   			{
				// The old MinTick is detached from this container before its replacement is built
				// from the assigned value. Code that kept the old object will not see later
				// changes made through the property.
				Remove_VCL_Child(InstrumentMajorTicks_MinTick);
				InstrumentMajorTicks_MinTick = new InstrumentEndTick(this, "MinTick", value);
   			}
		}
		/// <summary>
		/// Specifies the settings of the max tick of the scale.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Description("Specifies the settings of the max tick of the scale.")]
		public InstrumentEndTick MaxTick 
		{
   			get
   			{
			  InstrumentEndTick Result = InstrumentMajorTicks_MaxTick;
			  return Result;
   			}
   			set
   			{
				// Same replacement pattern as MinTick, applied to the max end tick.
				Remove_VCL_Child(InstrumentMajorTicks_MaxTick);
				InstrumentMajorTicks_MaxTick = new InstrumentEndTick(this, "MaxTick", value);
   			}
		}

		 // public
		#region VCL

		public override void VCL_DestroyIntStorge()
		{
			// Both end ticks must be non-null here; they are handled in the order MinTick,
			// MaxTick, then base, the same order Dispose uses.
			InstrumentMajorTicks_MinTick.VCL_DestroyIntStorge();
			InstrumentMajorTicks_MaxTick.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		public InstrumentMajorTicks( int handle ):
			base( handle )
		{
			// A failure while creating either end tick disposes through the base and rethrows.
			// This class's own cleanup is bypassed, and the base constructor's children are left
			// to the base.
			try
			{
			    // Both end ticks are created in every constructor path.
			    InstrumentMajorTicks_MinTick = new InstrumentEndTick( this, "MinTick" );
			    InstrumentMajorTicks_MaxTick = new InstrumentEndTick( this, "MaxTick" );

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}

		// public
		public InstrumentMajorTicks( Vcl.IVclContainer container, int handle, InstrumentMajorTicks other ):
			base( container, handle, other )
		{
			try
			{
			  // With a null source, default MinTick and MaxTick are created, as the base constructor
			  // does for Labels.
			  if( other == null )
			  {
			     InstrumentMajorTicks_MinTick = new InstrumentEndTick( this, "MinTick" );
			     InstrumentMajorTicks_MaxTick = new InstrumentEndTick( this, "MaxTick" );
			     return;
			  }
			  // MinTick is built before MaxTick. If the first copy throws, MaxTick stays
			  // unassigned, which the null-conditional disposal further down allows for.
			  InstrumentMajorTicks_MinTick = new InstrumentEndTick( this, "MinTick", other.MinTick );
			  InstrumentMajorTicks_MaxTick = new InstrumentEndTick( this, "MaxTick", other.MaxTick );

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}


		// public
		public InstrumentMajorTicks( Vcl.IVclContainer container, int handle ):
			base( container, handle )
		{
			try
			{
			    InstrumentMajorTicks_MinTick = new InstrumentEndTick( this, "MinTick" );
			    InstrumentMajorTicks_MaxTick = new InstrumentEndTick( this, "MaxTick" );

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}

		// public
		public InstrumentMajorTicks( Vcl.IVclContainer container, string property_name, InstrumentMajorTicks other ):
			base( container, property_name, other )
		{
			try
			{
			  if( other == null )
			  {
			     InstrumentMajorTicks_MinTick = new InstrumentEndTick( this, "MinTick" );
			     InstrumentMajorTicks_MaxTick = new InstrumentEndTick( this, "MaxTick" );
			     return;
			  }
			  // Same copying as the handle-based constructor. Only the base call differs, taking a
			  // property name instead of a handle.
			  InstrumentMajorTicks_MinTick = new InstrumentEndTick( this, "MinTick", other.MinTick );
			  InstrumentMajorTicks_MaxTick = new InstrumentEndTick( this, "MaxTick", other.MaxTick );

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}


		// public
		public InstrumentMajorTicks( Vcl.IVclContainer container, string property_name ):
			base( container, property_name )
		{
			try
			{
			    InstrumentMajorTicks_MinTick = new InstrumentEndTick( this, "MinTick" );
			    InstrumentMajorTicks_MaxTick = new InstrumentEndTick( this, "MaxTick" );

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}

		// public
		public InstrumentMajorTicks( Vcl.IVclContainer container ):
			base( container )
		{
			try
			{
			    InstrumentMajorTicks_MinTick = new InstrumentEndTick( this, "MinTick" );
			    InstrumentMajorTicks_MaxTick = new InstrumentEndTick( this, "MaxTick" );

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}

        // public
		public InstrumentMajorTicks()
		{
			try
			{
			    InstrumentMajorTicks_MinTick = new InstrumentEndTick( this, "MinTick" );
			    InstrumentMajorTicks_MaxTick = new InstrumentEndTick( this, "MaxTick" );

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}

        private void InternalCleanupObject()
        {
            // Returns early once m_IsDisposed reports disposal, so the end ticks are not disposed
            // twice.
            if( m_IsDisposed )
               return;

            // The null-conditional calls tolerate a constructor that threw before both fields
            // were assigned.
            InstrumentMajorTicks_MinTick?.Dispose();
			InstrumentMajorTicks_MaxTick?.Dispose();
		}

		/// <summary>
		/// With disposing true, the end ticks are released first and the finally still runs base
		/// disposal if that throws. With false, only the base is called.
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
        /// Backing fields for MinTick and MaxTick. They are replaced, never edited, by their
        /// setters and read directly by the getters.
        /// </summary>
        InstrumentEndTick InstrumentMajorTicks_MinTick;
        InstrumentEndTick InstrumentMajorTicks_MaxTick;
		#endregion
	}

}
