/*
 * Binds the base collection editor to AnalogGaugeRanges and its AnalogGaugeRange items.
 */
namespace Ixvotix
{

namespace InstrumentLab
{
internal class AnalogGaugeRangesCollectionEditor : Vcl.VCLCustomCollectionEditor<AnalogGaugeRanges, AnalogGaugeRange>
{
	public AnalogGaugeRangesCollectionEditor(global::System.Type type) : base(type)
	{
	}
}
}

}
