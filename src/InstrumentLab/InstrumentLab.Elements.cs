/*
 * Wraps three native element controls as designer components. Each one loads and opens its native
 * type by name, and LevelLedElement and ExternalLevelLedElement each own a Position child and a
 * Size child bound to the owner under those property names. ExternalLevelLedMatrixLayer derives
 * from ExternalLevelLedElement and reuses its children. It only opens its own native type before
 * chaining to the base initializer with Opened true. Every constructor runs
 * _VCL_InitializeDefaults inside a try that disposes the base and rethrows on failure, and the
 * constructors taking a root hold m_InUpdate raised during that call. Storage teardown and
 * disposal both handle Position and Size before the base.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Vcl;
using Ixvotix.SignalLab;
using Ixvotix.InstrumentLab.Native;

namespace Ixvotix.InstrumentLab
{

[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[System.ComponentModel.Description("Component element drawing internal data LED control with gradually changing intensity and/or color based on the input value.")]
public class LevelLedElement : BasicLevelLedElement
{
	/// <summary>
	/// Replaced, never mutated in place, by the Position setter and by _VCL_InitializeDefaults,
	/// each time after Remove_VCL_Child detaches the previous instance.
	/// </summary>
	private Ixvotix.SignalLab.ElementOffsets __m_VCL_Position;
	private Ixvotix.SignalLab.Element2DSize __m_VCL_Size;

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("Specifies the X,Y position of the element.")]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public Ixvotix.SignalLab.ElementOffsets Position
	{
		get { return __m_VCL_Position; }
		set
		{
			// The old child is detached first, then a new ElementOffsets is built from value,
			// bound to this owner under "Position", so the stored object is a new instance rather
			// than value itself.
			Remove_VCL_Child(__m_VCL_Position);
			__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position", value);
		}
	}

	[System.ComponentModel.Description("Specifies the size of the element.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public Ixvotix.SignalLab.Element2DSize Size
	{
		get { return __m_VCL_Size; }
		set
		{
			Remove_VCL_Child(__m_VCL_Size);
			__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize(this, "Size", value);
		}
	}

	/// <summary>
	/// Tears down the children's storage before the base's. The fields are dereferenced without a
	/// null check because every constructor fills them through _VCL_InitializeDefaults.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		__m_VCL_Position.VCL_DestroyIntStorge();
		__m_VCL_Size.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Does nothing while m_InUpdate is nonzero, as inside the root-taking constructors. Otherwise
	/// it reinitializes defaults with a fresh OpenVcl, and unless FromAddRange is true it then
	/// destroys internal storage.
	/// </summary>
	public override void MakeVCLInstance(bool FromAddRange)
	{
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults(false, false);
			if( ! FromAddRange )
				VCL_DestroyIntStorge();
		}
	}

	/// <summary>
	/// The third OpenVcl argument is false only at runtime inside an update bracket:
	/// m_FromDesignMode false with m_InUpdate 1 gives false, while design mode gives true
	/// regardless. With Opened true the native open is skipped, but Position and Size are still
	/// reset to fresh defaults before the base initializer runs with Opened true.
	/// </summary>
	protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
	{
		Ixvotix.InstrumentLab.Native.TILLevelLedElement._LoagVCLLibrary_();
		if( ! Opened )
			OpenVcl("TILLevelLedElement", FormInitSection, !((! m_FromDesignMode) && (m_InUpdate != 0)));
		if( Get_VCL_Handle() != 0 )
			fInInit = fInInit;
		Remove_VCL_Child(__m_VCL_Position);
		__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position");
		Remove_VCL_Child(__m_VCL_Size);
		__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize(this, "Size");
		base._VCL_InitializeDefaults(FormInitSection, true);
	}

	/// <summary>
	/// Passes Opened true, so this constructor never calls OpenVcl itself. FormInitSection for
	/// initialization comes from root != null, not from the flags.
	/// </summary>
	public LevelLedElement(IComponent root, bool FormInitSection, bool FormInitSection2) : base(root, FormInitSection, false)
	{
		try
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( root != null, true);
			-- m_InUpdate;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	/// <summary>
	/// Opens the native type while m_InUpdate is raised, so at runtime OpenVcl receives false as
	/// its third argument.
	/// </summary>
	public LevelLedElement(IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
	{
		try
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( root != null, false);
			-- m_InUpdate;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	/// <summary>
	/// No update bracket here, so m_InUpdate stays as the base left it when OpenVcl is evaluated.
	/// </summary>
	public LevelLedElement(bool FormInitSection) : base(FormInitSection)
	{
		try
		{
			_VCL_InitializeDefaults(FormInitSection, false);
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public LevelLedElement(IComponent root) : base(root)
	{
		try
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( root != null, false);
			-- m_InUpdate;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	/// <summary>
	/// Chains to base(100) and initializes with Opened true, skipping OpenVcl but still creating
	/// default Position and Size children.
	/// </summary>
	public LevelLedElement(int Type) : base(100)
	{
		try
		{
			_VCL_InitializeDefaults(false, true);
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	/// <summary>
	/// Chains to base(100) and opens the native type with FormInitSection false.
	/// </summary>
	public LevelLedElement() : base(100)
	{
		try
		{
			_VCL_InitializeDefaults(false, false);
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	/// <summary>
	/// Returns at once if already disposed. Otherwise each child is disposed through IDisposable
	/// only when non-null.
	/// </summary>
	private void DisposeElementData()
	{
		if( m_IsDisposed )
			return;

		IDisposable position = __m_VCL_Position;
		if( position != null )
			position.Dispose();
		IDisposable size = __m_VCL_Size;
		if( size != null )
			size.Dispose();
	}

	/// <summary>
	/// The children go first, and base.Dispose(true) sits in finally so it still runs if a child's
	/// Dispose throws. The finalizer path (disposing false) leaves the children untouched.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if( disposing )
			try
			{
				DisposeElementData();
			}
			finally
			{
				base.Dispose(true);
			}
		else
			base.Dispose(false);
	}
};  // LevelLedElement

/// <summary>
/// Same structure as LevelLedElement, but built over ExternalLevelLed and opening the native type
/// TILExternalLevelLedElement.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[System.ComponentModel.Description("Component element drawing external data LED control with gradually changing intensity and/or color based on the input value.")]
public class ExternalLevelLedElement : ExternalLevelLed
{
	/// <summary>
	/// Follows the same replacement rules as the Position child above: detached via
	/// Remove_VCL_Child and rebuilt, never edited in place.
	/// </summary>
	private Ixvotix.SignalLab.ElementOffsets __m_VCL_Position;
	private Ixvotix.SignalLab.Element2DSize __m_VCL_Size;

	[System.ComponentModel.Description("Specifies the X,Y position of the element.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public Ixvotix.SignalLab.ElementOffsets Position
	{
		get { return __m_VCL_Position; }
		set
		{
			Remove_VCL_Child(__m_VCL_Position);
			__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position", value);
		}
	}

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Specifies the size of the element.")]
	public Ixvotix.SignalLab.Element2DSize Size
	{
		get { return __m_VCL_Size; }
		set
		{
			Remove_VCL_Child(__m_VCL_Size);
			__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize(this, "Size", value);
		}
	}

	public override void VCL_DestroyIntStorge()
	{
		__m_VCL_Position.VCL_DestroyIntStorge();
		__m_VCL_Size.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	public override void MakeVCLInstance(bool FromAddRange)
	{
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults(false, false);
			if( ! FromAddRange )
				VCL_DestroyIntStorge();
		}
	}

	/// <summary>
	/// The matrix layer calls this with Opened true. In that case it only reloads the library and
	/// rebuilds Position and Size, leaving the already-opened native object in place.
	/// </summary>
	protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
	{
		Ixvotix.InstrumentLab.Native.TILExternalLevelLedElement._LoagVCLLibrary_();
		if( ! Opened )
			OpenVcl("TILExternalLevelLedElement", FormInitSection, !((! m_FromDesignMode) && (m_InUpdate != 0)));
		if( Get_VCL_Handle() != 0 )
			fInInit = fInInit;
		Remove_VCL_Child(__m_VCL_Position);
		__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position");
		Remove_VCL_Child(__m_VCL_Size);
		__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize(this, "Size");
		base._VCL_InitializeDefaults(FormInitSection, true);
	}

	public ExternalLevelLedElement(IComponent root, bool FormInitSection, bool FormInitSection2) : base(root, FormInitSection, false)
	{
		try
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( root != null, true);
			-- m_InUpdate;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public ExternalLevelLedElement(IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
	{
		try
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( root != null, false);
			-- m_InUpdate;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public ExternalLevelLedElement(bool FormInitSection) : base(FormInitSection)
	{
		try
		{
			_VCL_InitializeDefaults(FormInitSection, false);
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public ExternalLevelLedElement(IComponent root) : base(root)
	{
		try
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( root != null, false);
			-- m_InUpdate;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public ExternalLevelLedElement(int Type) : base(100)
	{
		try
		{
			_VCL_InitializeDefaults(false, true);
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public ExternalLevelLedElement() : base(100)
	{
		try
		{
			_VCL_InitializeDefaults(false, false);
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	private void DisposeElementData()
	{
		if( m_IsDisposed )
			return;

		IDisposable position = __m_VCL_Position;
		if( position != null )
			position.Dispose();
		IDisposable size = __m_VCL_Size;
		if( size != null )
			size.Dispose();
	}

	protected override void Dispose(bool disposing)
	{
		if( disposing )
			try
			{
				DisposeElementData();
			}
			finally
			{
				base.Dispose(true);
			}
		else
			base.Dispose(false);
	}
};  // ExternalLevelLedElement

/// <summary>
/// Adds no fields. Position and Size come from ExternalLevelLedElement, and only the native type
/// that is opened differs.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[System.ComponentModel.Description("Matrix layer drawing LED control with gradually changing intensity and/or color based on the input value.")]
public class ExternalLevelLedMatrixLayer : ExternalLevelLedElement
{
	/// <summary>
	/// Delegates entirely to the base, which tears down the inherited Position and Size storage.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Calls the hiding initializer below, not the inherited one, so a re-instance opens
	/// TILExternalLevelLedMatrixLayer.
	/// </summary>
	public override void MakeVCLInstance(bool FromAddRange)
	{
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults(false, false);
			if( ! FromAddRange )
				VCL_DestroyIntStorge();
		}
	}

	/// <summary>
	/// Hides the base method with new, so only calls made through this type reach it. It opens the
	/// matrix native type, then runs the base version with Opened true, which skips the base
	/// OpenVcl but recreates Position and Size.
	/// </summary>
	protected new void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
	{
		Ixvotix.InstrumentLab.Native.TILExternalLevelLedMatrixLayer._LoagVCLLibrary_();
		if( ! Opened )
			OpenVcl("TILExternalLevelLedMatrixLayer", FormInitSection, !((! m_FromDesignMode) && (m_InUpdate != 0)));
		if( Get_VCL_Handle() != 0 )
			fInInit = fInInit;
		base._VCL_InitializeDefaults(FormInitSection, true);
	}

	/// <summary>
	/// The base constructor first runs its own initializer with Opened true, creating the children.
	/// This body then repeats the work through the matrix version, replacing those children.
	/// </summary>
	public ExternalLevelLedMatrixLayer(IComponent root, bool FormInitSection, bool FormInitSection2) : base(root, FormInitSection, false)
	{
		try
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( root != null, true);
			-- m_InUpdate;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public ExternalLevelLedMatrixLayer(IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
	{
		try
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( root != null, false);
			-- m_InUpdate;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public ExternalLevelLedMatrixLayer(bool FormInitSection) : base(FormInitSection)
	{
		try
		{
			_VCL_InitializeDefaults(FormInitSection, false);
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public ExternalLevelLedMatrixLayer(IComponent root) : base(root)
	{
		try
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( root != null, false);
			-- m_InUpdate;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	/// <summary>
	/// base(100) reaches ExternalLevelLedElement(int), which builds the children without opening.
	/// Because Opened is true here too, this constructor opens no native object at all.
	/// </summary>
	public ExternalLevelLedMatrixLayer(int Type) : base(100)
	{
		try
		{
			_VCL_InitializeDefaults(false, true);
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	/// <summary>
	/// Trace: base(100) creates the children without OpenVcl, then this body opens
	/// TILExternalLevelLedMatrixLayer and the base initializer rebuilds Position and Size once
	/// more.
	/// </summary>
	public ExternalLevelLedMatrixLayer() : base(100)
	{
		try
		{
			_VCL_InitializeDefaults(false, false);
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}
};  // ExternalLevelLedMatrixLayer

}	/* namespace InstrumentLab */
