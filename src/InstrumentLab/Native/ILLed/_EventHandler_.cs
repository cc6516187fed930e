#define CB_Handler_EventHandler_

using System;
using Ixvotix.InstrumentLab;


namespace Ixvotix.InstrumentLab.Native.ILLed
{
#if ( CB_Handler_EventHandler_ || CB_Handler_ )
  public class _EventHandler_ : _EventHandlerBase_ 
  {
    protected System.EventHandler mCallBack;

    public _EventHandler_( object aOwner ) : base( aOwner ) { }

    public override void Delegate( int aHandle ) 
	{
		mCallBack( mOwner, new System.EventArgs() );      
    }
    
    public void AddReff( int aHandle, string aEventName, System.EventHandler aDelegate ) 
    {
      mCallBack = aDelegate;
      base.AddReffInt( aHandle, aEventName );
    }
    
	public void RemoveReff( int aHandle, string aEventName, System.EventHandler aDelegate )
	{    
		mCallBack = aDelegate;
		if( aDelegate == null )
			base.ClearReff( aHandle, aEventName );
	}
	
	public void CheckReff( int aHandle, string aEventName, System.EventHandler aDelegate )
	{
		// Remove all handlers
		if( aDelegate != null )
		{
			if( aDelegate.GetInvocationList().GetLength(0) > 0 )
			{
				base.ClearReff( aHandle, aEventName );
				AddReff( aHandle, aEventName, aDelegate );
			}
		}
	}

  }
#endif
}
