/*
 * Relays a native callback asking for the segment mask of one symbol at a column and row to a .NET
 * CustomSegmentSymbol delegate, and returns the handler's answer through the ref argument.
 * AddReff, RemoveReff and CheckReff keep the stored delegate and the native registration in step.
 */
namespace Ixvotix.InstrumentLab.Native.ILSegmentGauge
{
	public class _CustomSegmentSymbol_ : _CustomSegmentSymbolBase_
	{
		public _CustomSegmentSymbol_ ( object aOwner ) : base(aOwner) {}
		
		public override void Delegate  ( 
		    int     aHandle, 
		    uint    aCol, 
		    uint    aRow, 
		    sbyte   aSymbol,
		    ref uint  aSegments )
		{
		    Ixvotix.InstrumentLab.CustomSegmentSymbolArgs args = new Ixvotix.InstrumentLab.CustomSegmentSymbolArgs ( aCol, aRow, aSymbol, aSegments );
		    
		    // The handler may change args.Segments; copying it back into aSegments afterwards is
		    // what returns the result to the native caller.
		    mCallBack ( mOwner, args);
		    
		    aSegments = args.Segments;
		}
		
		/// <summary>
		/// Holds one delegate; each AddReff or RemoveReff call overwrites it.
		/// </summary>
		protected Ixvotix.InstrumentLab.CustomSegmentSymbol			mCallBack;
	
		public void AddReff( 
		    int    aHandle,
		    string aEventName, 
		    Ixvotix.InstrumentLab.CustomSegmentSymbol aDelegate ) 
		{
			mCallBack = aDelegate;
			AddReffInt ( aHandle, aEventName );
		}
		
		public void RemoveReff ( int aHandle, string aEventName, Ixvotix.InstrumentLab.CustomSegmentSymbol aDelegate )
		{
			mCallBack = aDelegate;
			if ( aDelegate == null )
				ClearReff ( aHandle, aEventName );
		}
		
		
		/// <summary>
		/// Re-registers only when a delegate with at least one target is given, clearing the
		/// existing registration before adding it again.
		/// </summary>
		public void CheckReff ( int aHandle, string aEventName, Ixvotix.InstrumentLab.CustomSegmentSymbol aDelegate )
		{
			if ( aDelegate != null && aDelegate.GetInvocationList ().GetLength ( 0 ) > 0 )
			{
				ClearReff ( aHandle, aEventName );
				AddReff ( aHandle, aEventName, aDelegate );
			}
		}

	}

	
}
