using Vcl;
namespace Ixvotix.InstrumentLab
{
/// <summary>
/// The hand of a linear control hand element, built on the native hand that the element's
/// GetHand returns; the linear twin of ControlAngularGaugeHand.
/// </summary>
[System.ComponentModel.Description(@"Linear gauge hand properties class.")]
[System.ComponentModel.ToolboxItem(false)]
public class ControlLinearGaugeHand : LinearGaugeHand
{
  public ControlLinearGaugeHand(IVclContainer container, int handle, ControlLinearGaugeHand other) : base(container, handle, other)
  {
  }
  public ControlLinearGaugeHand(IVclContainer container, int handle) : base(container, handle)
  {
  }
}
}
