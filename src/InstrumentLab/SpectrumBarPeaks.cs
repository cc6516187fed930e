/*
 * Exposes the peak settings of a spectrum bar (live and dropping intervals, dropping step, two
 * colors, plus nested Height and Blocks objects) as designer-visible properties backed either by a
 * native handle or by a private in-memory buffer. Each scalar property reads and writes the buffer
 * when one exists, otherwise the native property on the handle, and otherwise falls back to a
 * fixed default. VCL_PopulateStorage and VCL_PopulateFromStorage move values between the buffer
 * and the handle, so the buffer can hold settings while no handle is available and hand them over
 * once one is. Constructors decide whether a buffer exists at start, and copy constructors carry
 * settings over from another instance.
 */
namespace Ixvotix.InstrumentLab
{
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description( "Spectrum bars peaks properties class." )]
public class SpectrumBarPeaks : Ixvotix.SignalLab.BasicControlProperty
{
	/// <summary>
	/// Buffer for the five scalar properties; while it is non-null every getter and setter goes
	/// through it instead of the native handle.
	/// </summary>
	private     __T_VCL_TMP_STORAGE__    __VCL_TMP_Storage__ = null;

	/// <summary>
	/// Reports only this class's buffer; the nested Height and Blocks objects keep their own.
	/// </summary>
	public override bool Get_Has_Storage()
	 {
		return __VCL_TMP_Storage__ != null;
	 }

	/// <summary>
	/// Creates the buffer if needed and, when a handle exists, snapshots the current native values
	/// into it so they survive until VCL_PopulateFromStorage writes them back.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	 {
		if( __VCL_TMP_Storage__ == null )
		 {
			var LStorage = new __T_VCL_TMP_STORAGE__();
			// Without a handle there is nothing to snapshot, so the new buffer starts with no slot
			// assigned.
			if( Get_Own_Handle() != 0 )
			 {
				LStorage.LiveInterval.Set( LiveInterval );
				LStorage.DroppingInterval.Set( DroppingInterval );
				LStorage.DroppingStep.Set( DroppingStep );
				LStorage.Color.Set( Color );
				LStorage.DroppingColor.Set( DroppingColor );
			 }

			// Assigned only after the snapshot: the getters above read the buffer first, so
			// storing it earlier would make them read the empty buffer instead of the handle.
			__VCL_TMP_Storage__ = LStorage;
		 }

		// The base class buffers its own state after this class's values are captured.
		base.VCL_PopulateStorage( InvalidateHandle );
	 }

	/// <summary>
	/// Writes buffered values to the native handle and drops the buffer; without a handle it does
	/// nothing here, so the values stay buffered for a later call.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	 {
		if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
		 {
			var LStorage = __VCL_TMP_Storage__;
			// Cleared before the writes so each setter below sees no buffer and sends the value to
			// the handle rather than back into the buffer.
			__VCL_TMP_Storage__ = null;

			// Only slots that were set are written, so untouched properties keep whatever the
			// handle already holds.
			if( LStorage.LiveInterval.IsAssigned() )
				LiveInterval = LStorage.LiveInterval.Get();
			if( LStorage.DroppingInterval.IsAssigned() )
				DroppingInterval = LStorage.DroppingInterval.Get();
			if( LStorage.DroppingStep.IsAssigned() )
				DroppingStep = LStorage.DroppingStep.Get();
			if( LStorage.Color.IsAssigned() )
				Color = LStorage.Color.Get();
			if( LStorage.DroppingColor.IsAssigned() )
				DroppingColor = LStorage.DroppingColor.Get();
			// Disposed only if the buffer type supports IDisposable; otherwise it is simply
			// released.
			System.IDisposable LDisposable = LStorage as System.IDisposable;
			if( LDisposable != null )
				LDisposable.Dispose();
		 }

		// Runs after this class's values are applied, matching the order used in
		// VCL_PopulateStorage.
		base.VCL_PopulateFromStorage();
	 }

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description( "Specifies the height of the spectrum bar peaks." )]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public Ixvotix.SignalLab.ElementSize Height
	{
		get
		{
			return __m_VCL_Height;
		}
		set
		{
			// The old child is detached from this owner first so two children are never registered
			// under the name "Height".
			this.Remove_VCL_Child( __m_VCL_Height );
			// The assigned value is not stored directly; a new object owned by this instance and
			// named "Height" is built from it.
			__m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height", value );
		}
	}
	private    Ixvotix.SignalLab.ElementSize __m_VCL_Height;

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description( "Specifies the blocks settings of the spectrum bar peaks." )]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public SpectrumBarBlocks Blocks
	{
		get
		{
			return __m_VCL_Blocks;
		}
		set
		{
			// Same replace pattern as Height: detach the old child, then build a new owned
			// "Blocks" object from the value.
			this.Remove_VCL_Child( __m_VCL_Blocks );
			__m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks", value );
		}
	}
	private    SpectrumBarBlocks __m_VCL_Blocks;

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.DefaultValue( 500 )]
	[System.ComponentModel.Description( "Specifies the live time interval of the spectrum bar peaks." )]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public uint LiveInterval
	{
		get
		{
			// Lookup order is buffer, then native handle, then the built-in default; the other
			// scalar getters follow the same order.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.LiveInterval.Get();

			if( Get_Own_Handle() != 0)
				return Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "LiveInterval" );
			
			// Matches the DefaultValue attribute above, so the designer treats an unbuffered,
			// handle-less instance as holding the default.
			return 500;
		}
		set
		{
			// With neither a handle nor a buffer there is nowhere to write, so a buffer is created
			// on demand; with a handle and no buffer the value goes straight to the native
			// property.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.LiveInterval.Set( value );
			else
				Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "LiveInterval", value );
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.DefaultValue( 20 )]
	[System.ComponentModel.Description( "Specifies the dropping time interval of the spectrum bar peaks." )]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public uint DroppingInterval
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.DroppingInterval.Get();

			if( Get_Own_Handle() != 0)
				return Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "DroppingInterval" );
			
			// Matches the DefaultValue attribute of 20.
			return 20;
		}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.DroppingInterval.Set( value );
			else
				Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "DroppingInterval", value );
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description( "Specifies the dropping step of the spectrum bar peaks." )]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public double DroppingStep
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.DroppingStep.Get();

			if( Get_Own_Handle() != 0)
				return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "DroppingStep" );
			
			// No DefaultValue attribute is declared here, so the designer does not treat 0.0 as
			// the default.
			return 0.0;
		}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.DroppingStep.Set( value );
			else
				Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "DroppingStep", value );
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.DefaultValue( System.Drawing.KnownColor.White )]
	[System.ComponentModel.Description( "Specifies the color of the spectrum bar peaks." )]
	[System.ComponentModel.Editor(typeof(Vcl.VclAlphaColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public System.Drawing.Color Color
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Color.Get();

			if( Get_Own_Handle() != 0)
				return Vcl.Native.Access.GetFromAlphaColorVCL( Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" ) );
			
			return System.Drawing.Color.White;
		}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Color.Set( value );
			else
				Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Color", (uint)(value.B + (value.G << 8) + (value.R << 16) + (value.A << 24) ) ); 
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.DefaultValue( System.Drawing.KnownColor.Yellow )]
	[System.ComponentModel.Description( "Specifies the dropping color of the spectrum bar peaks." )]
	[System.ComponentModel.Editor(typeof(Vcl.VclAlphaColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public System.Drawing.Color DroppingColor
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.DroppingColor.Get();

			if( Get_Own_Handle() != 0)
				return Vcl.Native.Access.GetFromAlphaColorVCL( Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "DroppingColor" ) );
			
			// Matches the DefaultValue of Yellow; the packed form used in the setter for Yellow is
			// 0xFFFFFF00.
			return System.Drawing.Color.Yellow;
		}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.DroppingColor.Set( value );
			else
				Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "DroppingColor", (uint)(value.B + (value.G << 8) + (value.R << 16) + (value.A << 24) ) ); 
		}
	}

	/// <summary>
	/// Discards buffered values without writing them to the handle, unlike VCL_PopulateFromStorage,
	/// then does the same for the nested objects and the base class.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	 {
		if( __VCL_TMP_Storage__ != null )
		 {
			System.IDisposable LDisposable = __VCL_TMP_Storage__ as System.IDisposable;
			if( LDisposable != null )
				LDisposable.Dispose();
			__VCL_TMP_Storage__ = null;
		 }

		// Height and Blocks keep separate buffers, so each must be told to drop its own.
		__m_VCL_Height.VCL_DestroyIntStorge();
		__m_VCL_Blocks.VCL_DestroyIntStorge();

		base.VCL_DestroyIntStorge();
	 }

	/// <summary>
	/// No buffer is created here, so property access goes to the native handle, or creates a buffer
	/// on demand if the handle is zero.
	/// </summary>
	public SpectrumBarPeaks( int handle ) : base( handle )
	 { try {

		__m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height" );
		__m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks" );

	 } catch { base.Dispose( true ); throw; } }

	public SpectrumBarPeaks( Vcl.IVclContainer container, int handle, SpectrumBarPeaks other ) : base( container, handle, other )
	 { try {

		// A buffered container means this instance also buffers, so the copied values below land
		// in the buffer rather than on the handle.
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		// With no source, Height and Blocks get their defaults and nothing else is copied.
		if( other == null )
		 {
			__m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height" );
			__m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks" );
			return;
		 }
		
		__m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height", other.Height );
		__m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks", other.Blocks );
		
		// When the source is buffered, only its assigned slots are copied; unassigned ones keep
		// this instance's defaults.
		if( other.__VCL_TMP_Storage__ != null )
		 {
			if( other.__VCL_TMP_Storage__.LiveInterval.IsAssigned() )
				LiveInterval = other.__VCL_TMP_Storage__.LiveInterval.Get();
			if( other.__VCL_TMP_Storage__.DroppingInterval.IsAssigned() )
				DroppingInterval = other.__VCL_TMP_Storage__.DroppingInterval.Get();
			if( other.__VCL_TMP_Storage__.DroppingStep.IsAssigned() )
				DroppingStep = other.__VCL_TMP_Storage__.DroppingStep.Get();
			if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
				Color = other.__VCL_TMP_Storage__.Color.Get();
			if( other.__VCL_TMP_Storage__.DroppingColor.IsAssigned() )
				DroppingColor = other.__VCL_TMP_Storage__.DroppingColor.Get();

			return;
		 }

		// A source with neither a buffer nor a handle would only return built-in defaults, so
		// copying is skipped.
		if( ( other.Get_Has_Storage() == false ) && ( other.Get_Own_Handle() == 0 ) )
			return;

		// Read through the source's getters, which at this point fetch from its native handle.
		LiveInterval = other.LiveInterval;

		DroppingInterval = other.DroppingInterval;

		DroppingStep = other.DroppingStep;
				
		Color = other.Color;
		DroppingColor = other.DroppingColor;
 
	 } catch { base.Dispose( true ); throw; } }

	/// <summary>
	/// Same as the handle constructor but buffers when the container does; Height and Blocks start
	/// with defaults.
	/// </summary>
	public SpectrumBarPeaks( Vcl.IVclContainer container, int handle ) : base( container, handle )
	 { try {

		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		__m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height" );
		__m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks" );

	 } catch { base.Dispose( true ); throw; } }

	public SpectrumBarPeaks( Vcl.IVclContainer container, string property_name, SpectrumBarPeaks other ) : base( container, property_name, other )
	 { try {

		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		// Same copy rules as the handle-based copy constructor. With no source, Height and Blocks
		// get their defaults.
		if( other == null )
		 {
			__m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height" );
			__m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks" );
			return;
		 }
		
		__m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height", other.Height );
		__m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks", other.Blocks );
		
		// Same buffer-first precedence as the handle-based copy constructor.
		if( other.__VCL_TMP_Storage__ != null )
		 {
			if( other.__VCL_TMP_Storage__.LiveInterval.IsAssigned() )
				LiveInterval = other.__VCL_TMP_Storage__.LiveInterval.Get();
			if( other.__VCL_TMP_Storage__.DroppingInterval.IsAssigned() )
				DroppingInterval = other.__VCL_TMP_Storage__.DroppingInterval.Get();
			if( other.__VCL_TMP_Storage__.DroppingStep.IsAssigned() )
				DroppingStep = other.__VCL_TMP_Storage__.DroppingStep.Get();
			if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
				Color = other.__VCL_TMP_Storage__.Color.Get();
			if( other.__VCL_TMP_Storage__.DroppingColor.IsAssigned() )
				DroppingColor = other.__VCL_TMP_Storage__.DroppingColor.Get();

			return;
		 }

		if( ( other.Get_Has_Storage() == false ) && ( other.Get_Own_Handle() == 0 ) )
			return;

		LiveInterval = other.LiveInterval;

		DroppingInterval = other.DroppingInterval;

		DroppingStep = other.DroppingStep;
				
		Color = other.Color;
		DroppingColor = other.DroppingColor;
 
	 } catch { base.Dispose( true ); throw; } }

	/// <summary>
	/// Identifies the instance by property name instead of handle; buffering follows the container.
	/// </summary>
	public SpectrumBarPeaks( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
	 { try {

		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		__m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height" );
		__m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks" );

	 } catch { base.Dispose( true ); throw; } }

	/// <summary>
	/// Buffering follows the container, and Height and Blocks start with defaults.
	/// </summary>
	public SpectrumBarPeaks( Vcl.IVclContainer container ) : base( container )
	 { try {

		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		__m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height" );
		__m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks" );

	 } catch { base.Dispose( true ); throw; } }

	public SpectrumBarPeaks()
	 { try {

		// Always buffered, so every setter is held in memory until VCL_PopulateFromStorage runs
		// with a handle.
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		
		__m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height" );
		__m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks" );

	 } catch { base.Dispose( true ); throw; } }
	
	/// <summary>
	/// Holds one slot per scalar property; each slot records whether a value was set, and that flag
	/// drives the selective copies above.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public	Vcl.VclTmpStorage<uint>	LiveInterval;
		public	Vcl.VclTmpStorage<uint>	DroppingInterval;
		public	Vcl.VclTmpStorage<double>	DroppingStep;
		public	Vcl.VclTmpStorage<System.Drawing.Color>	Color;
		public	Vcl.VclTmpStorage<System.Drawing.Color>	DroppingColor;
	}

	/// <summary>
	/// Releases the buffer and both owned children; skipped once the instance is marked disposed.
	/// </summary>
	void __DoDispose()
	{
		if( m_IsDisposed )
			return;

		if( __VCL_TMP_Storage__ != null )
		 {
			System.IDisposable LDisposable = __VCL_TMP_Storage__ as System.IDisposable;
			if( LDisposable != null )
				LDisposable.Dispose();
		 }

		if( __m_VCL_Height != null )
			__m_VCL_Height.Dispose();

		if( __m_VCL_Blocks != null )
			__m_VCL_Blocks.Dispose();
	}


	/// <summary>
	/// Managed cleanup runs only when disposing is true, and the base Dispose runs in every case,
	/// even if cleanup throws.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		try
		{
			if( disposing )
				__DoDispose();
		}

		finally
		{
			base.Dispose( disposing );
		}
	}	
}
}
