/*
 * A managed wrapper around a native segment-indicator control, exposing Segments, DecimalPoint,
 * Indents and SegmentsType as designer-editable properties. The three settings objects are child
 * wrappers, rebuilt by _VCL_InitializeDefaults and by each property setter. SegmentsType lives in
 * a temporary storage object while no native handle exists (or while storage is active), and in
 * the native control otherwise. VCL_PopulateStorage and VCL_PopulateFromStorage move that value
 * between the two homes. Every constructor runs _VCL_InitializeDefaults inside a try/finally that
 * disposes the instance if initialization throws.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

using Vcl;
using System.Runtime.InteropServices;

using OpenWire;

namespace Ixvotix.InstrumentLab
{
[ToolboxItem(false), Description( "Abstract base class for segment indicator components.")]
public class BasicSegmentIndicator : SignalLab.BasicColorControl
{
	/// <summary>
	/// Holds property values that cannot yet be written to a native control; only SegmentsType is
	/// buffered here.
	/// </summary>
	private class __TVCLTMPStorage
	{
		public Vcl.VclTmpStorage<SegmentsType> SegmentsType;
	}

	/// <summary>
	/// Non-null means SegmentsType reads and writes go to this buffer instead of the native
	/// control; Get_Has_Storage reports exactly this.
	/// </summary>
	private __TVCLTMPStorage __VCL_TMP_Storage__;
	private Segment __m_VCL_Segments;
	private DecimalPointSegment __m_VCL_DecimalPoint;
	private SegmentIndents __m_VCL_Indents;

	protected override	int	GetIntColorType()
	{
		int Result = 2; //intColor;
		return Result;
	}

	public override bool Get_Has_Storage()
	{
		bool Result = __VCL_TMP_Storage__ != null;	
		return Result;
	}

	/// <summary>
	/// Creates the buffer only if none exists. With a live handle it snapshots the current native
	/// SegmentsType first, so the value survives until VCL_PopulateFromStorage; without a handle
	/// the buffer starts empty.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__TVCLTMPStorage __VCL_TMP_StorageLoc = new __TVCLTMPStorage();
			if( Get_Own_Handle() != 0 )
			{
				__VCL_TMP_StorageLoc.SegmentsType.Set( SegmentsType );
			}
			__VCL_TMP_Storage__ = __VCL_TMP_StorageLoc;
		}
		base.VCL_PopulateStorage( InvalidateHandle);
	}

	/// <summary>
	/// Does nothing until both a handle and a buffer exist. The buffer is detached before its value
	/// is applied, so the SegmentsType setter below writes straight to the native control rather
	/// than back into the buffer.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if(( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
		{
			__TVCLTMPStorage __VCL_TMP_StorageLoc = __VCL_TMP_Storage__ ;
			__VCL_TMP_Storage__  = null;
			// Only values that were actually set are pushed, leaving the native default in place
			// otherwise.
			if( __VCL_TMP_StorageLoc.SegmentsType.IsAssigned() )
			{
				SegmentsType = __VCL_TMP_StorageLoc.SegmentsType.Get();
			}
			if( __VCL_TMP_StorageLoc is IDisposable )
			{
				( ( IDisposable )__VCL_TMP_StorageLoc ).Dispose();
			}
		}
		base.VCL_PopulateFromStorage();
	}

	[Description( "Specifies the segments settings.")]
	[Browsable(true)]
	[Editor( typeof( Design.InstrumentLab.LocalPropertyEditor ), typeof( UITypeEditor ))]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public Segment Segments 
	{ 
		get
		{ 
			Segment Result = __m_VCL_Segments;
			return Result; 
		}
		set
		{ 
			// The old child wrapper is detached before a new one is built from the assigned value;
			// the same pattern is used by DecimalPoint and Indents.
			Remove_VCL_Child( __m_VCL_Segments ); 
			__m_VCL_Segments = new Segment( this, "Segments", value );
		}
	}

	[Description( "Specifies the decimal point settings.")]
	[Browsable(true)]
	[Editor( typeof( Design.InstrumentLab.LocalPropertyEditor ), typeof( UITypeEditor ))]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public DecimalPointSegment DecimalPoint 
	{ 
		get
		{ 
			DecimalPointSegment Result = __m_VCL_DecimalPoint;
			return Result; 
		}
		set
		{ 
			Remove_VCL_Child( __m_VCL_DecimalPoint ); 
			__m_VCL_DecimalPoint = new DecimalPointSegment( this, "DecimalPoint", value );
		}
	}

	[Description( "Specifies the indents settings.")]
	[Browsable(true)]
	[Editor( typeof( Design.InstrumentLab.LocalPropertyEditor ), typeof( UITypeEditor ))]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public SegmentIndents Indents 
	{ 
		get
		{ 
			SegmentIndents Result = __m_VCL_Indents;
			return Result; 
		}
		set
		{ 
			Remove_VCL_Child( __m_VCL_Indents ); 
			__m_VCL_Indents = new SegmentIndents( this, "Indents", value );
		}
	}

	/// <summary>
	/// This default matches the getter's fallback when there is neither a buffer nor a handle.
	/// </summary>
	[DefaultValue( SegmentsType._7Segments)]
	[Description( "Specifies the segments type - 7, 9, 14 or 16.")]
	[Browsable(true)]
	[Editor( typeof( Design.InstrumentLab.LocalPropertyEditor ), typeof( UITypeEditor ))]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public SegmentsType SegmentsType
	{
		get
		{
			// Lookup order is buffer, then native property, then the default, so a pending
			// buffered value wins even when a handle exists.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.SegmentsType.Get();
			else
				if( Get_Own_Handle() != 0 )
					return (SegmentsType)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "SegmentsType" );
				else
					return SegmentsType._7Segments;
		}
		set
		{
			// With no handle, a buffer is created on demand, so the value is kept until
			// VCL_PopulateFromStorage. If a handle exists but a buffer is still active, the value
			// also goes to the buffer rather than to the native control.
			if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
			{
				__VCL_TMP_Storage__ = new __TVCLTMPStorage();
			}
			
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.SegmentsType.Set( value ); 
			}

			else
			{
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "SegmentsType", ( int )value );
			}
		}
	}
	

	/// <summary>
	/// Discards any buffered SegmentsType without applying it, then cascades to the three child
	/// wrappers before the base class.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is IDisposable )
			{
				( ( IDisposable )__VCL_TMP_Storage__ ).Dispose();
			}
			__VCL_TMP_Storage__ = null;
		}
		__m_VCL_Segments.VCL_DestroyIntStorge();
		__m_VCL_DecimalPoint.VCL_DestroyIntStorge();
		__m_VCL_Indents.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}


/// <summary>
/// Rebuilds all three child wrappers. Because each old one is removed first, running this again
/// (for example, when a derived constructor re-initializes) does not leave stale children attached.
/// </summary>
protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
{
	Remove_VCL_Child( __m_VCL_Segments );
	__m_VCL_Segments = new Segment( this, "Segments" );
	Remove_VCL_Child( __m_VCL_DecimalPoint );
	__m_VCL_DecimalPoint = new DecimalPointSegment( this, "DecimalPoint" );
	Remove_VCL_Child( __m_VCL_Indents );
	__m_VCL_Indents = new SegmentIndents( this, "Indents" );

	// Opened is not consulted here; the base always receives true.
	base._VCL_InitializeDefaults(FormInitSection, true);

}

public BasicSegmentIndicator( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002  ) : base( root, FormInitSection, false )
{
	bool Success = false;
	try
	{
		// m_InUpdate is raised around initialization so code that checks it can tell construction
		// is in progress.
		++m_InUpdate;
	 	// The byte round-trip reduces to root != null; for example, a null root gives
	 	// FormInitSection false.
	 	_VCL_InitializeDefaults(( root != null ? ( byte )( 1 ) :( byte )( 0 )) != 0, true);
		--m_InUpdate;
		Success = true;
	}
	finally
	{
		// Success stays false only if initialization threw, in which case the partly built
		// component is disposed before the exception propagates.
		if( !Success )
			base.Dispose( true );
	}

}

public BasicSegmentIndicator( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( root, FormInitSection, false )
{
	bool Success = false;
	try
	{
		++m_InUpdate;
	 	_VCL_InitializeDefaults(( root != null ? ( byte )( 1 ) :( byte )( 0 )) != 0, false);
		--m_InUpdate;
		Success = true;
	}
	finally
	{
		if( !Success )
			base.Dispose( true );
	}

}

public BasicSegmentIndicator( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
{
	bool Success = false;
	try
	{
	 	_VCL_InitializeDefaults(FormInitSection, false);
		Success = true;
	}
	finally
	{
		if( !Success )
			base.Dispose( true );
	}

}

public BasicSegmentIndicator( IContainer container ) : base( container )
{
	bool Success = false;
	try
	{
		++m_InUpdate;
	 	_VCL_InitializeDefaults(( container != null ? ( byte )( 1 ) :( byte )( 0 )) != 0, false);
		--m_InUpdate;
		Success = true;
	}
	finally
	{
		if( !Success )
			base.Dispose( true );
	}

}

public BasicSegmentIndicator( IComponent root ) : base( root )
{
	bool Success = false;
	try
	{
		++m_InUpdate;
	 	_VCL_InitializeDefaults(( root != null ? ( byte )( 1 ) :( byte )( 0 )) != 0, false);
		--m_InUpdate;
		Success = true;
	}
	finally
	{
		if( !Success )
			base.Dispose( true );
	}

}

public BasicSegmentIndicator( int Unused ) : base( 100 )
{
	bool Success = false;
	try
	{
	 	_VCL_InitializeDefaults(false, true);
		Success = true;
	}
	finally
	{
		if( !Success )
			base.Dispose( true );
	}

}

public BasicSegmentIndicator( ) : base( 100 )
{
	bool Success = false;
	try
	{
	 	_VCL_InitializeDefaults(false, false);
		Success = true;
	}
	finally
	{
		if( !Success )
			base.Dispose( true );
	}

}

void __cleanup_instance()
{
	// The m_IsDisposed guard keeps a second Dispose from disposing the buffer and children twice.
	if( m_IsDisposed ) return ;
	if( __VCL_TMP_Storage__ != null )
	{
		if( __VCL_TMP_Storage__ is IDisposable )
		{
			( ( IDisposable )__VCL_TMP_Storage__ ).Dispose();
		}
	}
	if( __m_VCL_Segments != null )
		__m_VCL_Segments.Dispose();
	if( __m_VCL_DecimalPoint != null )
		__m_VCL_DecimalPoint.Dispose();
	if( __m_VCL_Indents != null )
		__m_VCL_Indents.Dispose();
}

/// <summary>
/// The finally guarantees base disposal runs even if cleaning up this class's children throws.
/// </summary>
protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
{
	if( disposing )
		try
		{
			__cleanup_instance();
		}
		finally
		{
			base.Dispose( true );
		}
	else
		base.Dispose( false );
}

}
}
