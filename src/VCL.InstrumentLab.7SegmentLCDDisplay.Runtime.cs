/*
 * Declares three nested property groups for segment and decimal-point layout: SegmentIndents has
 * four ElementSize sides, DecimalPointOffset has Right and Bottom, and DecimalPointSegment owns a
 * DecimalPointOffset plus an ElementSize Size. Every constructor builds all children of its class,
 * either with defaults or, in the overloads that take another instance, from that instance's
 * same-named children. A setter never keeps the assigned object: it detaches the current child
 * with Remove_VCL_Child and stores a freshly constructed one. Teardown runs from the leaves up:
 * VCL_DestroyIntStorge and Dispose(true) handle the children first and the base class last.
 */
namespace Ixvotix
{
namespace InstrumentLab
{
/// <summary>
/// Groups the four side indentations of a segment, each an ElementSize child owned by this object;
/// ToolboxItem(false) keeps it out of the designer toolbox, so it is only edited as a nested
/// property through LocalPropertyEditor.
/// </summary>
[System.ComponentModel.Description("Segment indents properties class.")]
[System.ComponentModel.ToolboxItem(false)]
public class
SegmentIndents : Ixvotix.SignalLab.BasicControlProperty
{
    /// <summary>
    /// Backing child for Left; every constructor assigns it, and afterwards only the setter
    /// replaces it.
    /// </summary>
    Ixvotix.SignalLab.ElementSize __m_VCL_Left;
    /// <summary>
    /// DesignerSerializationVisibility.Visible has the designer serialize the property value
    /// itself, and Browsable(true) shows it in the property grid.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof( System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Description("Specifies the left side segment indentation.")]

    public Ixvotix.SignalLab.ElementSize Left
    {
        get 
        { 
          return __m_VCL_Left;
        }

        set
        {
            // The current child is detached from this owner before the field is overwritten, so
            // after Left = x the getter returns a new ElementSize built from x rather than x
            // itself.
            Remove_VCL_Child( __m_VCL_Left );
            __m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left", value );
        }
    }

    /// <summary>
    /// Right, Top and Bottom follow the same field, attribute and setter pattern as Left, differing
    /// only in the name string passed to ElementSize.
    /// </summary>
    Ixvotix.SignalLab.ElementSize __m_VCL_Right;
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof( System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Description("Specifies the right side segment indentation.")]
    
    public Ixvotix.SignalLab.ElementSize Right
    {
        get 
        { 
          return __m_VCL_Right;
        }

        set
        {
            Remove_VCL_Child( __m_VCL_Right );
            __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right", value );
        }
    }

    Ixvotix.SignalLab.ElementSize __m_VCL_Top;
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof( System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Description("Specifies the top side segment indentation.")]

    public Ixvotix.SignalLab.ElementSize Top
    {
        get 
        { 
          return __m_VCL_Top;
        }

        set
        {
            Remove_VCL_Child( __m_VCL_Top );
            __m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top", value );
        }
    }

    Ixvotix.SignalLab.ElementSize __m_VCL_Bottom;
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof( System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Description("Specifies the bottom side segment indentation.")]
    
    public Ixvotix.SignalLab.ElementSize Bottom
    {
        get 
        { 
          return __m_VCL_Bottom;
        }

        set
        {
            Remove_VCL_Child( __m_VCL_Bottom );
            __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom", value );
        }
    }

    /// <summary>
    /// Releases internal storage down the tree in a fixed order, Left, Right, Top, Bottom, before
    /// the owner's own storage.
    /// </summary>
    public override void VCL_DestroyIntStorge()
    {
        // This dereferences every field without a null check. It relies on all four children being
        // present.
        __m_VCL_Left.VCL_DestroyIntStorge();
        __m_VCL_Right.VCL_DestroyIntStorge();
        __m_VCL_Top.VCL_DestroyIntStorge();
        __m_VCL_Bottom.VCL_DestroyIntStorge();
        // The base call comes last so every side's storage is released while this owner still
        // exists.
        base.VCL_DestroyIntStorge();

    }

    /// <summary>
    /// Handle-based constructor that builds the four sides with defaults. Completed turns true only
    /// after the last assignment, so an exception from any ElementSize constructor makes the
    /// finally block dispose the partly built object before the exception leaves the constructor.
    /// </summary>
    public SegmentIndents( int handle ) : base( handle )
    {
        bool Completed = false;
        try
        {

            __m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left" );
            __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right" );
            __m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top" );
            __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom" );
            Completed = true;
        }
        finally
        {
            // This calls the base implementation directly rather than the Dispose override in this
            // class.
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// Copy constructor keyed by handle; the base receives other as well, and each new side is
    /// built from the matching side of other, so the new Left comes from other.Left and the new
    /// Bottom from other.Bottom.
    /// </summary>
    public SegmentIndents( Vcl.IVclContainer container, int handle, SegmentIndents other ) : base( container, handle, other )
    {
        bool Completed = false;
        try
        {

            // With no source, the four children are created with defaults. Completed is set so the
            // finally block does not dispose the object.
            if( other == null )
            {
                __m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left" );
                __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right" );
                __m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top" );
                __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom" );
                Completed = true;
                return;
            }

            __m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left", other.Left );
            __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right", other.Right );
            __m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top", other.Top );
            __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom", other.Bottom );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// Same default construction as the handle-only overload, with a container also passed to the
    /// base.
    /// </summary>
    public SegmentIndents( Vcl.IVclContainer container, int handle ) : base( container, handle )
    {
        bool Completed = false;
        try
        {

            __m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left" );
            __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right" );
            __m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top" );
            __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom" );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// Copy constructor keyed by container and property name instead of a handle; the null and copy
    /// paths match the handle-keyed copy constructor.
    /// </summary>
    public SegmentIndents( Vcl.IVclContainer container, string property_name, SegmentIndents other ) : base( container, property_name, other )
    {
        bool Completed = false;
        try
        {

            if( other == null )
            {
                __m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left" );
                __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right" );
                __m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top" );
                __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom" );
                Completed = true;
                return;
            }

            __m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left", other.Left );
            __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right", other.Right );
            __m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top", other.Top );
            __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom", other.Bottom );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// Container-and-name constructor with default sides; the form this object uses when creating
    /// its own ElementSize children.
    /// </summary>
    public SegmentIndents( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
    {
        bool Completed = false;
        try
        {

            __m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left" );
            __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right" );
            __m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top" );
            __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom" );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// Container-only constructor; the children get defaults as in the other overloads.
    /// </summary>
    public SegmentIndents( Vcl.IVclContainer container ) : base( container )
    {
        bool Completed = false;
        try
        {


            __m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left" );
            __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right" );
            __m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top" );
            __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom" );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// Parameterless constructor, which runs the base parameterless constructor implicitly before
    /// building the four default sides.
    /// </summary>
    public SegmentIndents()
    {
        bool Completed = false;
        try
        {
            __m_VCL_Left = new Ixvotix.SignalLab.ElementSize( this, "Left" );
            __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right" );
            __m_VCL_Top = new Ixvotix.SignalLab.ElementSize( this, "Top" );
            __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom" );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    void DisposeMembers()
    {
        // Returns at once when the inherited m_IsDisposed flag is already set, so the children are
        // left alone once the base marks the object disposed.
        if( m_IsDisposed ) return;
         // The null-conditional calls cover a constructor that throws part way.
         __m_VCL_Left?.Dispose(); __m_VCL_Right?.Dispose(); __m_VCL_Top?.Dispose(); __m_VCL_Bottom?.Dispose();
    }
		
    /// <summary>
    /// Releases the resources used by the <see cref="SegmentIndents"/>.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged 
    /// resources.</param>
    protected override void Dispose( bool disposing )
    {
        // On the disposing path the children go first and the base call sits in finally, so base
        // cleanup still runs if a child's Dispose throws; the finalizer path (false) skips the
        // children, as the dispose pattern leaves managed members untouched during finalization.
        if( disposing )
        {
            try
            {
                DisposeMembers();
            }
            finally
            {
            base.Dispose( true );
            }
        }
        else
            base.Dispose( false );

    }
} // class SegmentIndents

} // namespace InstrumentLab
} // namespace Ixvotix
namespace Ixvotix
{
namespace InstrumentLab
{

/// <summary>
/// Two-child group holding the decimal point's Right and Bottom offsets; it uses the same
/// construction, replacement and teardown pattern as SegmentIndents.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Decimal point offset properties class.")]
public class
DecimalPointOffset : Ixvotix.SignalLab.BasicControlProperty
{
    /// <summary>
    /// Backing child for Right; the Bottom field below works the same way.
    /// </summary>
    Ixvotix.SignalLab.ElementSize __m_VCL_Right;
    [System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof( System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Description("Specifies the right decimal point offset.")]
    
    public Ixvotix.SignalLab.ElementSize Right
    {
        get 
        { 
          return __m_VCL_Right;
        }

        set
        {
            // Detaches the old child before storing a new ElementSize built from value, so the
            // assigned object is never the one stored.
            Remove_VCL_Child( __m_VCL_Right );
            __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right", value );
        }
    }

    Ixvotix.SignalLab.ElementSize __m_VCL_Bottom;
    [System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof( System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Description("Specifies the bottom decimal point offset.")]
    
    public Ixvotix.SignalLab.ElementSize Bottom
    {
        get 
        { 
          return __m_VCL_Bottom;
        }

        set
        {
            Remove_VCL_Child( __m_VCL_Bottom );
            __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom", value );
        }
    }

    /// <summary>
    /// Releases Right, then Bottom, then this object's own storage through the base.
    /// </summary>
    public override void VCL_DestroyIntStorge()
    {
        __m_VCL_Right.VCL_DestroyIntStorge();
        __m_VCL_Bottom.VCL_DestroyIntStorge();
        base.VCL_DestroyIntStorge();

    }

    /// <summary>
    /// Handle-based constructor with default children; if either ElementSize constructor throws,
    /// Completed is still false and the finally block disposes through the base.
    /// </summary>
    public DecimalPointOffset( int handle ) : base( handle )
    {
        bool Completed = false;
        try
        {

            __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right" );
            __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom" );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// Copy constructor keyed by handle; Right and Bottom are rebuilt from other.Right and
    /// other.Bottom.
    /// </summary>
    public DecimalPointOffset( Vcl.IVclContainer container, int handle, DecimalPointOffset other ) : base( container, handle, other )
    {
        bool Completed = false;
        try
        {

            // With no source, the children are created with defaults and the object is counted as
            // fully built.
            if( other == null )
            {
                __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right" );
                __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom" );
                Completed = true;
                return;
            }

            __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right", other.Right );
            __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom", other.Bottom );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// Container-and-handle constructor; children are created with defaults.
    /// </summary>
    public DecimalPointOffset( Vcl.IVclContainer container, int handle ) : base( container, handle )
    {
        bool Completed = false;
        try
        {

            __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right" );
            __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom" );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// DecimalPointSegment's Offset setter and its copy constructors call this overload with the
    /// segment as container and "Offset" as name, so other is either the assigned value or the
    /// source segment's Offset.
    /// </summary>
    public DecimalPointOffset( Vcl.IVclContainer container, string property_name, DecimalPointOffset other ) : base( container, property_name, other )
    {
        bool Completed = false;
        try
        {

            if( other == null )
            {
                __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right" );
                __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom" );
                Completed = true;
                return;
            }

            __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right", other.Right );
            __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom", other.Bottom );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// DecimalPointSegment's non-copy constructors use this overload to create their default
    /// Offset.
    /// </summary>
    public DecimalPointOffset( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
    {
        bool Completed = false;
        try
        {

            __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right" );
            __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom" );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// Container-only constructor with default Right and Bottom.
    /// </summary>
    public DecimalPointOffset( Vcl.IVclContainer container ) : base( container )
    {
        bool Completed = false;
        try
        {


            __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right" );
            __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom" );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// Parameterless constructor; the base parameterless constructor runs implicitly first.
    /// </summary>
    public DecimalPointOffset()
    {
        bool Completed = false;
        try
        {
            __m_VCL_Right = new Ixvotix.SignalLab.ElementSize( this, "Right" );
            __m_VCL_Bottom = new Ixvotix.SignalLab.ElementSize( this, "Bottom" );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    void DisposeMembers()
    {
        // Skips the children when the inherited m_IsDisposed flag is already set.
        if( m_IsDisposed ) return;
         // The null checks cover a constructor that throws part way.
         __m_VCL_Right?.Dispose(); __m_VCL_Bottom?.Dispose();
    }
		
    /// <summary>
    /// Releases the resources used by the <see cref="DecimalPointOffset"/>.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged 
    /// resources.</param>
    protected override void Dispose( bool disposing )
    {
        // Children are disposed inside try so the base Dispose(true) in finally runs even if one
        // of them throws; finalization goes straight to the base.
        if( disposing )
        {
            try
            {
                DisposeMembers();
            }
            finally
            {
            base.Dispose( true );
            }
        }
        else
            base.Dispose( false );

    }
} // class DecimalPointOffset

} // namespace InstrumentLab
} // namespace Ixvotix
namespace Ixvotix
{
namespace InstrumentLab
{

/// <summary>
/// Describes the decimal point as a two-level tree: an Offset group, itself holding Right and
/// Bottom, and a Size. Unlike the other two classes it derives from OptionalInstrumentProperty.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Decimal point segment properties class.")]
public class
DecimalPointSegment : Ixvotix.SignalLab.OptionalInstrumentProperty
{
    /// <summary>
    /// Backing child for Offset; its type is the DecimalPointOffset group, not an ElementSize.
    /// </summary>
    DecimalPointOffset __m_VCL_Offset;
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof( System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Description("Specifies the offset of the decimal point.")]
    
    public DecimalPointOffset Offset
    {
        get 
        { 
          return __m_VCL_Offset;
        }

        set
        {
            // Remove_VCL_Child is given the DecimalPointOffset group here, just as the other
            // setters give it ElementSize children.
            Remove_VCL_Child( __m_VCL_Offset );
            // This goes through DecimalPointOffset's copy constructor. A null value therefore
            // yields an offset object with default Right and Bottom.
            __m_VCL_Offset = new DecimalPointOffset( this, "Offset", value );
        }
    }

    /// <summary>
    /// Backing child for Size, replaced through the same detach-then-rebuild setter as the
    /// ElementSize properties above.
    /// </summary>
    Ixvotix.SignalLab.ElementSize __m_VCL_Size;
    [System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof( System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Description("Specifies the size of the decimal point.")]
    
    public Ixvotix.SignalLab.ElementSize Size
    {
        get 
        { 
          return __m_VCL_Size;
        }

        set
        {
            Remove_VCL_Child( __m_VCL_Size );
            __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", value );
        }
    }

    /// <summary>
    /// Calling this on a segment reaches Offset, which handles its Right and Bottom and then its
    /// own base storage, then Size, and only after both this segment's base storage.
    /// </summary>
    public override void VCL_DestroyIntStorge()
    {
        __m_VCL_Offset.VCL_DestroyIntStorge();
        __m_VCL_Size.VCL_DestroyIntStorge();
        base.VCL_DestroyIntStorge();

    }

    /// <summary>
    /// Handle-based constructor; Offset is built through DecimalPointOffset's container-and-name
    /// overload, which gives it default Right and Bottom, and Size gets a default ElementSize.
    /// </summary>
    public DecimalPointSegment( int handle ) : base( handle )
    {
        bool Completed = false;
        try
        {

            __m_VCL_Offset = new DecimalPointOffset( this, "Offset" );
            __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// Deep copy keyed by handle: other.Offset is passed to DecimalPointOffset's copy constructor,
    /// which rebuilds Right and Bottom from other.Offset.Right and other.Offset.Bottom, and Size is
    /// rebuilt from other.Size.
    /// </summary>
    public DecimalPointSegment( Vcl.IVclContainer container, int handle, DecimalPointSegment other ) : base( container, handle, other )
    {
        bool Completed = false;
        try
        {

            // With no source, Offset and Size are created with defaults, and Completed is set so
            // the object is not disposed.
            if( other == null )
            {
                __m_VCL_Offset = new DecimalPointOffset( this, "Offset" );
                __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
                Completed = true;
                return;
            }

            __m_VCL_Offset = new DecimalPointOffset( this, "Offset", other.Offset );
            __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", other.Size );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// Container-and-handle constructor with a default Offset group and Size.
    /// </summary>
    public DecimalPointSegment( Vcl.IVclContainer container, int handle ) : base( container, handle )
    {
        bool Completed = false;
        try
        {

            __m_VCL_Offset = new DecimalPointOffset( this, "Offset" );
            __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// Copy constructor keyed by container and property name; it has the same null handling and
    /// deep copy of Offset as the handle-keyed version.
    /// </summary>
    public DecimalPointSegment( Vcl.IVclContainer container, string property_name, DecimalPointSegment other ) : base( container, property_name, other )
    {
        bool Completed = false;
        try
        {

            if( other == null )
            {
                __m_VCL_Offset = new DecimalPointOffset( this, "Offset" );
                __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
                Completed = true;
                return;
            }

            __m_VCL_Offset = new DecimalPointOffset( this, "Offset", other.Offset );
            __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", other.Size );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// Container-and-name constructor; both children get defaults.
    /// </summary>
    public DecimalPointSegment( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
    {
        bool Completed = false;
        try
        {

            __m_VCL_Offset = new DecimalPointOffset( this, "Offset" );
            __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// Container-only constructor; both children get defaults.
    /// </summary>
    public DecimalPointSegment( Vcl.IVclContainer container ) : base( container )
    {
        bool Completed = false;
        try
        {


            __m_VCL_Offset = new DecimalPointOffset( this, "Offset" );
            __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// Parameterless constructor; the base parameterless constructor runs implicitly before the two
    /// children are built.
    /// </summary>
    public DecimalPointSegment()
    {
        bool Completed = false;
        try
        {
            __m_VCL_Offset = new DecimalPointOffset( this, "Offset" );
            __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
            Completed = true;
        }
        finally
        {
            if( !Completed ) base.Dispose( true );
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    void DisposeMembers()
    {
        // Offset is disposed before Size, and a field left null by a constructor that threw part
        // way is skipped.
        if( m_IsDisposed ) return;
         __m_VCL_Offset?.Dispose(); __m_VCL_Size?.Dispose();
    }
		
    /// <summary>
    /// Releases the resources used by the <see cref="DecimalPointSegment"/>.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged 
    /// resources.</param>
    protected override void Dispose( bool disposing )
    {
        // Disposing path: children first, base in finally so it runs even if a child throws; the
        // finalizer path calls only the base.
        if( disposing )
        {
            try
            {
                DisposeMembers();
            }
            finally
            {
            base.Dispose( true );
            }
        }
        else
            base.Dispose( false );

    }
} // class DecimalPointSegment

} // namespace InstrumentLab
} // namespace Ixvotix
