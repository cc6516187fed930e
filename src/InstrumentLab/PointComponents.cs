/*
 * Wraps native gauge-hand elements as .NET components: each class pairs a native object, reached
 * through a handle, with managed child objects and, in one case, an OpenWire pin. Every
 * constructor runs its class's own _VCL_InitializeDefaults inside a try/finally that disposes the
 * object if setup throws. Each level builds its own children and then chains upward with Opened
 * set to true. Scalar properties (Mode, Value) use the native property when a handle exists and
 * otherwise go to a private temporary storage object. VCL_PopulateStorage and
 * VCL_PopulateFromStorage move values into and out of that storage, and Dispose tears down managed
 * members before the base cleanup.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using OpenWire;
using Ixvotix.InstrumentLab.Native;
using System.Xml.Serialization;

using Microsoft.CSharp;

namespace Ixvotix.InstrumentLab
{
/// <summary>
/// Adds no state of its own; its constructors mirror the base overloads and each runs this level's
/// initialization.
/// </summary>
[ToolboxItem( false )]
[Description( "Abstract base class for gauge hand component elements." )]
public class BasicGaugeHand : Ixvotix.SignalLab.DrawComponentElement
{
#region !text

/// <summary>
/// Only forwards to the base; derived classes override it to discard their own cached storage
/// first.
/// </summary>
public override void VCL_DestroyIntStorge()
{
base.VCL_DestroyIntStorge();
}

/// <summary>
/// Ignores its Opened argument and always passes true to the base. The method is non-virtual and
/// hides the base one, so each constructor runs the version declared in its own class.
/// </summary>
protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
{
base._VCL_InitializeDefaults( FormInitSection, /* Opened */ true );
}

/// <summary>
/// The third parameter is unused; this overload initializes with Opened true. m_InUpdate is raised
/// around the call so checks such as the one in MakeVCLInstance treat the object as still being
/// built.
/// </summary>
public BasicGaugeHand( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) :
    base( root, FormInitSection, false )
{
// If initialization throws, Success stays false, the finally block releases the partly built
// object through the base Dispose, and the exception still propagates.
bool Success = false;
try
{
++m_InUpdate;
_VCL_InitializeDefaults( root != null, /* Opened */ true );
--m_InUpdate;
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

public BasicGaugeHand( System.ComponentModel.IComponent root, bool FormInitSection ) :
    base( root, FormInitSection, false )
{
bool Success = false;
try
{
++m_InUpdate;
_VCL_InitializeDefaults( root != null, /* Opened */ false );
--m_InUpdate;
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

public BasicGaugeHand( bool FormInitSection ) :
    base( FormInitSection )
{
bool Success = false;
try
{
_VCL_InitializeDefaults( FormInitSection, /* Opened */ false );
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

public BasicGaugeHand( System.ComponentModel.IContainer container ) :
    base( container )
{
bool Success = false;
try
{
++m_InUpdate;
_VCL_InitializeDefaults( container != null, /* Opened */ false );
--m_InUpdate;
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

public BasicGaugeHand( System.ComponentModel.IComponent root ) :
    base( root )
{
bool Success = false;
try
{
++m_InUpdate;
_VCL_InitializeDefaults( root != null, /* Opened */ false );
--m_InUpdate;
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

/// <summary>
/// The argument is ignored and 100 is always passed to the base; initialization runs with Opened
/// true and without raising m_InUpdate.
/// </summary>
public BasicGaugeHand( int unnamedArg001 ) : base( 100 )
{
bool Success = false;
try
{
_VCL_InitializeDefaults( /* FormInitSection */ false, /* Opened */ true );
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

/// <summary>
/// Same base call as the int overload, but initializes with Opened false.
/// </summary>
public BasicGaugeHand() : base( 100 )
{
bool Success = false;
try
{
_VCL_InitializeDefaults( /* FormInitSection */ false, /* Opened */ false );
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

#endregion !text

} // !class

[ToolboxItem( false )]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[Description( "Component element drawing internal data min or max angular gauge hand." )]
public class GaugeMinMaxHandElement : BasicGaugeHand
{
#region !text

// Declarations
private OpenWire.Proxy.SinkPin __m_VCL_ResetPin;
AngularGaugeHand __m_VCL_Hand;
    GaugeMinMaxAutoReset __m_VCL_AutoReset;
#region VCL Storage

/// <summary>
/// Caches property values while there is no native handle; each VclTmpStorage slot tracks whether
/// it has been assigned.
/// </summary>
private class __T_VCL_TMP_STORAGE__
{
public Vcl.VclTmpStorage<GaugeMinMaxMode> Mode;
}

/// <summary>
/// While this is non-null, Mode reads and writes go here instead of to the native object.
/// </summary>
__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
#endregion VCL Storage
#region Virtuals
#region VCL Storage

public override bool Get_Has_Storage()
{
bool Result = ( __VCL_TMP_Storage__ != null );
return( Result );
}

/// <summary>
/// With a handle, it copies the live Mode into new storage so the value survives if the native
/// object goes away. Without a handle, the storage is created empty. Storage that already exists is
/// left untouched.
/// </summary>
public override void VCL_PopulateStorage( bool InvalidateHandle )
{
if( __VCL_TMP_Storage__ == null )
{
    __T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();

if( Get_Own_Handle() != 0 )
    {
    Storage.Mode. Set( this.Mode );
    }


__VCL_TMP_Storage__ = Storage;
}

base.VCL_PopulateStorage( InvalidateHandle );
}

/// <summary>
/// The field is cleared before Mode is applied, because the Mode setter writes to storage whenever
/// storage exists. Clearing it sends the value to the native property instead. An unassigned slot
/// leaves the native value as it is.
/// </summary>
public override void VCL_PopulateFromStorage()
{
if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
{
__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
__VCL_TMP_Storage__ = null;

if( Storage.Mode.IsAssigned() )
    this.Mode = Storage.Mode.Get();
(Storage as IDisposable)?.Dispose();
}

base.VCL_PopulateFromStorage();
}
#endregion VCL Storage
#endregion Virtuals


#region Properties

#region ResetPin

[Browsable(true)]
[Category( "OpenWire" )]
[Description( "The Reset Input Pin of the component." )]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
public OpenWire.Proxy.SinkPin ResetPin
{
    get
    {
    return( __m_VCL_ResetPin );
    }
    set
    {
// The assigned pin is passed into a new SinkPin bound to this component under the name "ResetPin",
// and the new pin is registered.
__m_VCL_ResetPin = new OpenWire.Proxy.SinkPin( this, "ResetPin", value );
	OpenWire.Proxy.Pin.OWPinRegister( ResetPin );
    }
}
#endregion ResetPin
#region Hand

[Description( "Specifies the Gauge Hand properties." )]
[Editor( typeof( Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Browsable(true)]
public AngularGaugeHand Hand
{
    get
    {
    return( __m_VCL_Hand );
    }
    set
    {
    // The current child is removed from this element before a replacement built from the assigned
    // value takes its place.
    Remove_VCL_Child( __m_VCL_Hand );
__m_VCL_Hand = new AngularGaugeHand( this, "Hand", value );
    }
}
#endregion Hand
#region AutoReset

[Description( "Specifies if the hand will auto reset." )]
[Editor( typeof( Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Browsable(true)]
public GaugeMinMaxAutoReset AutoReset
{
    get
    {
    return( __m_VCL_AutoReset );
    }
    set
    {
    Remove_VCL_Child( __m_VCL_AutoReset );
__m_VCL_AutoReset = new GaugeMinMaxAutoReset( this, "AutoReset", value );
    }
}
#endregion AutoReset
#region Mode

[Description( "Specifies the Min/Max mode." )]
[Editor( typeof( Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Browsable(true)]
[DefaultValue( GaugeMinMaxMode.MinMax )]
public GaugeMinMaxMode Mode
{
get
{
	// Lookup order is cached storage, then the native integer property, then MinMax when neither
	// exists.
	if( __VCL_TMP_Storage__ != null )
	    return __VCL_TMP_Storage__.Mode.Get();
	else
	    if( Get_Own_Handle() != 0 )
	        return (GaugeMinMaxMode)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Mode" );
	    else
	        return GaugeMinMaxMode.MinMax;
}
set
{
// Writing before a handle exists creates storage, so the value is cached until
// VCL_PopulateFromStorage applies it.
if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
    {
__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    }

if( __VCL_TMP_Storage__ != null )
    __VCL_TMP_Storage__.Mode.Set( value );
else
    Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Mode", (Int32)value );
}
}
#endregion Mode
#endregion Properties

#region Methods

    public void Reset()
    {
// Goes straight to the native object with this element's own handle; nothing is cached.
TILGaugeMinMaxHandElement.Reset( Get_Own_Handle() );
    }
#endregion Methods

// Methods
public override void _VCL_RegisterPins()
{
// The pin is registered before the base pins; unregistering below follows the same order.
OpenWire.Proxy.Pin.OWPinRegister( ResetPin );
base._VCL_RegisterPins();
}

public override void _VCL_UnRegisterPins()
{
OpenWire.Proxy.Pin.OWPinDeleted( ResetPin );
base._VCL_UnRegisterPins();
}

/// <summary>
/// Drops cached values without applying them, has the Hand and AutoReset children do the same, then
/// runs the base.
/// </summary>
public override void VCL_DestroyIntStorge()
{
if( __VCL_TMP_Storage__ != null )
    {
    (__VCL_TMP_Storage__ as IDisposable)?.Dispose();
    __VCL_TMP_Storage__ = null;
    }

    __m_VCL_Hand?.VCL_DestroyIntStorge();
    __m_VCL_AutoReset?.VCL_DestroyIntStorge();

base.VCL_DestroyIntStorge();
}

public override void MakeVCLInstance( bool FromAddRange )
{
// Acts only outside a constructor's initialization, when m_InUpdate is zero. It re-runs this
// level's initialization with Opened false, which opens a native instance and rebuilds the pin and
// children. Unless the call comes from an AddRange path, cached storage is then discarded.
if( m_InUpdate == 0 )
    { // if( m_InUpdate == 0 )
    _VCL_InitializeDefaults( false, false );
    if( !FromAddRange )
        VCL_DestroyIntStorge();
    } // if( m_InUpdate == 0 )
}

protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
{
// The native library is loaded before OpenVcl is asked for a "TILGaugeMinMaxHandElement" instance.
TILGaugeMinMaxHandElement._LoagVCLLibrary_();
if( !Opened )
{
// The third argument is true in design mode or when no constructor has raised m_InUpdate. For
// example, the (root, FormInitSection) constructor passes false unless m_FromDesignMode is set.
OpenVcl( "TILGaugeMinMaxHandElement", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ));
}

__m_VCL_ResetPin = new OpenWire.Proxy.SinkPin( this, "ResetPin" );
	OpenWire.Proxy.Pin.OWPinRegister( ResetPin );

// Existing children are removed first, so repeated initialization such as from MakeVCLInstance
// replaces them instead of leaving the previous ones attached.
Remove_VCL_Child( __m_VCL_Hand );
__m_VCL_Hand = new AngularGaugeHand( this, "Hand" );
Remove_VCL_Child( __m_VCL_AutoReset );
__m_VCL_AutoReset = new GaugeMinMaxAutoReset( this, "AutoReset" );
// Passes Opened true because opening has already been handled at this level.
base._VCL_InitializeDefaults( FormInitSection, /* Opened */ true );
}

/// <summary>
/// The base builds its own level first; this level then initializes with Opened true, so OpenVcl is
/// skipped.
/// </summary>
public GaugeMinMaxHandElement( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) :
    base( root, FormInitSection, false )
{
bool Success = false;
try
{
++m_InUpdate;
_VCL_InitializeDefaults( root != null, /* Opened */ true );
--m_InUpdate;
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

/// <summary>
/// Opens a native instance. Because m_InUpdate is raised, OpenVcl's third argument depends only on
/// m_FromDesignMode.
/// </summary>
public GaugeMinMaxHandElement( System.ComponentModel.IComponent root, bool FormInitSection ) :
    base( root, FormInitSection, false )
{
bool Success = false;
try
{
++m_InUpdate;
_VCL_InitializeDefaults( root != null, /* Opened */ false );
--m_InUpdate;
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

public GaugeMinMaxHandElement( bool FormInitSection ) :
    base( FormInitSection )
{
bool Success = false;
try
{
_VCL_InitializeDefaults( FormInitSection, /* Opened */ false );
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

public GaugeMinMaxHandElement( System.ComponentModel.IComponent root ) :
    base( root )
{
bool Success = false;
try
{
++m_InUpdate;
_VCL_InitializeDefaults( root != null, /* Opened */ false );
--m_InUpdate;
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

/// <summary>
/// OpenVcl is skipped here. m_InUpdate stays zero, so a later MakeVCLInstance call can open the
/// instance.
/// </summary>
public GaugeMinMaxHandElement( int unnamedArg001 ) : base( 100 )
{
bool Success = false;
try
{
_VCL_InitializeDefaults( /* FormInitSection */ false, /* Opened */ true );
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

/// <summary>
/// Opens the native instance right away; m_InUpdate is zero, so OpenVcl's third argument is true.
/// </summary>
public GaugeMinMaxHandElement() : base( 100 )
{
bool Success = false;
try
{
_VCL_InitializeDefaults( /* FormInitSection */ false, /* Opened */ false );
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

#endregion !text
  #region Destructor

private void DestroyMembers()
{
// Returns at once if already disposed. The pin is reported deleted to OpenWire before it is
// disposed.
if( m_IsDisposed )
    return;

if( __VCL_TMP_Storage__ != null )
    (__VCL_TMP_Storage__ as IDisposable)?.Dispose();

	OpenWire.Proxy.Pin.OWPinDeleted( ResetPin );
(__m_VCL_ResetPin as IDisposable)?.Dispose();
__m_VCL_Hand?.Dispose();
__m_VCL_AutoReset?.Dispose();
}

protected override void Dispose( bool disposing )
{
// Base cleanup sits in finally so it runs even if member teardown throws. The disposing-false path
// leaves managed members untouched.
if( disposing )
{
try
{
    DestroyMembers();
}
finally
{
base.Dispose( true );
}
}
else
    base.Dispose( false );
}

#endregion
} // !class

/// <summary>
/// Adds a double Value, cached the same way as Mode above, and a Range child. Initialization at
/// this level never calls OpenVcl.
/// </summary>
[ToolboxItem( false )]
[Description( "Abstract base class for external gauge hand component elements." )]
public class BasicExternalGaugeHandElement : BasicGaugeHand
{
#region !text

// Declarations
GaugeHandMinMax __m_VCL_Range;
private class __T_VCL_TMP_STORAGE__
{
public Vcl.VclTmpStorage<double> Value;
}

__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
#region VCL Storage
public override bool Get_Has_Storage()
{
bool Result = ( __VCL_TMP_Storage__ != null );
return( Result );
}

public override void VCL_PopulateStorage( bool InvalidateHandle )
{
if( __VCL_TMP_Storage__ == null )
{
    __T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();

if( Get_Own_Handle() != 0 )
    {
    Storage.Value. Set( this.Value );
    }


__VCL_TMP_Storage__ = Storage;
}

base.VCL_PopulateStorage( InvalidateHandle );
}

public override void VCL_PopulateFromStorage()
{
// Storage is cleared before assigning so the Value setter writes to the native property rather
// than back into the cache.
if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
{
__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
__VCL_TMP_Storage__ = null;

if( Storage.Value.IsAssigned() )
    this.Value = Storage.Value.Get();
(Storage as IDisposable)?.Dispose();
}

base.VCL_PopulateFromStorage();
}
#endregion VCL Storage
#region Property Range

[Description( "Specifies an optional Min/Max range for the hand." )]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Browsable(true)]
[Editor( typeof( Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
public GaugeHandMinMax Range
{
    get
    {
    return( __m_VCL_Range );
    }
    set
    {
    Remove_VCL_Child( __m_VCL_Range );
__m_VCL_Range = new GaugeHandMinMax( this, "Range", value );
    }
}
#endregion Range
#region Property Value

[Description( "Specifies the value of the component." )]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Browsable(true)]
[Editor( typeof( Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
public double Value
{
    get
    {
	// Lookup order is cached storage, then the native double property, then 0 when neither exists.
	if( __VCL_TMP_Storage__ != null )
	    return __VCL_TMP_Storage__.Value.Get();
	else
	    if( Get_Own_Handle() != 0 )
	        return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Value" );
	    else
	        return 0;
    }
    set
    {
// A write with no handle and no storage creates storage, so the value is kept until
// VCL_PopulateFromStorage applies it.
if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
    {
__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    }

if( __VCL_TMP_Storage__ != null )
    __VCL_TMP_Storage__.Value.Set( value );
else
    Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Value", value );
    }
}
#endregion Value
// Methods
public override void VCL_DestroyIntStorge()
{
// Discards cached Value without applying it, has Range do the same, then runs the base.
if( __VCL_TMP_Storage__ != null )
    {
    (__VCL_TMP_Storage__ as IDisposable)?.Dispose();
    __VCL_TMP_Storage__ = null;
    }

    __m_VCL_Range?.VCL_DestroyIntStorge();

base.VCL_DestroyIntStorge();
}

/// <summary>
/// Only replaces the Range child; there is no library load or OpenVcl call at this level.
/// </summary>
protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
{

Remove_VCL_Child( __m_VCL_Range );
__m_VCL_Range = new GaugeHandMinMax( this, "Range" );
base._VCL_InitializeDefaults( FormInitSection, /* Opened */ true );
}

public BasicExternalGaugeHandElement( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) :
    base( root, FormInitSection, false )
{
bool Success = false;
try
{
++m_InUpdate;
_VCL_InitializeDefaults( root != null, /* Opened */ true );
--m_InUpdate;
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

public BasicExternalGaugeHandElement( System.ComponentModel.IComponent root, bool FormInitSection ) :
    base( root, FormInitSection, false )
{
bool Success = false;
try
{
++m_InUpdate;
_VCL_InitializeDefaults( root != null, /* Opened */ false );
--m_InUpdate;
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

public BasicExternalGaugeHandElement( bool FormInitSection ) :
    base( FormInitSection )
{
bool Success = false;
try
{
_VCL_InitializeDefaults( FormInitSection, /* Opened */ false );
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

public BasicExternalGaugeHandElement( System.ComponentModel.IContainer container ) :
    base( container )
{
bool Success = false;
try
{
++m_InUpdate;
_VCL_InitializeDefaults( container != null, /* Opened */ false );
--m_InUpdate;
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

public BasicExternalGaugeHandElement( System.ComponentModel.IComponent root ) :
    base( root )
{
bool Success = false;
try
{
++m_InUpdate;
_VCL_InitializeDefaults( root != null, /* Opened */ false );
--m_InUpdate;
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

public BasicExternalGaugeHandElement( int unnamedArg001 ) : base( 100 )
{
bool Success = false;
try
{
_VCL_InitializeDefaults( /* FormInitSection */ false, /* Opened */ true );
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

public BasicExternalGaugeHandElement() : base( 100 )
{
bool Success = false;
try
{
_VCL_InitializeDefaults( /* FormInitSection */ false, /* Opened */ false );
Success = true;
}
finally
{
if( !Success )
base.Dispose( /* disposing */ true );
}
}

#endregion !text
  #region Destructor

private void DestroyMembers()
{
// Returns at once if already disposed; otherwise releases cached storage and the Range child.
if( m_IsDisposed )
    return;

if( __VCL_TMP_Storage__ != null )
    (__VCL_TMP_Storage__ as IDisposable)?.Dispose();

__m_VCL_Range?.Dispose();
}

protected override void Dispose( bool disposing )
{
// Member teardown runs in try so base.Dispose(true) still follows if it throws.
if( disposing )
{
try
{
    DestroyMembers();
}
finally
{
base.Dispose( true );
}
}
else
    base.Dispose( false );
}

#endregion
} // !class

} // Ixvotix.InstrumentLab
