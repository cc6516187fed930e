/*
 * Wraps a native element that draws an angular gauge hand from external data, exposing an OpenWire
 * input pin and a nested AngularGaugeHand for its appearance. Every constructor runs
 * _VCL_InitializeDefaults, which opens the native object when needed, creates and registers the
 * pin, and replaces the hand before the base initialization. The pin is registered and
 * unregistered together with the base pins. Disposal unregisters the pin and then disposes both
 * the pin and the hand.
 */
using System;
using Ixvotix.InstrumentLab.Native;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using Vcl;
using Vcl.Native;
using OpenWire.Proxy;
namespace Ixvotix.InstrumentLab
{
[TypeConverter(typeof(VCLCopmonentConverter))]
[Description(@"Component element drawing external data angular gauge hand.")]
[ToolboxItem(false)]
public class ExternalGaugeHandElement : BasicExternalGaugeHandElement
{
  private SinkPin __m_VCL_InputPin;
  [Category(@"OpenWire")]
  [Description(@"The real or ranged real input pin of the component.")]
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  public SinkPin InputPin
  {
		get
		{
			SinkPin result = __m_VCL_InputPin;
			return result;
		}
		set
		{
			// Assigning wraps the given pin in a new SinkPin owned by this element and registers
			// that wrapper; the getter then returns the wrapper, not value.
			__m_VCL_InputPin = new SinkPin(this, "InputPin", value);
			Pin.OWPinRegister(InputPin);
		}
  }
  private AngularGaugeHand __m_VCL_Hand;
  [Description(@"Specifies the Gauge Hand properties.")]
  [Browsable(true)]
  [Editor(typeof (Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof (UITypeEditor))]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  public AngularGaugeHand Hand
  {
		get
		{
			AngularGaugeHand result = __m_VCL_Hand;
			return result;
		}
		set
		{
			// The previous hand is removed as a child first; then a new hand bound to the Hand
			// property is built from value.
			Remove_VCL_Child(__m_VCL_Hand);
			__m_VCL_Hand = new AngularGaugeHand(this, "Hand", value);
		}
  }
  public override void _VCL_RegisterPins()
  {
	Pin.OWPinRegister(InputPin);
	base._VCL_RegisterPins();
  }
  public override void _VCL_UnRegisterPins()
  {
	Pin.OWPinDeleted(InputPin);
	base._VCL_UnRegisterPins();
  }
  public override void VCL_DestroyIntStorge()
  {
	// The hand's held values are discarded before the element's own.
	__m_VCL_Hand.VCL_DestroyIntStorge();
	base.VCL_DestroyIntStorge();
  }
  public override void MakeVCLInstance([MarshalAs(UnmanagedType.U1)]  bool FromAddRange)
  {
	// Does nothing while m_InUpdate is nonzero. Otherwise it reinitializes the defaults and,
	// unless called from a range add, discards the held storage.
	if(m_InUpdate == 0)
	{
	  _VCL_InitializeDefaults(false, false);
	  if(!(FromAddRange))
	    VCL_DestroyIntStorge();
	}
  }
  protected void _VCL_InitializeDefaults([MarshalAs(UnmanagedType.U1)]  bool FormInitSection, [MarshalAs(UnmanagedType.U1)]  bool Opened)
  {
	// When Opened is true, OpenVcl is skipped; the base call always receives true for Opened,
	// since opening was handled here.
	TILExternalGaugeHandElement._LoagVCLLibrary_();
	if(!(Opened))
	{
	  // The last argument is true in design mode or outside an update. The root-based constructors
	  // raise m_InUpdate first, so for them it is true only in design mode.
	  OpenVcl("TILExternalGaugeHandElement", FormInitSection, (m_FromDesignMode || (m_InUpdate == 0)));
	}
	__m_VCL_InputPin = new SinkPin(this, "InputPin");
	Pin.OWPinRegister(InputPin);
	Remove_VCL_Child(__m_VCL_Hand);
	__m_VCL_Hand = new AngularGaugeHand(this, "Hand");
	base._VCL_InitializeDefaults(FormInitSection, true);
  }
  public ExternalGaugeHandElement(IComponent root, [MarshalAs(UnmanagedType.U1)]  bool FormInitSection, [MarshalAs(UnmanagedType.U1)]  bool __unnamed002) : base(root, FormInitSection, false)
  {
	bool DoneConstructor = false;
	try
	{
	  // m_InUpdate is raised around initialization, and the presence of root, not the
	  // FormInitSection argument, is what gets passed as FormInitSection.
	  m_InUpdate = m_InUpdate + 1;
	  _VCL_InitializeDefaults((root != null), true);
	  m_InUpdate = m_InUpdate - 1;
	  DoneConstructor = true;
	}
	finally
	{
	  if(!(DoneConstructor))
	    base.Dispose(true);
	}
  }
  public ExternalGaugeHandElement(IComponent root, [MarshalAs(UnmanagedType.U1)]  bool FormInitSection) : base(root, FormInitSection, false)
  {
	bool DoneConstructor = false;
	try
	{
	  m_InUpdate = m_InUpdate + 1;
	  _VCL_InitializeDefaults((root != null), false);
	  m_InUpdate = m_InUpdate - 1;
	  DoneConstructor = true;
	}
	finally
	{
	  if(!(DoneConstructor))
	    base.Dispose(true);
	}
  }
  public ExternalGaugeHandElement([MarshalAs(UnmanagedType.U1)]  bool FormInitSection) : base(FormInitSection)
  {
	bool DoneConstructor = false;
	try
	{
	  _VCL_InitializeDefaults(FormInitSection, false);
	  DoneConstructor = true;
	}
	finally
	{
	  if(!(DoneConstructor))
	    base.Dispose(true);
	}
  }
  public ExternalGaugeHandElement(IComponent root) : base(root)
  {
	bool DoneConstructor = false;
	try
	{
	  m_InUpdate = m_InUpdate + 1;
	  _VCL_InitializeDefaults((root != null), false);
	  m_InUpdate = m_InUpdate - 1;
	  DoneConstructor = true;
	}
	finally
	{
	  if(!(DoneConstructor))
	    base.Dispose(true);
	}
  }
  /// <summary>
  /// Passes true for Opened, so OpenVcl is never called for this instance.
  /// </summary>
  public ExternalGaugeHandElement(int Unused001) : base(100)
  {
	bool DoneConstructor = false;
	try
	{
	  _VCL_InitializeDefaults(false, true);
	  DoneConstructor = true;
	}
	finally
	{
	  if(!(DoneConstructor))
	    base.Dispose(true);
	}
  }
  public ExternalGaugeHandElement() : base(100)
  {
	bool DoneConstructor = false;
	try
	{
	  _VCL_InitializeDefaults(false, false);
	  DoneConstructor = true;
	}
	finally
	{
	  if(!(DoneConstructor))
	    base.Dispose(true);
	}
  }
  protected override void Dispose([MarshalAs(UnmanagedType.U1)]  bool Disposing)
  {
	if(Disposing)
	{
	  try
	  {
		if(m_IsDisposed)
		{
		  return;
		}
		// The pin is unregistered before it and the hand are disposed; base.Dispose(true) in the
		// finally block runs even on the early return.
		Pin.OWPinDeleted(InputPin);
		if(__m_VCL_InputPin is IDisposable) ((IDisposable) __m_VCL_InputPin).Dispose();
		if(__m_VCL_Hand is IDisposable) ((IDisposable) __m_VCL_Hand).Dispose();
	  }
	  finally
	  {
		base.Dispose(true);
	  }
	}
	else
	{
	  base.Dispose(false);
	}
  }
}
}
