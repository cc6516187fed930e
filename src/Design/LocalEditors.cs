namespace Ixvotix.Design.InstrumentLab
{
	/// <summary>The editor named on the instruments' properties; the grid's own editing applies.</summary>
	public class LocalPropertyEditor : System.Drawing.Design.UITypeEditor
	{
	}

	/// <summary>The designer of the toolbox instruments.</summary>
	public class LocalControlDesigner : System.Windows.Forms.Design.ControlDesigner
	{
	}
}
