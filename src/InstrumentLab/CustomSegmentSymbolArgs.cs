/*
 * Event arguments holding a column, row and symbol that are fixed at construction, plus a Segments
 * value that, unlike the others, stays writable after the object is built.
 */
namespace Ixvotix.InstrumentLab {
public class CustomSegmentSymbolArgs : System.EventArgs {
  private uint _m_Col;
  public uint Col {
    get {
      return _m_Col;
    }
  }
  private uint _m_Row;
  public uint Row {
    get {
      return _m_Row;
    }
  }
  private sbyte _m_Symbol;
  public sbyte Symbol {
    get {
      return _m_Symbol;
    }
  }
  private uint _m_Segments;
  public uint Segments {
    set {
      _m_Segments = value;
    }
    get {
      return _m_Segments;
    }
  }
  public CustomSegmentSymbolArgs ( uint _a_Col, uint _a_Row, sbyte _a_Symbol, uint _a_Segments ) {
    _m_Col = _a_Col;
    _m_Row = _a_Row;
    _m_Symbol = _a_Symbol;
    _m_Segments = _a_Segments;
  }
};
}
