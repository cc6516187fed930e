/*
 * Wraps native VCL objects for a sign segment and for a segment gauge base class as
 * designer-visible .NET components. The scalar properties ShowPlus and LeadingZero go to one of
 * two places. While a wrapper has no native handle of its own, they read and write a private
 * temporary storage object. Otherwise they reach the native object by property name through
 * Vcl.Native.Access. VCL_PopulateStorage copies native values into that storage, and
 * VCL_PopulateFromStorage pushes stored values back once an own handle exists. Nested settings
 * objects are child wrappers bound to their owner by property name, replaced whole on assignment,
 * and cleared and disposed together with the owner.
 */
#pragma warning disable 109

namespace Ixvotix.InstrumentLab
{
/// <summary>
/// Sign-segment settings held by a gauge. It keeps one native boolean, ShowPlus, and four child
/// property objects that describe its geometry.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Sign segment properties class.")]
public class SignSegment : Ixvotix.SignalLab.OptionalInstrumentProperty
{
	/// <summary>
	/// Pending values used while there is no own handle. When this is non-null, ShowPlus reads and
	/// writes it instead of the native object.
	/// </summary>
	private SignSegment.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage() => __VCL_TMP_Storage__ != null;
	/// <summary>
	/// Snapshots the native ShowPlus into a new storage object and then lets the base class do the
	/// same for its own state. If storage already exists, it is kept unchanged, so values that are
	/// still pending are not overwritten.
	/// </summary>
	public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			SignSegment.__T_VCL_TMP_STORAGE__ TempStorage = new SignSegment.__T_VCL_TMP_STORAGE__();
			// Without an own handle there is no native value to read, so the new storage starts
			// with ShowPlus unassigned.
			if( Get_Own_Handle() != 0 )
				TempStorage.ShowPlus.Set( ShowPlus );
			// The storage is assigned only after the value is read, because the ShowPlus getter
			// would otherwise return the empty storage instead of the native value.
			__VCL_TMP_Storage__ = TempStorage;
		}
		base.VCL_PopulateStorage( InvalidateHandle );
	}
	
	
	
	/// <summary>
	/// Moves any pending ShowPlus into the native object. This runs only once an own handle exists;
	/// without one the storage is left in place for a later call.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 )
		{
			if( __VCL_TMP_Storage__ != null )
			{
				SignSegment.__T_VCL_TMP_STORAGE__ TempStorage = __VCL_TMP_Storage__;
				// The field is cleared before the setter runs. The setter writes to storage
				// whenever storage is non-null, so clearing it first sends the value through to
				// the native call.
				__VCL_TMP_Storage__ = null;
				// Only values that were actually set are written back. Unassigned ones leave the
				// native default untouched.
				if( TempStorage.ShowPlus.IsAssigned() )
					ShowPlus = TempStorage.ShowPlus.Get();
				if( TempStorage is System.IDisposable )
					((System.IDisposable)TempStorage).Dispose();
			}
		}
		base.VCL_PopulateFromStorage();
	}
	
	private Ixvotix.SignalLab.ElementSize __m_VCL_Size;
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies the size of the sign segment.")]
	[System.ComponentModel.Browsable(true)]
	public Ixvotix.SignalLab.ElementSize Size
	{
		get
		{
			return __m_VCL_Size;
		}
		set
		{
			// The old child is detached from this owner before a replacement wrapper is built from
			// the assigned value under the same property name.
			Remove_VCL_Child( __m_VCL_Size );
			__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", value);
		}

	}
	private Ixvotix.SignalLab.ElementSize __m_VCL_Length;
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies the length of the sign segment.")]
	[System.ComponentModel.Browsable(true)]
	public Ixvotix.SignalLab.ElementSize Length
	{
		get
		{
			return __m_VCL_Length;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_Length );
			__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length", value);
		}

	}
	private Ixvotix.SignalLab.ElementSize __m_VCL_Width;
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies the width of the sign segment.")]
	[System.ComponentModel.Browsable(true)]
	public Ixvotix.SignalLab.ElementSize Width
	{
		get
		{
			return __m_VCL_Width;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_Width );
			__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width", value);
		}

	}
	private SignSegmentOffsets __m_VCL_Offsets;
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies the offsets of the sign segment.")]
	[System.ComponentModel.Browsable(true)]
	public SignSegmentOffsets Offsets
	{
		get
		{
			return __m_VCL_Offsets;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_Offsets );
			__m_VCL_Offsets = new SignSegmentOffsets( this, "Offsets", value);
		}

	}
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DefaultValue(false)]
	[System.ComponentModel.Description("Specifies if the plus sign will be shown.")]
	[System.ComponentModel.Browsable(true)]
	public bool ShowPlus
	{
		// Returns the pending value if storage exists, then the native integer property as a
		// boolean (non-zero means true). With neither storage nor own handle it returns false.
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.ShowPlus.Get();

			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ShowPlus") != 0;

			return false;
		}
		[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			// Without an own handle, a write creates storage on demand, so the value is kept until
			// VCL_PopulateFromStorage delivers it. For example, on a handle-less wrapper, setting
			// true leaves ShowPlus assigned in storage, and no native call is made.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new SignSegment.__T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.ShowPlus.Set( value );

			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ShowPlus", value ? 1 : 0 );
		}
	}

	/// <summary>
	/// Drops pending values for this object, then recurses into each child and the base class.
	/// Every child field must be non-null here, and every constructor that completes sets all four.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is System.IDisposable )
				((System.IDisposable)__VCL_TMP_Storage__).Dispose();

			__VCL_TMP_Storage__ = null;
		}
		
		__m_VCL_Size.VCL_DestroyIntStorge();
		__m_VCL_Length.VCL_DestroyIntStorge();
		__m_VCL_Width.VCL_DestroyIntStorge();
		__m_VCL_Offsets.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	
	}
	
	/// <summary>
	/// Wraps an existing native handle. Only the child wrappers are created here, and no storage is
	/// allocated.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode()]
	public SignSegment( int handle ) : base( handle )
	{
		// The flag stays false if any child constructor throws. The finally block then disposes
		// the base so a half-built wrapper releases what it holds.
		bool __Complete = false;
		try
		{
			__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
			__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
			__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
			__m_VCL_Offsets = new SignSegmentOffsets( this, "Offsets" );
			__Complete = true;
		}
		finally
		{
			if( ! __Complete )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Copy constructor. The children are copied from other, and ShowPlus is copied from whichever
	/// place holds other's current value.
	/// </summary>
	public SignSegment( Vcl.IVclContainer container, int handle, SignSegment other) : base( container, handle, other)
	{
		bool __Complete = false;
		try
		{
			
			// The new object follows the buffering mode of its container. If the container is
			// still storing values, this object does too.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new SignSegment.__T_VCL_TMP_STORAGE__();
				
			// With no source to copy, the child property objects are created with defaults.
			if( other == null )
			{
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
				__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
				__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
				__m_VCL_Offsets = new SignSegmentOffsets( this, "Offsets" );
				__Complete = true;
				return;
			}
		
			// Each child is built from the matching child of other under the same property name.
			__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", other.Size);
			__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length", other.Length);
			__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width", other.Width);
			__m_VCL_Offsets = new SignSegmentOffsets( this, "Offsets", other.Offsets);
			
			// Other still has pending values, so only its assigned ShowPlus is copied. An
			// unassigned value stays unassigned here as well.
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.ShowPlus.IsAssigned() )
					ShowPlus = other.__VCL_TMP_Storage__.ShowPlus.Get();
			
				__Complete = true;
				return;
			}
			
			// Other has neither storage nor a handle, so there is no value to read and ShowPlus
			// keeps its default.
			if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
			{
				
				__Complete = true;
				return;
			}
				
			// Reads other's native value through its getter. The setter here stores it or sends it
			// to this object's native side, depending on this object's mode.
			ShowPlus = other.ShowPlus;            
			
			__Complete = true;
		}
		finally
		{
			if( ! __Complete )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// Builds a wrapper for a container and handle with default children. Storage follows the
	/// container's mode.
	/// </summary>
	public SignSegment( Vcl.IVclContainer container, int handle ) : base( container, handle)
	{
		bool __Complete = false;
		try
		{
			
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new SignSegment.__T_VCL_TMP_STORAGE__();
			
			
			__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
			__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
			__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
			__m_VCL_Offsets = new SignSegmentOffsets( this, "Offsets" );
			__Complete = true;
		}
		finally
		{
			if( ! __Complete )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// Same copy logic as the handle-based copy constructor, but the native object is located
	/// through the container by property name.
	/// </summary>
	public SignSegment( Vcl.IVclContainer container, string property_name, SignSegment other) : base( container, property_name, other)
	{
		bool __Complete = false;
		try
		{
			
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new SignSegment.__T_VCL_TMP_STORAGE__();
				
			if( other == null )
			{
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
				__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
				__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
				__m_VCL_Offsets = new SignSegmentOffsets( this, "Offsets" );
				__Complete = true;
				return;
			}
		
			__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", other.Size);
			__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length", other.Length);
			__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width", other.Width);
			__m_VCL_Offsets = new SignSegmentOffsets( this, "Offsets", other.Offsets);
			
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.ShowPlus.IsAssigned() )
					ShowPlus = other.__VCL_TMP_Storage__.ShowPlus.Get();
			
				__Complete = true;
				return;
			}
			
			if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
			{
				
				__Complete = true;
				return;
			}
				
			ShowPlus = other.ShowPlus;            
			
			__Complete = true;
		}
		finally
		{
			if( ! __Complete )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// Binds to the container by property name with default children. No values are copied.
	/// </summary>
	public SignSegment( Vcl.IVclContainer container, string property_name ) : base( container, property_name)
	{
		bool __Complete = false;
		try
		{
			
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new SignSegment.__T_VCL_TMP_STORAGE__();
			
			
			__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
			__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
			__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
			__m_VCL_Offsets = new SignSegmentOffsets( this, "Offsets" );
			__Complete = true;
		}
		finally
		{
			if( ! __Complete )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// Binds to the container alone with default children. Storage is created only if the container
	/// is storing.
	/// </summary>
	public SignSegment( Vcl.IVclContainer container ) : base( container )
	{
		bool __Complete = false;
		try
		{
			
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new SignSegment.__T_VCL_TMP_STORAGE__();
			
			
			__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
			__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
			__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
			__m_VCL_Offsets = new SignSegmentOffsets( this, "Offsets" );
			__Complete = true;
		}
		finally
		{
			if( ! __Complete )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// A stand-alone instance has no native object, so storage is always created and every ShowPlus
	/// write is buffered.
	/// </summary>
	public SignSegment( ) : base()
	{
		bool __Complete = false;
		try
		{
			__VCL_TMP_Storage__ = new SignSegment.__T_VCL_TMP_STORAGE__();
			
			__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
			__m_VCL_Length = new Ixvotix.SignalLab.ElementSize( this, "Length" );
			__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
			__m_VCL_Offsets = new SignSegmentOffsets( this, "Offsets" );
			__Complete = true;
		}
		finally
		{
			if( ! __Complete )
				base.Dispose( true );
		}
	}
	
	
	
	/// <summary>
	/// Releases storage and the four children once. The m_IsDisposed check makes repeated calls do
	/// nothing.
	/// </summary>
	void DisposeOwnedMembers()
	{
		if( m_IsDisposed )
			return;

		if( __VCL_TMP_Storage__ != null )
			if( __VCL_TMP_Storage__ is System.IDisposable )
				((System.IDisposable)__VCL_TMP_Storage__).Dispose();
		
		if( __m_VCL_Size != null )
			__m_VCL_Size.Dispose();
		
		if( __m_VCL_Length != null )
			__m_VCL_Length.Dispose();
		
		if( __m_VCL_Width != null )
			__m_VCL_Width.Dispose();
		
		if( __m_VCL_Offsets != null )
			__m_VCL_Offsets.Dispose();

	}
	
	/// <summary>
	/// Base disposal runs in finally, so the base is released even if disposing a child throws. A
	/// finalizer-style call (false) skips the owned members entirely.
	/// </summary>
	protected override void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Disposing )
	{
		if( Disposing )
			try
			{
				DisposeOwnedMembers();
			}
			finally
			{
				base.Dispose( true );
			}
		else
			base.Dispose( false );
	}

	/// <summary>
	/// Per-instance holder for pending native values. Each VclTmpStorage field records a value and
	/// whether it was assigned.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<bool> ShowPlus;
	}
}
}

namespace Ixvotix.InstrumentLab
{
/// <summary>
/// Abstract base for segment gauges. It adds a native LeadingZero flag, four child settings
/// objects, and a CustomSymbol event that is forwarded to the native control.
/// </summary>
[System.ComponentModel.ToolboxItem( false )]
[System.ComponentModel.Description("Abstract base class for segment gauge components.")]
public class BasicSegmentGauge : BasicSegmentIndicator
{
	/// <summary>
	/// Overrides the base colour-type hook with the fixed value 2.
	/// </summary>
	protected override int GetIntColorType()
	{
		const int Result = 2;
		return Result;
	}
	
	/// <summary>
	/// Bridge that registers the managed handler under the native event name "OnCustomSymbol". It
	/// is created in _VCL_InitializeDefaults, so it exists only after a constructor has run.
	/// </summary>
	private Ixvotix.InstrumentLab.Native.ILSegmentGauge._CustomSegmentSymbol_ __m_VCL_OnCustomSymbolDispatch;
	private CustomSegmentSymbol __m_VCL_OnCustomSymbol;
	[System.ComponentModel.Description("Occurs when a symbol if in about to be displayed.")]
	public event CustomSegmentSymbol CustomSymbol
	{
		// The combined delegate is stored first, and then the whole combined list is registered
		// with the bridge, so the native side always sees the current set of handlers.
		add
		{
			__m_VCL_OnCustomSymbol = (CustomSegmentSymbol)System.Delegate.Combine( __m_VCL_OnCustomSymbol, value );
			__m_VCL_OnCustomSymbolDispatch.AddReff( Get_Own_Handle(), "OnCustomSymbol", __m_VCL_OnCustomSymbol );
		}
		remove
		{
			// After removal, the bridge is given the remaining combined delegate. This may be null
			// once the last handler is gone.
			__m_VCL_OnCustomSymbol = (CustomSegmentSymbol)System.Delegate.Remove( __m_VCL_OnCustomSymbol, value );
			__m_VCL_OnCustomSymbolDispatch.RemoveReff( Get_Own_Handle(), "OnCustomSymbol", __m_VCL_OnCustomSymbol );
		}
	}
	
	private BasicSegmentGauge.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage() => __VCL_TMP_Storage__ != null;
	/// <summary>
	/// Same pattern as SignSegment: capture the native LeadingZero into new storage only if none
	/// exists and an own handle is present, then continue in the base class.
	/// </summary>
	public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			BasicSegmentGauge.__T_VCL_TMP_STORAGE__ TempStorage = new BasicSegmentGauge.__T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
				TempStorage.LeadingZero.Set( LeadingZero );
			__VCL_TMP_Storage__ = TempStorage;
		}
		base.VCL_PopulateStorage( InvalidateHandle );
	}
	
	/// <summary>
	/// Restores LeadingZero and then re-checks the event registration against the current handle.
	/// Handlers added while no handle existed are bound at this point.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 )
		{
			if( __VCL_TMP_Storage__ != null )
			{
				BasicSegmentGauge.__T_VCL_TMP_STORAGE__ TempStorage = __VCL_TMP_Storage__;
				// The storage field is cleared first so the LeadingZero setter writes to the
				// native object rather than back into storage.
				__VCL_TMP_Storage__ = null;
				if( TempStorage.LeadingZero.IsAssigned() )
					LeadingZero = TempStorage.LeadingZero.Get();
				if( TempStorage is System.IDisposable )
					((System.IDisposable)TempStorage).Dispose();
			}
			
			// This runs only inside the own-handle branch, because the registration needs a real
			// native handle.
			__m_VCL_OnCustomSymbolDispatch.CheckReff( Get_Own_Handle(), "OnCustomSymbol", __m_VCL_OnCustomSymbol );
		}

		base.VCL_PopulateFromStorage();
	}
	
	private SegmentGaugeDigits __m_VCL_Digits;
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies the digits settings of the segment gauge.")]
	[System.ComponentModel.Browsable(true)]
	public SegmentGaugeDigits Digits
	{
		get
		{
			return __m_VCL_Digits;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_Digits );
			// The previous Digits child is removed before the new wrapper is created from value.
			__m_VCL_Digits = new SegmentGaugeDigits( this, "Digits", value);
		}

	}
	private ScalePrecision __m_VCL_Precision;
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies the precision settings of the segment gauge.")]
	[System.ComponentModel.Browsable(true)]
	public ScalePrecision Precision
	{
		get
		{
			return __m_VCL_Precision;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_Precision );
			__m_VCL_Precision = new ScalePrecision( this, "Precision", value);
		}

	}
	private SignSegment __m_VCL_Sign;
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies the sign settings of the segment gauge.")]
	[System.ComponentModel.Browsable(true)]
	public SignSegment Sign
	{
		get
		{
			return __m_VCL_Sign;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_Sign );
			// The assigned SignSegment is wrapped as a new child named "Sign" through the copy
			// constructor, which copies its children and ShowPlus.
			__m_VCL_Sign = new SignSegment( this, "Sign", value);
		}

	}
	private Ixvotix.SignalLab.GaugeComponentElements __m_VCL_Elements;
	/// <summary>
	/// Marked Content rather than Visible, so the designer serializes the collection's contents
	/// instead of replacing the object.
	/// </summary>
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
	[System.ComponentModel.Description("Allows adding component elements.")]
	[System.ComponentModel.Browsable(true)]
	public Ixvotix.SignalLab.GaugeComponentElements Elements
	{
		get
		{
			return __m_VCL_Elements;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_Elements );
			__m_VCL_Elements = new Ixvotix.SignalLab.GaugeComponentElements( this, "Elements", value);
		}

	}
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DefaultValue(false)]
	[System.ComponentModel.Description("Specifies if the leading zeros will be displayed.")]
	[System.ComponentModel.Browsable(true)]
	public bool LeadingZero
	{
		// Storage first, then the native integer (non-zero means true), otherwise false.
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.LeadingZero.Get();

			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "LeadingZero") != 0;

			return false;
		}
		[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			// Writes without an own handle are buffered in storage created on demand, the same as
			// ShowPlus.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new BasicSegmentGauge.__T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.LeadingZero.Set( value );

			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "LeadingZero", value ? 1 : 0 );
		}
	}

	/// <summary>
	/// Clears pending LeadingZero, then recurses into Digits, Precision, Sign and Elements before
	/// the base class. Each child is non-null after _VCL_InitializeDefaults.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is System.IDisposable )
				((System.IDisposable)__VCL_TMP_Storage__).Dispose();

			__VCL_TMP_Storage__ = null;
		}
		
		__m_VCL_Digits.VCL_DestroyIntStorge();
		__m_VCL_Precision.VCL_DestroyIntStorge();
		__m_VCL_Sign.VCL_DestroyIntStorge();
		__m_VCL_Elements.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	
	}
	
	/// <summary>
	/// Shared setup for every constructor. It optionally applies a default size, creates the event
	/// bridge, replaces all four children with fresh defaults, and then hands over to the base.
	/// </summary>
	protected void _VCL_InitializeDefaults(
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Opened
	)
	{
	
		// With a VCL handle present, the default size of 108 by 40 is applied. fInInit is saved
		// and restored around the assignment so the setter cannot leave it changed.
		if( Get_VCL_Handle() != 0 )
		{
			bool oldInInit = fInInit;
			{
				Size = new System.Drawing.Size( 108, 40 );
			}
			fInInit = oldInInit;	
		}
		
		// The bridge must exist before any CustomSymbol handler is added or removed, and before
		// VCL_PopulateFromStorage or disposal use it.
		__m_VCL_OnCustomSymbolDispatch = 
			new Ixvotix.InstrumentLab.Native.ILSegmentGauge._CustomSegmentSymbol_( this );
		
		// Any child left by a base-class step is detached before the default replacement is
		// created.
		Remove_VCL_Child( __m_VCL_Digits );
		__m_VCL_Digits = new SegmentGaugeDigits( this, "Digits" );
		
		Remove_VCL_Child( __m_VCL_Precision );
		__m_VCL_Precision = new ScalePrecision( this, "Precision" );
		
		Remove_VCL_Child( __m_VCL_Sign );
		__m_VCL_Sign = new SignSegment( this, "Sign" );
		
		Remove_VCL_Child( __m_VCL_Elements );
		__m_VCL_Elements = new Ixvotix.SignalLab.GaugeComponentElements( this, "Elements" );
		
		// The base receives the form flag and true for its second argument.
		base._VCL_InitializeDefaults( FormInitSection, true );
	}
	
	
	[System.Diagnostics.DebuggerNonUserCode()]
	public BasicSegmentGauge( System.ComponentModel.IComponent root, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool __unnamed002) : base(root, FormInitSection, false)
	{
		bool __Complete = false;
		try
		{
			// m_InUpdate is raised for the duration of default setup and lowered once it succeeds.
			++m_InUpdate;
			// The setup receives whether root is non-null as its form flag, not the constructor's
			// FormInitSection argument.
			_VCL_InitializeDefaults(root != null, true);
			--m_InUpdate;
			__Complete = true;
		}
		finally
		{
			if( ! __Complete )
				base.Dispose( true );
		}
	}
	
	
	[System.Diagnostics.DebuggerNonUserCode()]
	public BasicSegmentGauge( System.ComponentModel.IComponent root, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection) : base(root, FormInitSection, false)
	{
		bool __Complete = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults(root != null, false);
			--m_InUpdate;
			__Complete = true;
		}
		finally
		{
			if( ! __Complete )
				base.Dispose( true );
		}
	}
	
	
	[System.Diagnostics.DebuggerNonUserCode()]
	public BasicSegmentGauge( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection) : base( FormInitSection)
	{
		bool __Complete = false;
		try
		{
			// This constructor forwards its own FormInitSection flag to the setup and does not
			// touch m_InUpdate.
			_VCL_InitializeDefaults(FormInitSection, false);
			__Complete = true;
		}
		finally
		{
			if( ! __Complete )
				base.Dispose( true );
		}
	}
	
	
	[System.Diagnostics.DebuggerNonUserCode()]
	public BasicSegmentGauge( System.ComponentModel.IContainer container) : base(container)
	{
		bool __Complete = false;
		try
		{
			++m_InUpdate;
			// The setup receives whether a container was supplied as its form flag.
			_VCL_InitializeDefaults(container != null, false);
			--m_InUpdate;
			__Complete = true;
		}
		finally
		{
			if( ! __Complete )
				base.Dispose( true );
		}
	}
	
	
	[System.Diagnostics.DebuggerNonUserCode()]
	public BasicSegmentGauge( System.ComponentModel.IComponent root) : base(root)
	{
		bool __Complete = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults(root != null, false);
			--m_InUpdate;
			__Complete = true;
		}
		finally
		{
			if( ! __Complete )
				base.Dispose( true );
		}
	}
	
	
	[System.Diagnostics.DebuggerNonUserCode()]
	public BasicSegmentGauge( int _ ) : base( 100 )
	{
		bool __Complete = false;
		try
		{
			// Created without a root or container, so the setup gets false for the form flag.
			_VCL_InitializeDefaults(false, true);
			__Complete = true;
		}
		finally
		{
			if( ! __Complete )
				base.Dispose( true );
		}
	}
	
	
	[System.Diagnostics.DebuggerNonUserCode()]
	public BasicSegmentGauge( ) : base( 100 )
	{
		bool __Complete = false;
		try
		{
			_VCL_InitializeDefaults(false, false);
			__Complete = true;
		}
		finally
		{
			if( ! __Complete )
				base.Dispose( true );
		}
	}
	
	
	
	
	/// <summary>
	/// Runs once. It releases storage, unregisters the native event handler for the current handle,
	/// and disposes the four children, skipping any that are null.
	/// </summary>
	void DisposeOwnedMembers()
	{
		if( m_IsDisposed )
			return;

		if( __VCL_TMP_Storage__ != null )
			if( __VCL_TMP_Storage__ is System.IDisposable )
				((System.IDisposable)__VCL_TMP_Storage__).Dispose();
		
		// The native event registration is cleared before the children are disposed.
		__m_VCL_OnCustomSymbolDispatch.ClearReff(Get_Own_Handle(), "OnCustomSymbol");
		if( __m_VCL_Digits != null )
			__m_VCL_Digits.Dispose();
		
		if( __m_VCL_Precision != null )
			__m_VCL_Precision.Dispose();
		
		if( __m_VCL_Sign != null )
			__m_VCL_Sign.Dispose();
		
		if( __m_VCL_Elements != null )
			__m_VCL_Elements.Dispose();

	}
	
	/// <summary>
	/// Same shape as SignSegment.Dispose: owned members first, then the base in finally; only the
	/// base runs for false.
	/// </summary>
	protected override void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Disposing )
	{
		if( Disposing )
			try
			{
				DisposeOwnedMembers();
			}
			finally
			{
				base.Dispose( true );
			}
		else
			base.Dispose( false );
	}

	/// <summary>
	/// Holds a pending LeadingZero while the gauge has no own handle.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<bool> LeadingZero;
	}
}
}
