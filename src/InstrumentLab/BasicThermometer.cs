/*
 * Gives thermometer components six settings sub-objects (indicator, border, caption, scale, ranges
 * and elements), each kept as a named child of the component. _VCL_InitializeDefaults creates a
 * fresh default child for each slot and then hands off to the min/max base. Every constructor
 * funnels into it, and because each derived level also calls its own and its ancestors'
 * initializers, it can run several times on one object. Assigning a property swaps in a new child
 * built from the given object, and storage teardown and disposal reach all six children before the
 * base.
 */
namespace Ixvotix.InstrumentLab;

[System.ComponentModel.Description(/* [VCL] ' Abstract base class for thermometer components. ' <!!--XML_COMMENT_LINE--> */ """
Abstract base class for thermometer components.
""" /* /[VCL] [System.ComponentModel.Description] */)]
[System.ComponentModel.ToolboxItem(/* [VCL] false <!!--XML_COMMENT_LINE--> */ false /* /[VCL] [System.ComponentModel.ToolboxItem] */)]
public class BasicThermometer
	: Ixvotix.InstrumentLab.BasicMinMaxInstrument
{
	/// <summary>
	/// Assigning does not keep the given object: the current child is detached with
	/// Remove_VCL_Child and a new ThermometerIndicator owned by this component, named "Indicator",
	/// is built from the value; the other five properties below follow the same pattern.
	/// </summary>
	[System.ComponentModel.Description( "Specifies the indicator settings." )]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	public Ixvotix.InstrumentLab.ThermometerIndicator /* ThermometerIndicator */  Indicator
	{
		get =>  __m_VCL_Indicator;
		set {
			Remove_VCL_Child( __m_VCL_Indicator );
			__m_VCL_Indicator = new ThermometerIndicator( this, "Indicator", value );
		}
	}
		/// <summary>
		/// Set by _VCL_InitializeDefaults before any constructor returns; VCL_DestroyIntStorge
		/// calls into this and the other five child fields without a null check.
		/// </summary>
		Ixvotix.InstrumentLab.ThermometerIndicator __m_VCL_Indicator;

	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.Description( "Specifies the border settings." )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	public 	Ixvotix.InstrumentLab.ThermometerBevel /* ThermometerBevel */  Border
	{
		get {
			return __m_VCL_Border;
		}
		set {
			Remove_VCL_Child( __m_VCL_Border );
			__m_VCL_Border = new ThermometerBevel( this, "Border", value );
		}
	}
		Ixvotix.InstrumentLab.ThermometerBevel __m_VCL_Border;

	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.Description( "Specifies the caption settings." )]
	public Ixvotix.SignalLab.Caption  Caption
	{
		get =>  __m_VCL_Caption;
		set {
			Remove_VCL_Child( __m_VCL_Caption );
			__m_VCL_Caption = new Ixvotix.SignalLab.Caption( this, "Caption", value );
		}
	}
		Ixvotix.SignalLab.Caption __m_VCL_Caption;

	[System.ComponentModel.Description( "Specifies the scale settings." )]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	public Ixvotix.InstrumentLab.BasicGaugeScale /* BasicGaugeScale */  Scale
	{
		get =>  __m_VCL_Scale;
		set {
			Remove_VCL_Child( __m_VCL_Scale );
			__m_VCL_Scale = new BasicGaugeScale( this, "Scale", value );
		}
	}
		Ixvotix.InstrumentLab.BasicGaugeScale __m_VCL_Scale;

	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.Description( "Specifies the ranges area settings." )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public 	Ixvotix.InstrumentLab.AnalogGaugeScaleRanges /* AnalogGaugeScaleRanges */  Ranges
	{
		get {
			return __m_VCL_Ranges;
		}
		set {
			Remove_VCL_Child( __m_VCL_Ranges );
			__m_VCL_Ranges = new AnalogGaugeScaleRanges( this, "Ranges", value );
		}
	}
		Ixvotix.InstrumentLab.AnalogGaugeScaleRanges __m_VCL_Ranges;

	/// <summary>
	/// Unlike the other five settings, the designer serializes the contents of this collection
	/// (Content) rather than the property value itself.
	/// </summary>
	[System.ComponentModel.Description( "Allows adding component elements." )]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Content )]
	public Ixvotix.SignalLab.GaugeComponentElements  Elements
	{
		get =>  __m_VCL_Elements;
		set {
			Remove_VCL_Child( __m_VCL_Elements );
			__m_VCL_Elements = new Ixvotix.SignalLab.GaugeComponentElements( this, "Elements", value );
		}
	}
		Ixvotix.SignalLab.GaugeComponentElements __m_VCL_Elements;
	/// <summary>
	/// Passes the storage teardown to each child in field order, then lets the base release its
	/// own.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		__m_VCL_Indicator.VCL_DestroyIntStorge();
		__m_VCL_Border.VCL_DestroyIntStorge();
		__m_VCL_Caption.VCL_DestroyIntStorge();
		__m_VCL_Scale.VCL_DestroyIntStorge();
		__m_VCL_Ranges.VCL_DestroyIntStorge();
		__m_VCL_Elements.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}
	/// <summary>
	/// Builds the default child set. For example, new Thermometer() reaches here three times: from
	/// BasicThermometer(int), from ExternalThermometer's initializer and from Thermometer's. Each
	/// slot is detached before it is replaced so that an earlier child does not stay attached.
	/// Opened is not read at this level.
	/// </summary>
	protected void _VCL_InitializeDefaults(/*《*/ bool FormInitSection /*!!DefaultValue*/ , bool Opened  /*!!DefaultValue*/ /*‖ */)
	{
		
		
		
		// Inits
		if( Get_VCL_Handle() != 0 )
		{
		// The default 80 by 200 size is applied only when a native handle exists. fInInit is saved
		// here and restored after the assignment, so whatever the Size setter does to that flag
		// does not carry over.
		bool bkpInInit = fInInit;
		
		Size= new System.Drawing.Size( 80, 200 );
		
		fInInit = bkpInInit;
		}
		
		Remove_VCL_Child( __m_VCL_Indicator );
		__m_VCL_Indicator = new ThermometerIndicator( this, "Indicator"  );
	
		Remove_VCL_Child( __m_VCL_Border );
		__m_VCL_Border = new ThermometerBevel( this, "Border"  );
	
		Remove_VCL_Child( __m_VCL_Caption );
		__m_VCL_Caption = new Ixvotix.SignalLab.Caption( this, "Caption"  );
	
		Remove_VCL_Child( __m_VCL_Scale );
		__m_VCL_Scale = new BasicGaugeScale( this, "Scale"  );
	
		Remove_VCL_Child( __m_VCL_Ranges );
		__m_VCL_Ranges = new AnalogGaugeScaleRanges( this, "Ranges"  );
	
		Remove_VCL_Child( __m_VCL_Elements );
		__m_VCL_Elements = new Ixvotix.SignalLab.GaugeComponentElements( this, "Elements"  );
	
				// Runs after the children are in place and always tells the base that the instance
				// is already opened.
				base._VCL_InitializeDefaults( FormInitSection, true /* !!PassedDefaultValue */ );
	}
	
	/// <summary>
	/// Every constructor has one shape: raise m_InUpdate while initializing, pass whether a root or
	/// container was supplied as FormInitSection, and on any exception dispose the partly built
	/// component and rethrow. This overload and the int one pass Opened as true.
	/// </summary>
	public BasicThermometer( System.ComponentModel.IComponent root, bool FormInitSection, bool unused ) : /*! Call the ancestor !*/ base( root, FormInitSection, false )
	{
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, true /* !!PassedDefaultValue */ );
			--m_InUpdate;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	public BasicThermometer( System.ComponentModel.IComponent root, bool FormInitSection ) : /*! Call the ancestor !*/ base( root, FormInitSection, false )
	{
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, false /* !!PassedDefaultValue */ );
			--m_InUpdate;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	/// <summary>
	/// Forwards FormInitSection unchanged and, like the int and parameterless overloads, leaves
	/// m_InUpdate untouched.
	/// </summary>
	public BasicThermometer( bool FormInitSection ) : base ( FormInitSection )
	{
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false /* !!PassedDefaultValue */ );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	public BasicThermometer( System.ComponentModel.IContainer container ) : /*! Call the ancestor !*/ base( container )
	{
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( container != null, false /* !!PassedDefaultValue */ );
			--m_InUpdate;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	public BasicThermometer( System.ComponentModel.IComponent root ) : /*! Call the ancestor !*/ base( root )
	{
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, false /* !!PassedDefaultValue */ );
			--m_InUpdate;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	/// <summary>
	/// The argument is ignored; the base always receives 100.
	/// </summary>
	public BasicThermometer( int dummy ) : /*! Call the ancestor !*/ base( 100 )
	{
		try
		{
			_VCL_InitializeDefaults( false/* !!PassedDefaultValue */, true /* !!PassedDefaultValue */ );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	public BasicThermometer() : base ( 100 )
	{
		try
		{
			_VCL_InitializeDefaults( false /* !!PassedDefaultValue */, false /* !!PassedDefaultValue */ );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	/// <summary>
	/// Returns at once if m_IsDisposed is already set; otherwise disposes each non-null child in
	/// field order.
	/// </summary>
	void _dispose_components_() 
	{
		if( m_IsDisposed )
			return;
	System.IDisposable deleting__m_VCL_Indicator = __m_VCL_Indicator;
	if( deleting__m_VCL_Indicator != null )
		deleting__m_VCL_Indicator.Dispose();
	
	System.IDisposable deleting__m_VCL_Border = __m_VCL_Border;
	if( deleting__m_VCL_Border != null )
		deleting__m_VCL_Border.Dispose();
	
	System.IDisposable deleting__m_VCL_Caption = __m_VCL_Caption;
	if( deleting__m_VCL_Caption != null )
		deleting__m_VCL_Caption.Dispose();
	
	System.IDisposable deleting__m_VCL_Scale = __m_VCL_Scale;
	if( deleting__m_VCL_Scale != null )
		deleting__m_VCL_Scale.Dispose();
	
	System.IDisposable deleting__m_VCL_Ranges = __m_VCL_Ranges;
	if( deleting__m_VCL_Ranges != null )
		deleting__m_VCL_Ranges.Dispose();
	
	System.IDisposable deleting__m_VCL_Elements = __m_VCL_Elements;
	if( deleting__m_VCL_Elements != null )
		deleting__m_VCL_Elements.Dispose();
	
	}
	
	/// <summary>
	/// On explicit disposal the children are disposed first, and the finally block still disposes
	/// the base if a child's Dispose throws; with disposing false no child is touched.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			try
			{
				_dispose_components_( );
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}
}
