namespace Ixvotix.InstrumentLab
{
    //---------------------------------------------------------------------------
    public delegate void CustomSegmentSymbol(object Sender, CustomSegmentSymbolArgs Args);
}
