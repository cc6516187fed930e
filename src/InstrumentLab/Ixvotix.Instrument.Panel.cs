/*
 * Declares a panel property class that adds no state or logic: every constructor forwards its
 * arguments unchanged to ControlProperty, so its behavior is entirely the base class's.
 */
using System.ComponentModel;
using Vcl;

namespace Ixvotix.InstrumentLab
{
	/// <summary>
	/// ToolboxItem(false) keeps this class out of the designer toolbox.
	/// </summary>
	[Description ( "Basic panel properties class." )]
	[ToolboxItem(false)]
	public class PanelProperty : Ixvotix.SignalLab.ControlProperty
	{
		/// <summary>
		/// Calls only the base teardown, so it behaves as if not overridden.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		public PanelProperty ( int handle ) : base( handle ){}
		public PanelProperty ( IVclContainer container, int handle, PanelProperty other ) : base( container, handle, other )
		{
		}

		public PanelProperty ( IVclContainer container, int handle ) : base( container, handle )
		{
		}

		public PanelProperty ( IVclContainer container, string property_name, PanelProperty other ) : base( container, property_name, other )
		{
		}

		public PanelProperty ( IVclContainer container, string property_name ) : base( container, property_name )
		{
		}

		public PanelProperty ( IVclContainer container ) : base( container )
		{
		}

		public PanelProperty () : base ()
		{
		}
	}
}
