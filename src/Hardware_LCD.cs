/*
 * Wraps native property objects for the parts of a segment-display clock. Each class here owns
 * child property objects (Points, Size, Font, AmPosition, PmPosition, Separator). Every
 * constructor creates them with this object as container and a fixed property name, and Dispose
 * releases them before the base. A property setter hands the old child to Remove_VCL_Child and
 * builds a fresh child from the assigned value. MillisecondsClockSection has no child of its own
 * but adds two scalar properties. They are read and written on the native handle when one exists
 * and held in a private temporary storage otherwise; VCL_PopulateStorage snapshots them and
 * VCL_PopulateFromStorage writes them back.
 */
namespace Ixvotix
{
namespace InstrumentLab
{

/// <summary>
/// Extends SegmentSeparator with a single child, a Points collection, which is created in every
/// constructor and lives until this object is disposed.
/// </summary>
[System.ComponentModel.Description("Segment clock separator properties class.")]
[System.ComponentModel.ToolboxItem(false)]
public class SegmentClockSeparator : Ixvotix.InstrumentLab.SegmentSeparator
{
    /// <summary>
    /// Assigned by every constructor and replaced by the Points setter; it is null only when a
    /// constructor threw before the assignment, which is why DisposeChildren tests it.
    /// </summary>
    private SegmentPoints m_VCL_Points;

    /// <summary>
    /// DesignerSerializationVisibility.Content makes the designer serialize the collection's
    /// contents rather than assign a new Points object, so the setter is not the usual designer
    /// path.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Collection of segment points.")]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
    public SegmentPoints Points
	{
        get
		{
            return m_VCL_Points;
		}

        set
		{
            // The current child goes to Remove_VCL_Child before a new SegmentPoints is built from
            // value under the same name "Points", with this as its container, so the getter
            // returns that new child afterwards.
            this.Remove_VCL_Child(m_VCL_Points);
            m_VCL_Points = new SegmentPoints(this, "Points", value);
		}
	}

    /// <summary>
    /// Storage is torn down child first, then base; the other classes here keep the same order.
    /// Construction must have completed, because m_VCL_Points is dereferenced without a null check.
    /// </summary>
    public override void VCL_DestroyIntStorge() 
    {
        m_VCL_Points.VCL_DestroyIntStorge();
        base.VCL_DestroyIntStorge();
    }

	/// <summary>
	/// If creating Points throws, succeeded stays false and the finally block disposes the already
	/// built base part; the exception still reaches the caller, since finally does not catch it.
	/// </summary>
	public SegmentClockSeparator(int handle) : base(handle)
	{
		bool succeeded = false;
		try
		{
			m_VCL_Points = new SegmentPoints(this, "Points");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public SegmentClockSeparator(Vcl.IVclContainer container, int handle, SegmentClockSeparator other) : base(container, handle, other)
	{
		// The base receives other as well and copies its own state from it, while this constructor
		// seeds only Points from other.Points.
		bool succeeded = false;
		try
		{
            // With no source object, Points is created with its defaults.
            if(other == null)
			{
                m_VCL_Points = new SegmentPoints(this, "Points");
                succeeded = true;
                return;
			}
			// other.Points is passed to the new child, which is created under this object rather
			// than under other.
			m_VCL_Points = new SegmentPoints(this, "Points", other.Points);
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public SegmentClockSeparator(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
		// Same pattern with a container and a native handle but no source object: Points starts
		// with its defaults.
		bool succeeded = false;
		try
		{
			m_VCL_Points = new SegmentPoints(this, "Points");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public SegmentClockSeparator(Vcl.IVclContainer container, string property_name, SegmentClockSeparator other) : base(container, property_name, other)
	{
		// Identical to the handle-based copy constructor, except that the base binds this object
		// to the container by property name.
		bool succeeded = false;
		try
		{
            if(other == null)
			{
                m_VCL_Points = new SegmentPoints(this, "Points");
                succeeded = true;
                return;
			}
			m_VCL_Points = new SegmentPoints(this, "Points", other.Points);
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public SegmentClockSeparator(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
		// Container and property name only; Points starts with its defaults.
		bool succeeded = false;
		try
		{
			m_VCL_Points = new SegmentPoints(this, "Points");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public SegmentClockSeparator(Vcl.IVclContainer container) : base(container)
	{
		// Container only; the base decides how this object is bound, and Points starts with its
		// defaults.
		bool succeeded = false;
		try
		{
			m_VCL_Points = new SegmentPoints(this, "Points");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public SegmentClockSeparator() : base()
	{
		// Without a container, Points is still created with this object as its owner.
		bool succeeded = false;
		try
		{
			m_VCL_Points = new SegmentPoints(this, "Points");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	private void DisposeChildren()
	{
		if(m_IsDisposed) // Protect against second call due to exception in destructor
			return;

		// This can be null when a constructor throws part way.
		if(m_VCL_Points != null)
			m_VCL_Points.Dispose();
	}
	//---------------------------------------------------------------------------

    protected override void Dispose(bool Disposing)
    {
		// A managed dispose (true) releases the children inside try and the base inside finally,
		// so the base is released even if a child's Dispose throws; the finalizer path (false)
		// leaves the children untouched and only forwards to the base.
		if(Disposing)
		{
			try
			{
				DisposeChildren();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
			base.Dispose(false);
    }
//---------------------------------------------------------------------------
}
}
}

namespace Ixvotix
{
namespace InstrumentLab
{

/// <summary>
/// Adds a Size child to GPBasicFont and follows the same create, replace and dispose steps as
/// SegmentClockSeparator.
/// </summary>
[System.ComponentModel.Description("Segment font properties class.")]
[System.ComponentModel.ToolboxItem(false)]
public class SegmentFont : Ixvotix.SignalLab.GPBasicFont
{
    /// <summary>
    /// Null only if a constructor threw before assigning it; every other path sets it once in the
    /// constructor and then only through the setter.
    /// </summary>
    private Ixvotix.SignalLab.ElementSize m_VCL_Size;

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Specifies the size of the font.")]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    public Ixvotix.SignalLab.ElementSize Size
	{
        get
		{
            return m_VCL_Size;
		}

        set
		{
            // The old Size goes to Remove_VCL_Child before a new ElementSize is built from value
            // under the name "Size".
            this.Remove_VCL_Child(m_VCL_Size);
            m_VCL_Size = new Ixvotix.SignalLab.ElementSize(this, "Size", value);
		}
	}

    /// <summary>
    /// m_VCL_Size must be non-null here; its storage is destroyed before the base font's storage.
    /// </summary>
    public override void VCL_DestroyIntStorge() 
    {
        m_VCL_Size.VCL_DestroyIntStorge();
        base.VCL_DestroyIntStorge();
    }

	/// <summary>
	/// A throw from ElementSize leaves succeeded false, so the finally block disposes the base and
	/// the exception propagates.
	/// </summary>
	public SegmentFont(int handle) : base(handle)
	{
		bool succeeded = false;
		try
		{
			m_VCL_Size = new Ixvotix.SignalLab.ElementSize(this, "Size");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public SegmentFont(Vcl.IVclContainer container, int handle, SegmentFont other) : base(container, handle, other)
	{
		bool succeeded = false;
		try
		{
            // A null source creates Size with its defaults.
            if(other == null)
			{
                m_VCL_Size = new Ixvotix.SignalLab.ElementSize(this, "Size");
                succeeded = true;
                return;
			}
			// other.Size seeds the new Size, while the base copies the rest of the font from
			// other.
			m_VCL_Size = new Ixvotix.SignalLab.ElementSize(this, "Size", other.Size);
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public SegmentFont(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
		// Handle-based construction without a source: Size starts with its defaults.
		bool succeeded = false;
		try
		{
			m_VCL_Size = new Ixvotix.SignalLab.ElementSize(this, "Size");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public SegmentFont(Vcl.IVclContainer container, string property_name, SegmentFont other) : base(container, property_name, other)
	{
		bool succeeded = false;
		try
		{
            // A null source gives a default Size; otherwise Size is built from other.Size, as in
            // the handle-based copy constructor.
            if(other == null)
			{
                m_VCL_Size = new Ixvotix.SignalLab.ElementSize(this, "Size");
                succeeded = true;
                return;
			}
			m_VCL_Size = new Ixvotix.SignalLab.ElementSize(this, "Size", other.Size);
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public SegmentFont(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
		// Container and property name only; Size starts with its defaults.
		bool succeeded = false;
		try
		{
			m_VCL_Size = new Ixvotix.SignalLab.ElementSize(this, "Size");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public SegmentFont(Vcl.IVclContainer container) : base(container)
	{
		// Container only; Size starts with its defaults.
		bool succeeded = false;
		try
		{
			m_VCL_Size = new Ixvotix.SignalLab.ElementSize(this, "Size");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public SegmentFont() : base()
	{
		// No container; Size is still created with this font as its owner.
		bool succeeded = false;
		try
		{
			m_VCL_Size = new Ixvotix.SignalLab.ElementSize(this, "Size");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	private void DisposeChildren()
	{
		if(m_IsDisposed) // Protect against second call due to exception in destructor
			return;

		// Size can be null when a constructor threw before assigning it.
		if(m_VCL_Size != null)
			m_VCL_Size.Dispose();
	}
	//---------------------------------------------------------------------------

    protected override void Dispose(bool Disposing)
    {
		// Children are released in try and the base in finally; with Disposing false only the base
		// is called.
		if(Disposing)
		{
			try
			{
				DisposeChildren();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
			base.Dispose(false);
    }
//---------------------------------------------------------------------------
}
}
}

namespace Ixvotix
{
namespace InstrumentLab
{

/// <summary>
/// A SegmentSeparator with three children: the text font and separate offsets for the AM and PM
/// text.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Digital clock Am/Pm section properties class.")]
public class DigitalAmPmSection : Ixvotix.InstrumentLab.SegmentSeparator
{
    /// <summary>
    /// Font used for the AM/PM text; a SegmentFont, so it carries its own Size child one level
    /// further down.
    /// </summary>
    private SegmentFont m_VCL_Font;
    /// <summary>
    /// Offsets for the AM and PM text are independent PointOffset children, each registered under
    /// its own property name.
    /// </summary>
    private PointOffset m_VCL_AmPosition;
    private PointOffset m_VCL_PmPosition;

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Specifies the Font of the text.")]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    public SegmentFont Font
	{
        get
		{
            return m_VCL_Font;
		}

        set
		{
            // Each setter hands its current child to Remove_VCL_Child and builds the replacement
            // from value under the same name; the two position setters do the same with
            // PointOffset.
            this.Remove_VCL_Child(m_VCL_Font);
            m_VCL_Font = new SegmentFont(this, "Font", value);
		}
	}

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Specifies the position of the AM text.")]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public PointOffset AmPosition
	{
        get
		{
            return m_VCL_AmPosition;
		}

        set
		{
            this.Remove_VCL_Child(m_VCL_AmPosition);
            m_VCL_AmPosition = new PointOffset(this, "AmPosition", value);
		}
	}

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Specifies the position of the PM text.")]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public PointOffset PmPosition
	{
        get
		{
            return m_VCL_PmPosition;
		}

        set
		{
            this.Remove_VCL_Child(m_VCL_PmPosition);
            m_VCL_PmPosition = new PointOffset(this, "PmPosition", value);
		}
	}

    /// <summary>
    /// Storage is destroyed for Font, AmPosition and PmPosition in that order and only then for the
    /// base, so all three fields must be non-null.
    /// </summary>
    public override void VCL_DestroyIntStorge() 
    {
        m_VCL_Font.VCL_DestroyIntStorge();
        m_VCL_AmPosition.VCL_DestroyIntStorge();
        m_VCL_PmPosition.VCL_DestroyIntStorge();
        base.VCL_DestroyIntStorge();
    }

	/// <summary>
	/// Children are built in the order Font, AmPosition, PmPosition; a throw at any step leaves the
	/// later fields null and sends control to the finally block with succeeded still false.
	/// </summary>
	public DigitalAmPmSection(int handle) : base(handle)
	{
		bool succeeded = false;
		try
		{
			m_VCL_Font = new SegmentFont(this, "Font");
			m_VCL_AmPosition = new PointOffset(this, "AmPosition");
			m_VCL_PmPosition = new PointOffset(this, "PmPosition");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public DigitalAmPmSection(Vcl.IVclContainer container, int handle, DigitalAmPmSection other) : base(container, handle, other)
	{
		bool succeeded = false;
		try
		{
            // A null source gives all three children their defaults.
            if(other == null)
			{
                m_VCL_Font = new SegmentFont(this, "Font");
                m_VCL_AmPosition = new PointOffset(this, "AmPosition");
                m_VCL_PmPosition = new PointOffset(this, "PmPosition");
                succeeded = true;
                return;
			}
			// Each child is seeded from the matching child of other, in the same order as in the
			// default branch.
			m_VCL_Font = new SegmentFont(this, "Font", other.Font);
			m_VCL_AmPosition = new PointOffset(this, "AmPosition", other.AmPosition);
			m_VCL_PmPosition = new PointOffset(this, "PmPosition", other.PmPosition);
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public DigitalAmPmSection(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
		// Handle-based construction without a source: all three children start with their
		// defaults.
		bool succeeded = false;
		try
		{
			m_VCL_Font = new SegmentFont(this, "Font");
			m_VCL_AmPosition = new PointOffset(this, "AmPosition");
			m_VCL_PmPosition = new PointOffset(this, "PmPosition");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public DigitalAmPmSection(Vcl.IVclContainer container, string property_name, DigitalAmPmSection other) : base(container, property_name, other)
	{
		// Same as the handle-based copy constructor, except that the base binds this object by
		// property name.
		bool succeeded = false;
		try
		{
            if(other == null)
			{
                m_VCL_Font = new SegmentFont(this, "Font");
                m_VCL_AmPosition = new PointOffset(this, "AmPosition");
                m_VCL_PmPosition = new PointOffset(this, "PmPosition");
                succeeded = true;
                return;
			}
			m_VCL_Font = new SegmentFont(this, "Font", other.Font);
			m_VCL_AmPosition = new PointOffset(this, "AmPosition", other.AmPosition);
			m_VCL_PmPosition = new PointOffset(this, "PmPosition", other.PmPosition);
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public DigitalAmPmSection(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
		// Container and property name only; all three children start with their defaults.
		bool succeeded = false;
		try
		{
			m_VCL_Font = new SegmentFont(this, "Font");
			m_VCL_AmPosition = new PointOffset(this, "AmPosition");
			m_VCL_PmPosition = new PointOffset(this, "PmPosition");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public DigitalAmPmSection(Vcl.IVclContainer container) : base(container)
	{
		// Container only; all three children start with their defaults.
		bool succeeded = false;
		try
		{
			m_VCL_Font = new SegmentFont(this, "Font");
			m_VCL_AmPosition = new PointOffset(this, "AmPosition");
			m_VCL_PmPosition = new PointOffset(this, "PmPosition");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public DigitalAmPmSection() : base()
	{
		// No container; the three children are still owned by this section.
		bool succeeded = false;
		try
		{
			m_VCL_Font = new SegmentFont(this, "Font");
			m_VCL_AmPosition = new PointOffset(this, "AmPosition");
			m_VCL_PmPosition = new PointOffset(this, "PmPosition");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	private void DisposeChildren()
	{
		if(m_IsDisposed) // Protect against second call due to exception in destructor
			return;

		// Each child is checked separately because construction may have stopped after any of
		// them.
		if(m_VCL_Font != null)
			m_VCL_Font.Dispose();
		if(m_VCL_AmPosition != null)
			m_VCL_AmPosition.Dispose();
		if(m_VCL_PmPosition != null)
			m_VCL_PmPosition.Dispose();
	}
	//---------------------------------------------------------------------------

    protected override void Dispose(bool Disposing)
    {
		// Children are released before the base, and the base is still released if any child's
		// Dispose throws.
		if(Disposing)
		{
			try
			{
				DisposeChildren();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
			base.Dispose(false);
    }
//---------------------------------------------------------------------------
}
}
}

namespace Ixvotix
{
namespace InstrumentLab
{

/// <summary>
/// An optional instrument property holding one Separator child; since that is a
/// SegmentClockSeparator, a section owns a Points collection two levels down.
/// </summary>
[System.ComponentModel.Description("Digital clock section properties class.")]
[System.ComponentModel.ToolboxItem(false)]
public class DigitalClockSection : Ixvotix.SignalLab.OptionalInstrumentProperty
{
    /// <summary>
    /// Null only after a failed constructor; otherwise it is set in every constructor and replaced
    /// by the setter.
    /// </summary>
    private SegmentClockSeparator m_VCL_Separator;

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Specifies the section separator.")]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public SegmentClockSeparator Separator
	{
        get
		{
            return m_VCL_Separator;
		}

        set
		{
            // The old separator goes to Remove_VCL_Child, and the new one is built from value
            // under the name "Separator".
            this.Remove_VCL_Child(m_VCL_Separator);
            m_VCL_Separator = new SegmentClockSeparator(this, "Separator", value);
		}
	}

    /// <summary>
    /// Calling the separator's VCL_DestroyIntStorge also reaches its Points child before this
    /// section's base storage is destroyed.
    /// </summary>
    public override void VCL_DestroyIntStorge() 
    {
        m_VCL_Separator.VCL_DestroyIntStorge();
        base.VCL_DestroyIntStorge();
    }

	/// <summary>
	/// If creating the separator throws, the finally block disposes the base and the exception
	/// propagates.
	/// </summary>
	public DigitalClockSection(int handle) : base(handle)
	{
		bool succeeded = false;
		try
		{
			m_VCL_Separator = new SegmentClockSeparator(this, "Separator");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public DigitalClockSection(Vcl.IVclContainer container, int handle, DigitalClockSection other) : base(container, handle, other)
	{
		bool succeeded = false;
		try
		{
            if(other == null)
			{
                m_VCL_Separator = new SegmentClockSeparator(this, "Separator");
                succeeded = true;
                return;
			}
			// other.Separator seeds the new separator, and that constructor in turn seeds Points
			// from other.Separator.Points.
			m_VCL_Separator = new SegmentClockSeparator(this, "Separator", other.Separator);
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public DigitalClockSection(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
		bool succeeded = false;
		try
		{
			// Handle-based construction without a source: the separator starts with its defaults.
			m_VCL_Separator = new SegmentClockSeparator(this, "Separator");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public DigitalClockSection(Vcl.IVclContainer container, string property_name, DigitalClockSection other) : base(container, property_name, other)
	{
		bool succeeded = false;
		try
		{
            // A null source gives a default separator; otherwise it is copied from
            // other.Separator.
            if(other == null)
			{
                m_VCL_Separator = new SegmentClockSeparator(this, "Separator");
                succeeded = true;
                return;
			}
			m_VCL_Separator = new SegmentClockSeparator(this, "Separator", other.Separator);
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public DigitalClockSection(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
		bool succeeded = false;
		try
		{
			// Container and property name only; the separator starts with its defaults.
			m_VCL_Separator = new SegmentClockSeparator(this, "Separator");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public DigitalClockSection(Vcl.IVclContainer container) : base(container)
	{
		bool succeeded = false;
		try
		{
			// Container only; the separator starts with its defaults.
			m_VCL_Separator = new SegmentClockSeparator(this, "Separator");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public DigitalClockSection() : base()
	{
		bool succeeded = false;
		try
		{
			// No container; the separator is still owned by this section.
			m_VCL_Separator = new SegmentClockSeparator(this, "Separator");
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	private void DisposeChildren()
	{
		if(m_IsDisposed) // Protect against second call due to exception in destructor
			return;

		// Disposing the separator in turn disposes its Points child.
		if(m_VCL_Separator != null)
			m_VCL_Separator.Dispose();
	}
	//---------------------------------------------------------------------------

    protected override void Dispose(bool Disposing)
    {
		// The separator is released before the base; the finalizer path only forwards to the base.
		if(Disposing)
		{
			try
			{
				DisposeChildren();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
			base.Dispose(false);
    }
//---------------------------------------------------------------------------
}
}
}

namespace Ixvotix
{
namespace InstrumentLab
{

/// <summary>
/// A clock section for milliseconds that inherits Separator and adds NumberDigits and Visible.
/// These two values are kept either on the native object or in a private TMP_STORAGE.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Milliseconds clock section properties class.")]
public class MillisecondsClockSection : Ixvotix.InstrumentLab.DigitalClockSection
{
    /// <summary>
    /// When non-null, NumberDigits and Visible are read from and written to this object rather than
    /// the native handle.
    /// </summary>
    private TMP_STORAGE __VCL_TMP_Storage__;

    /// <summary>
    /// Returns true exactly when the temporary storage exists. Constructors ask the container for
    /// this value to decide whether a new section starts in storage mode too.
    /// </summary>
    public override bool Get_Has_Storage()
    {
        return __VCL_TMP_Storage__ != null;
    }

    /// <summary>
    /// Storage is created only once, so repeated calls do not overwrite it. With a handle, the
    /// current native values are copied into it; without one it starts empty. Because the field is
    /// assigned only after the reads, the getters still go to the native handle; assigning first
    /// would make them read the empty storage instead. The base then populates the Separator
    /// subtree.
    /// </summary>
    public override void VCL_PopulateStorage(bool InvalidateHandle)
    {
        if(__VCL_TMP_Storage__ == null)
		{
            TMP_STORAGE VCL_Storage = new TMP_STORAGE();
            if(this.Get_Own_Handle() != 0)
			{
                VCL_Storage.NumberDigits.Set(NumberDigits);
                VCL_Storage.Visible.Set(Visible);
            }
            __VCL_TMP_Storage__ = VCL_Storage;
        }

		base.VCL_PopulateStorage(InvalidateHandle);
	}

    public override void VCL_PopulateFromStorage()
    {
	    // Values are written back only when there is both a handle to write to and storage to read
	    // from; otherwise this level does nothing and only the base runs.
	    if((this.Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null))
		{
            TMP_STORAGE VCL_Storage = __VCL_TMP_Storage__;
            // The field is cleared before the setters run, so each setter takes its native branch
            // instead of writing back into the storage being emptied.
            __VCL_TMP_Storage__ = null;
            // Only slots that were assigned are transferred, so an unset value leaves the native
            // property unchanged.
            if(VCL_Storage.NumberDigits.IsAssigned())
                NumberDigits = VCL_Storage.NumberDigits.Get();
            if(VCL_Storage.Visible.IsAssigned())
                Visible = VCL_Storage.Visible.Get();
            System.IDisposable disposable = VCL_Storage as System.IDisposable;
            if(disposable != null)
                disposable.Dispose();
        }
	    base.VCL_PopulateFromStorage();
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.DefaultValue(3)]
    [System.ComponentModel.Description("Specifies the desired number of digits.")]
    public uint NumberDigits 
	{
        // Lookup order is storage, then native handle, then the constant 3, which matches
        // DefaultValue(3). For example, an object with no handle and no storage reports 3.
        get
		{
            if(__VCL_TMP_Storage__ != null)
                return __VCL_TMP_Storage__.NumberDigits.Get();
            if(this.Get_Own_Handle() != 0)
                return Vcl.Native.Access.VCL_GetCardinalProperty(this.Get_VCL_Handle(), "NumberDigits");
            return 3;
        }

        set
		{
            // With neither a handle nor storage, a storage is created so the value is kept; for
            // example, setting 2 on such an object makes the getter return 2 from storage.
            // Otherwise the value goes to storage if present, else to the native property.
            if((this.Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
                __VCL_TMP_Storage__ = new TMP_STORAGE();

            if(__VCL_TMP_Storage__ != null)
                __VCL_TMP_Storage__.NumberDigits.Set(value);
            else
                Vcl.Native.Access.VCL_SetCardinalProperty(this.Get_VCL_Handle(), "NumberDigits", value);
        }
    }

    /// <summary>
    /// Same three-way lookup as NumberDigits, with false as the fallback, matching
    /// DefaultValue(false).
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.DefaultValue(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    public bool Visible 
	{
        get
		{
            if(__VCL_TMP_Storage__ != null)
                return __VCL_TMP_Storage__.Visible.Get();
            else if(this.Get_Own_Handle() != 0)
                return Vcl.Native.Access.VCL_GetIntegerProperty(this.Get_VCL_Handle(), "Visible") == 0 ? false : true;

            return false;
        }

        set
		{
            // Like NumberDigits, a write with no handle and no storage creates the storage, and a
            // write with a handle and no storage goes to the native property as 1 for true and 0
            // for false.
            if((this.Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
                __VCL_TMP_Storage__ = new TMP_STORAGE();

            if(__VCL_TMP_Storage__ != null)
                __VCL_TMP_Storage__.Visible.Set(value);
            else
                Vcl.Native.Access.VCL_SetIntegerProperty(this.Get_VCL_Handle(), "Visible", value != false ? 1 : 0);
        }
    }

    /// <summary>
    /// Drops the storage without writing its values to the native object, then continues with the
    /// base, which reaches the Separator subtree.
    /// </summary>
    public override void VCL_DestroyIntStorge() 
    {
        if(__VCL_TMP_Storage__ != null)
		{
            System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
            if(disposable != null)
                disposable.Dispose();
            __VCL_TMP_Storage__ = null;
        }
        base.VCL_DestroyIntStorge();
    }

	/// <summary>
	/// Starts without storage; a later set while no handle is owned creates it on demand.
	/// </summary>
	public MillisecondsClockSection(int handle) : base(handle)
	{
	}
	//---------------------------------------------------------------------------

	public MillisecondsClockSection(Vcl.IVclContainer container, int handle, MillisecondsClockSection other) : base(container, handle, other)
	{
		bool succeeded = false;
		try
		{
            // Storage mode follows the container: if the container holds storage, this section
            // starts with an empty one, so the values copied below land in it.
            if(container.Get_Has_Storage())
                __VCL_TMP_Storage__ = new TMP_STORAGE();
            // With a null source, the section keeps its defaults; the base has already built a
            // default Separator.
            if(other == null)
			{
                succeeded = true;
                return;
			}
            // If other holds storage, only its assigned slots are copied; if not, but it reports
            // storage or owns a handle, its getters supply the values; with neither, nothing is
            // copied.
            if(other.__VCL_TMP_Storage__ != null)
			{
                if(other.__VCL_TMP_Storage__.NumberDigits.IsAssigned())
                    NumberDigits = other.__VCL_TMP_Storage__.NumberDigits.Get();
                if(other.__VCL_TMP_Storage__.Visible.IsAssigned())
                    Visible = other.__VCL_TMP_Storage__.Visible.Get();
            }
            else if(other.Get_Has_Storage() || (other.Get_Own_Handle() != 0))
			{
                NumberDigits = other.NumberDigits;
                Visible = other.Visible;
            }
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public MillisecondsClockSection(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
		bool succeeded = false;
		try
		{
            // Only the storage decision is made here; the base builds a default Separator.
            if(container.Get_Has_Storage())
				__VCL_TMP_Storage__ = new TMP_STORAGE();
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public MillisecondsClockSection(Vcl.IVclContainer container, string property_name, MillisecondsClockSection other) : base(container, property_name, other)
	{
		bool succeeded = false;
		try
		{
            // Same copy rules as the handle-based copy constructor, with the base binding this
            // object by property name.
            if(container.Get_Has_Storage())
                __VCL_TMP_Storage__ = new TMP_STORAGE();
            if(other == null)
			{
                succeeded = true;
                return;
			}
            if(other.__VCL_TMP_Storage__ != null)
			{
                if(other.__VCL_TMP_Storage__.NumberDigits.IsAssigned())
                    NumberDigits = other.__VCL_TMP_Storage__.NumberDigits.Get();
                if(other.__VCL_TMP_Storage__.Visible.IsAssigned())
                    Visible = other.__VCL_TMP_Storage__.Visible.Get();
            }
            else if(other.Get_Has_Storage() || (other.Get_Own_Handle() != 0))
			{
                NumberDigits = other.NumberDigits;
                Visible = other.Visible;
            }
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public MillisecondsClockSection(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
		bool succeeded = false;
		try
		{
            // Storage mode follows the container; the values themselves start unset.
            if(container.Get_Has_Storage())
				__VCL_TMP_Storage__ = new TMP_STORAGE();
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public MillisecondsClockSection(Vcl.IVclContainer container) : base(container)
	{
		bool succeeded = false;
		try
		{
            // Container only; storage mode again follows the container.
            if(container.Get_Has_Storage())
				__VCL_TMP_Storage__ = new TMP_STORAGE();
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	public MillisecondsClockSection() : base()
	{
		bool succeeded = false;
		try
		{
			// Unlike the container-based constructors, this one always starts with storage, so
			// values set before any handle exists are held locally.
			__VCL_TMP_Storage__ = new TMP_STORAGE();
			succeeded = true;
		}
		finally
		{
			if(!succeeded)
				base.Dispose(true);
		}
	}
	//---------------------------------------------------------------------------

	private void DisposeStorage()
	{
		// The storage is disposed only if it implements IDisposable; this runs before the base is
		// disposed.
		if(m_IsDisposed) // Protect against second call due to exception in destructor
			return;

        if(__VCL_TMP_Storage__ != null)
		{
            System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
            if(disposable != null)
                disposable.Dispose();
        }
	}
	//---------------------------------------------------------------------------

    protected override void Dispose(bool Disposing)
    {
		// Own storage is handled first, then the base, which disposes the Separator subtree; the
		// finalizer path only forwards to the base.
		if(Disposing)
		{
			try
			{
				DisposeStorage();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
			base.Dispose(false);
    }

    /// <summary>
    /// One VclTmpStorage slot per scalar property; IsAssigned marks which slots were set, so
    /// restore and copy transfer only those values.
    /// </summary>
    private class TMP_STORAGE
    {
		public Vcl.VclTmpStorage<uint> NumberDigits;
		public Vcl.VclTmpStorage<bool> Visible;
    }
//---------------------------------------------------------------------------
}
}
}
