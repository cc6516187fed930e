using System;

namespace Ixvotix.InstrumentLab.Native.ILSegmentClock
{
public class _CustomSegmentSymbol_ : _CustomSegmentSymbolBase_
{
	protected Ixvotix.InstrumentLab.CustomSegmentSymbol mCallBack;

	public _CustomSegmentSymbol_( object aOwner ) :
		base( aOwner ) { }


	/// <summary>
	/// The current segment value aSegments is passed to the handler, and whatever the handler
	/// leaves in args.Segments is written back to the native caller.
	/// </summary>
	public override void Delegate( Int32 aHandle, uint aCol, uint aRow, sbyte aSymbol, ref uint aSegments )
	{
		Ixvotix.InstrumentLab.CustomSegmentSymbolArgs args = new Ixvotix.InstrumentLab.CustomSegmentSymbolArgs( aCol, aRow, aSymbol, aSegments );
		mCallBack( mOwner, args );
		aSegments = args.Segments;
	}


	public void AddReff( Int32 aHandle, string aEventName, Ixvotix.InstrumentLab.CustomSegmentSymbol aDelegate )
	{
		// Only one handler is kept, so each new registration replaces the previous one.
		mCallBack = aDelegate;
		AddReffInt( aHandle, aEventName );
	}

	public void RemoveReff( Int32 aHandle, string aEventName, Ixvotix.InstrumentLab.CustomSegmentSymbol aDelegate )
	{
		// The native link is cleared only when no handler remains.
		mCallBack = aDelegate;
		if( aDelegate == null )
			ClearReff( aHandle, aEventName );
	}

	public void CheckReff( Int32 aHandle, string aEventName, Ixvotix.InstrumentLab.CustomSegmentSymbol aDelegate )
	{
		// Re-registering clears the old link first, so the event is never bound twice.
		if( aDelegate != null )
			if( aDelegate.GetInvocationList().Length != 0 )
			{
				ClearReff( aHandle, aEventName );
				AddReff( aHandle, aEventName, aDelegate );
			}
	}

}
}
