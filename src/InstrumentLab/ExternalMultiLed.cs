/*
 * Wraps a multi-state LED whose native side is reached through the Vcl layer. ExternalMultiLed
 * owns three members: the States collection, the Elements collection and the InputPins pin list.
 * MultiLed and MultiLedLayer each open their own native class and then chain into
 * ExternalMultiLed's initializer. Every constructor runs a class-specific _VCL_InitializeDefaults
 * inside a try whose finally disposes the half-built object if initialization threw. The derived
 * initializers hide the base one instead of overriding it, so a derived constructor initializes
 * the base part twice: once from the base constructor and again when its own initializer chains
 * down. The root- and container-based constructors raise m_InUpdate around initialization, and
 * MakeVCLInstance does nothing while it is non-zero.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;


using Vcl;
using Ixvotix.SignalLab;

namespace Ixvotix.InstrumentLab
{ 
[ /* TOOLBOXITEM_ATTRIBUTES */
ToolboxItem(false), 
 /* TOOLBOXITEM_ATTRIBUTES */
 Description("Abstract base class for external LED components.")]
 public class ExternalMultiLed : BasicInactiveColorLed
{
/// <summary>
/// Backing field for InputPins; every assignment replaces it with a fresh PinList tied to this
/// component and registers it again.
/// </summary>
private OpenWire.Proxy.PinList __m_VCL_InputPins;
[ /* GUARD */ Browsable(true), 
 /* GUARD */ Category("OpenWire"), 
  /* GUARD */ DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible), 
   /* GUARD */ Description("Pins providing boolean data for the led states.")]
public OpenWire.Proxy.PinList InputPins
{
	get
{
	return __m_VCL_InputPins ;
}
	set
{
// The incoming value is not stored as given: a new PinList named "InputPins" is built from it, and
// the getter is read back so OWPinRegister receives the new list.
__m_VCL_InputPins  = new OpenWire.Proxy.PinList(this, "InputPins", value);OpenWire.Proxy.Pin.OWPinRegister(InputPins);
}
}

private LedStates __m_VCL_States;
[ /* GUARD */ DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content), 
 /* GUARD */ Browsable(true), 
  /* GUARD */ Description("Collection of LED states.")]
public LedStates States
{
	get
{
	return __m_VCL_States;
}
	set
{
		// The current collection goes to Remove_VCL_Child before the field is overwritten, and the
		// replacement LedStates is built from value rather than being value itself.
		Remove_VCL_Child(__m_VCL_States);
__m_VCL_States = new LedStates(this, "States", value);
}
}

private ComponentElements __m_VCL_Elements;
[ /* GUARD */ DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content), 
 /* GUARD */ Browsable(true), 
  /* GUARD */ Description("Allows adding component elements.")]
public ComponentElements Elements
{
	get
{
	return __m_VCL_Elements;
}
	set
{
		// Same replace-then-rebuild order as States, using a new ComponentElements built from
		// value.
		Remove_VCL_Child(__m_VCL_Elements);
__m_VCL_Elements = new ComponentElements(this, "Elements", value);
}
}


/// <summary>
/// This level's pins are registered before the base registers its own; _VCL_UnRegisterPins deletes
/// them in the same order.
/// </summary>
public override void _VCL_RegisterPins()
{
OpenWire.Proxy.Pin.OWPinRegister(InputPins);
	base._VCL_RegisterPins();
}

public override void _VCL_UnRegisterPins()
{
OpenWire.Proxy.Pin.OWPinDeleted(InputPins);


	base._VCL_UnRegisterPins();
}


/// <summary>
/// Passes the discard of intermediate storage down into both owned collections before the base
/// handles its own.
/// </summary>
public override void VCL_DestroyIntStorge()
{
__m_VCL_States.VCL_DestroyIntStorge();
__m_VCL_Elements.VCL_DestroyIntStorge();
	base.VCL_DestroyIntStorge();
}
/// <summary>
/// Rebuilds all three owned members from scratch and registers the pin list; the base always
/// receives Opened as true, so only the derived initializers decide whether OpenVcl runs.
/// </summary>
protected void _VCL_InitializeDefaults(Boolean FormInitSection, Boolean Opened)
{
{
// Remove_VCL_Child precedes each replacement because this method can run more than once on one
// object, as when a derived initializer chains back here after the base constructor already ran
// it.
Remove_VCL_Child(__m_VCL_States);
__m_VCL_States = new LedStates(this, "States");;
Remove_VCL_Child(__m_VCL_Elements);
__m_VCL_Elements = new ComponentElements(this, "Elements");;
__m_VCL_InputPins  = new OpenWire.Proxy.PinList(this, "InputPins");;
OpenWire.Proxy.Pin.OWPinRegister(InputPins);;
	base._VCL_InitializeDefaults(FormInitSection, true);
};}


 /// <summary>
 /// Passes Opened as true, which in the derived initializers skips OpenVcl; initialization gets
 /// FormInitSection as whether root is non-null.
 /// </summary>
 public ExternalMultiLed(IComponent root, Boolean FormInitSection, Boolean __unnamed002) : base(root, FormInitSection, false)
{
// Dummy turns true only after initialization returns; if it threw, the finally disposes the partly
// built object and the exception still propagates.
Boolean Dummy = false;
try
{
// While m_InUpdate is raised, MakeVCLInstance ignores calls, and OpenVcl's last argument reduces
// to m_FromDesignMode.
m_InUpdate++;
_VCL_InitializeDefaults(( root != null ), true);
m_InUpdate--;
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}
 public ExternalMultiLed(IComponent root, Boolean FormInitSection) : base(root, FormInitSection, false)
{
Boolean Dummy = false;
try
{
m_InUpdate++;
_VCL_InitializeDefaults(( root != null ), false);
m_InUpdate--;
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}

 /// <summary>
 /// This overload, like the handle and parameterless ones, leaves m_InUpdate as it is.
 /// </summary>
 public ExternalMultiLed(Boolean FormInitSection) : base(FormInitSection)
{
Boolean Dummy = false;
try
{
_VCL_InitializeDefaults(FormInitSection, false);
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}
 public ExternalMultiLed(IContainer container) : base(container)
{
Boolean Dummy = false;
try
{
m_InUpdate++;
_VCL_InitializeDefaults(( container != null ), false);
m_InUpdate--;
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}
 public ExternalMultiLed(IComponent root) : base(root)
{
Boolean Dummy = false;
try
{
m_InUpdate++;
_VCL_InitializeDefaults(( root != null ), false);
m_InUpdate--;
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}
 /// <summary>
 /// Opened is true and FormInitSection false here, so the derived initializers make no OpenVcl
 /// call.
 /// </summary>
 public ExternalMultiLed(Int32 handle) : base(100)
{
Boolean Dummy = false;
try
{
_VCL_InitializeDefaults(false, true);
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}
 public ExternalMultiLed() : base(100)
{
Boolean Dummy = false;
try
{
_VCL_InitializeDefaults(false, false);
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}



 /// <summary>
 /// Unregisters the pins first, then disposes each of States, Elements and InputPins that
 /// implements IDisposable; returns at once when m_IsDisposed is set.
 /// </summary>
 void Clear()
 {
    if ( m_IsDisposed) return ; 
OpenWire.Proxy.Pin.OWPinDeleted(InputPins);
 var iStates = __m_VCL_States as System.IDisposable;
 if( iStates != null )
	iStates.Dispose();
 var iElements = __m_VCL_Elements as System.IDisposable;
 if( iElements != null )
	iElements.Dispose();
 var iInputPins = __m_VCL_InputPins as System.IDisposable;
 if( iInputPins != null )
	iInputPins.Dispose();
 }


 /// <summary>
 /// With Disposing true, base.Dispose(true) sits in a finally so the base is torn down even if
 /// Clear throws; with false, Clear is skipped entirely.
 /// </summary>
 protected override void Dispose(Boolean Disposing)
 {
    if( Disposing) {
		try
				{
                    Clear();
				}
		finally
			{
	   		base.Dispose (true);
    		}
	}
    else
        base.Dispose (false);
}
}

 /// <summary>
 /// Toolbox-visible variant whose native side is opened as "TILMultiLed"; it adds only
 /// initialization on top of ExternalMultiLed.
 /// </summary>
 [ /* GUARD */ /* COMPONENTREGISTERALL_ATTRIBUTES */  TypeConverter (typeof(Vcl.VCLCopmonentConverter)), /* COMPONENTREGISTERDYNAMIC_ATTRIBUTES */  Designer(typeof(Ixvotix.Design.InstrumentLab.LocalControlDesigner)), /* TOOLBOXITEM_ATTRIBUTES */ ToolboxBitmap (typeof(MultiLed)), /* COMPONENTREGISTERTOOLBOX_ATTRIBUTES */  Description("LED control with multiple states."), /* TOOLBOXITEM_ATTRIBUTES */ ToolboxItem(true)]
 public class MultiLed : ExternalMultiLed
{

public override void VCL_DestroyIntStorge()
{
	base.VCL_DestroyIntStorge();
}

 /// <summary>
 /// Re-runs this class's initializer only when m_InUpdate is zero, that is, outside the
 /// constructors' raised brackets; unless called from AddRange, VCL_DestroyIntStorge then discards
 /// intermediate storage.
 /// </summary>
 public override void MakeVCLInstance(Boolean FromAddRange)
 {
	if( m_InUpdate == 0 )
	{
		
		_VCL_InitializeDefaults( false, false);


		if( !FromAddRange )
			VCL_DestroyIntStorge();
	}
 }

/// <summary>
/// Calls TILMultiLed._LoagVCLLibrary_ before anything else, then opens "TILMultiLed" only when
/// Opened is false, and finally chains to ExternalMultiLed's initializer, which rebuilds the
/// collections and pins.
/// </summary>
protected void _VCL_InitializeDefaults(Boolean FormInitSection, Boolean Opened)
{
InstrumentLab.Native.TILMultiLed._LoagVCLLibrary_();
{
	if( ! Opened )
		OpenVcl("TILMultiLed", FormInitSection , m_FromDesignMode || ( m_InUpdate == 0) );
	if( Get_VCL_Handle() != 0 )
    {
       var iTILMultiLed = fInInit;
       fInInit = iTILMultiLed;
    }
	 

	base._VCL_InitializeDefaults(FormInitSection, true);
};}


 public MultiLed(IComponent root, Boolean FormInitSection, Boolean __unnamed002) : base(root, FormInitSection, false)
{
Boolean Dummy = false;
try
{
m_InUpdate++;
_VCL_InitializeDefaults(( root != null ), true);
m_InUpdate--;
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}
 public MultiLed(IComponent root, Boolean FormInitSection) : base(root, FormInitSection, false)
{
Boolean Dummy = false;
try
{
m_InUpdate++;
_VCL_InitializeDefaults(( root != null ), false);
m_InUpdate--;
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}

 public MultiLed(Boolean FormInitSection) : base(FormInitSection)
{
Boolean Dummy = false;
try
{
_VCL_InitializeDefaults(FormInitSection, false);
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}
 public MultiLed(IContainer container) : base(container)
{
Boolean Dummy = false;
try
{
m_InUpdate++;
_VCL_InitializeDefaults(( container != null ), false);
m_InUpdate--;
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}
 public MultiLed(IComponent root) : base(root)
{
Boolean Dummy = false;
try
{
m_InUpdate++;
_VCL_InitializeDefaults(( root != null ), false);
m_InUpdate--;
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}
 public MultiLed(Int32 handle) : base(100)
{
Boolean Dummy = false;
try
{
_VCL_InitializeDefaults(false, true);
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}
 public MultiLed() : base(100)
{
Boolean Dummy = false;
try
{
_VCL_InitializeDefaults(false, false);
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}



}


 /// <summary>
 /// Same structure as MultiLed, but opens "TILMultiLedLayer" and is hidden from the toolbox.
 /// </summary>
 [ /* GUARD */ /* COMPONENTREGISTERALL_ATTRIBUTES */  TypeConverter (typeof(Vcl.VCLCopmonentConverter)), /* TOOLBOXITEM_ATTRIBUTES */ ToolboxItem(false), /* COMPONENTREGISTERTOOLBOX_ATTRIBUTES */  Description("Layer drawing LED control with multiple states.")]
 public class MultiLedLayer : ExternalMultiLed
{

public override void VCL_DestroyIntStorge()
{
	base.VCL_DestroyIntStorge();
}

 /// <summary>
 /// Follows the same rule as MultiLed.MakeVCLInstance: it acts only when m_InUpdate is zero.
 /// </summary>
 public override void MakeVCLInstance(Boolean FromAddRange)
 {
	if( m_InUpdate == 0 )
	{
		
		_VCL_InitializeDefaults( false, false);


		if( !FromAddRange )
			VCL_DestroyIntStorge();
	}
 }

/// <summary>
/// Calls TILMultiLedLayer._LoagVCLLibrary_ first and opens "TILMultiLedLayer" only when Opened is
/// false; the final base call rebuilds States, Elements and InputPins.
/// </summary>
protected void _VCL_InitializeDefaults(Boolean FormInitSection, Boolean Opened)
{
InstrumentLab.Native.TILMultiLedLayer._LoagVCLLibrary_();
{
	if( ! Opened )
		OpenVcl("TILMultiLedLayer", FormInitSection , m_FromDesignMode || ( m_InUpdate == 0) );
	if( Get_VCL_Handle() != 0 )
    {
       var iTILMultiLedLayer = fInInit;
       fInInit = iTILMultiLedLayer;
    }
	 

	base._VCL_InitializeDefaults(FormInitSection, true);
};}


 public MultiLedLayer(IComponent root, Boolean FormInitSection, Boolean __unnamed002) : base(root, FormInitSection, false)
{
Boolean Dummy = false;
try
{
m_InUpdate++;
_VCL_InitializeDefaults(( root != null ), true);
m_InUpdate--;
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}
 public MultiLedLayer(IComponent root, Boolean FormInitSection) : base(root, FormInitSection, false)
{
Boolean Dummy = false;
try
{
m_InUpdate++;
_VCL_InitializeDefaults(( root != null ), false);
m_InUpdate--;
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}

 public MultiLedLayer(Boolean FormInitSection) : base(FormInitSection)
{
Boolean Dummy = false;
try
{
_VCL_InitializeDefaults(FormInitSection, false);
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}
 public MultiLedLayer(IComponent root) : base(root)
{
Boolean Dummy = false;
try
{
m_InUpdate++;
_VCL_InitializeDefaults(( root != null ), false);
m_InUpdate--;
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}
 public MultiLedLayer(Int32 handle) : base(100)
{
Boolean Dummy = false;
try
{
_VCL_InitializeDefaults(false, true);
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}
 public MultiLedLayer() : base(100)
{
Boolean Dummy = false;
try
{
_VCL_InitializeDefaults(false, false);
	Dummy = true;
}
finally
{
	if( !Dummy ) 
	base.Dispose(true);
}
}


}}
