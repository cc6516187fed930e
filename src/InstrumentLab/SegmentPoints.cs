using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Ixvotix.InstrumentLab
{
/// <summary>
/// Typed collection of segment points with a custom designer editor.
/// </summary>
[Editor( typeof( Ixvotix.InstrumentLab.SegmentPointsCollectionEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
public class SegmentPoints : Vcl.VclCollectionProperty<SegmentPoint>
{
	/// <summary>
	/// The factory overloads let the base collection create typed items for copying, for native
	/// handles and for default construction.
	/// </summary>
	protected override SegmentPoint CreateInstance( Vcl.IVclContainer container, string property_name, SegmentPoint other ) { return new SegmentPoint( container, property_name, other ); }
	protected override SegmentPoint CreateInstance( int CollectionItem ) { return new SegmentPoint( CollectionItem ); }
	protected override SegmentPoint CreateInstance() { return new SegmentPoint(); }

	/// <summary>
	/// Hides the base indexer so that callers get SegmentPoint without casting.
	/// </summary>
	public new SegmentPoint this[int index]
	{
		get
		{
			return GetItem( index );
		}

		set
		{
			SetItem( index, value );
		}
	}
	
	/// <summary>
	/// Internal typed add, kept for use inside the assembly.
	/// </summary>
	new internal SegmentPoint IntAdd()
	{
		return base.IntAdd();
	}

	public void Insert( int index, SegmentPoint value )
	{
		base.Insert( index, value );
	}

	public void Add( SegmentPoint value )
	{
		base.Add( value );
	}

	public new SegmentPoint Add()
	{
		return base.Add();
	}

	public override void Add( Int32 count )
	{
		base.Add( count );
	}

	public void AddRange( SegmentPoint[] value )
	{
		base.AddRange( value );
	}

	public void Remove( int index )
	{
		base.Remove( index );
	}

	public void Remove( SegmentPoint value )
	{
		base.Remove( value );
	}

	public int IndexOf( SegmentPoint value )
	{
		// Returns -1 when the item is not in the list.
		int Result = List.IndexOf( value );
		return Result;
	}
	
	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}

	public SegmentPoints( int handle ) : base( handle )
    {
    }
    
    /// <summary>
    /// Copies the items from other through the base constructor.
    /// </summary>
    public SegmentPoints( Vcl.IVclContainer container, int handle, SegmentPoints other ) : base( container, handle, other )
    {
    }

    public SegmentPoints( Vcl.IVclContainer container, int handle ) : base( container, handle )
    {
    }
    
    public SegmentPoints( Vcl.IVclContainer container, string property_name, SegmentPoints other ) : base( container, property_name, other )
    {
    }
    
    public SegmentPoints( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
    {
    }

	public SegmentPoints( Vcl.IVclContainer container ) : base( container )
	{
	}

	public SegmentPoints()
	{
	}

}
}
