/*
 * Exposes a list of named boolean values stored on the native side under the handle that
 * Get_Own_Handle returns. Each name, value or count read or write goes straight to a
 * TILSegmentValue call with that handle and an index, so nothing is cached here. Binary data for
 * designer serialization lives in fBinaryData and is given this object as its owner.
 */
namespace Ixvotix.InstrumentLab
{

[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Segment properties class.")]
public class SegmentValue : Ixvotix.SignalLab.BasicControlProperty
{
	public string get_Names(uint Index)
	{
        string result = Ixvotix.InstrumentLab.Native.TILSegmentValue.GetName( Get_Own_Handle(), Index );
		return result;
	}
	[System.Runtime.CompilerServices.IndexerName("Values")]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	[System.ComponentModel.Browsable( false)]
	[System.ComponentModel.Description("Allows access to individual value from the list.")]
	public bool this[uint Index]
	{
		// U1 marshals the returned bool as a single byte instead of the default four-byte form.
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
            bool result = Ixvotix.InstrumentLab.Native.TILSegmentValue.GetValue( Get_Own_Handle(), Index );
			return result;
		}

        // The incoming value is marshaled as one byte, matching the getter.
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set
		{
            Ixvotix.InstrumentLab.Native.TILSegmentValue.SetValue( Get_Own_Handle(), Index, value );
		}
	}
	[System.ComponentModel.Description ("Returns the number of values.")]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	[System.ComponentModel.Browsable( false)]
	public uint Count
	{
		get 
		{
            uint result = Ixvotix.InstrumentLab.Native.TILSegmentValue.GetCount( Get_Own_Handle() );
			return result;
		}
	}
    /// <summary>
    /// This is marked Visible, while the indexer and Count are Hidden, so designer serialization
    /// writes out this data.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Browsable( false)]
	public override Vcl.VclBinaryData InternalData 
	{
		get 
		{
			Vcl.VclBinaryData result = fBinaryData;
			return result;
		}
        set
		{
			fBinaryData = value;
			// A null assignment is stored as it is; only a non-null block gets SetOwner, which
			// ties it to this instance.
			if( fBinaryData != null)
			{
				fBinaryData.SetOwner( this);
			}
		}
	}
	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}
	public SegmentValue (int handle) : 
		base( handle)
	{

	}
	public SegmentValue (Vcl.IVclContainer container, int handle, SegmentValue other) : 
		base( container, handle, other)
	{
		{
			// A null source keeps the state the base constructor set. Otherwise the source's data
			// goes through the InternalData setter and is re-owned by this instance.
			if( other == null)
				return;
			InternalData = other.InternalData;
		}
	}
	public SegmentValue (Vcl.IVclContainer container, int handle) : 
		base( container, handle)
	{

	}
	public SegmentValue (Vcl.IVclContainer container, string property_name, SegmentValue other) : 
		base( container, property_name, other)
	{
		{
			// Same copy rule as the handle-based copying constructor.
			if( other == null)
				return;
			InternalData = other.InternalData;
		}
	}
	public SegmentValue (Vcl.IVclContainer container, string property_name) : 
		base( container, property_name)
	{

	}
	public SegmentValue (Vcl.IVclContainer container) : 
		base( container)
	{

	}
	public SegmentValue ()
	{

	}
	void cp()
	{
	}
	protected override void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		// When disposing, base.Dispose(true) sits in finally so it still runs if cp throws. From a
		// finalizer only base.Dispose(false) runs.
		if ( disposing ) 
		{
			try
			{
				cp();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
		{
			base.Dispose( false );
		}
	}
} // SegmentValue
}
