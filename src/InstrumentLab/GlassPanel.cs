/*
 * Wraps a family of glass-covered panel controls: a panel, a layer, an element and a matrix layer
 * built on the element, each backed by a native object opened through OpenVcl under its type name
 * and reached through Get_VCL_Handle. Each class declares its own non-virtual
 * _VCL_InitializeDefaults, which hides the parent's. It loads the native library, opens the native
 * object unless Opened is true, copies the native Color into BackColor, rebuilds the child
 * property wrappers and then calls the parent's version with Opened set to true. m_InUpdate is
 * raised while constructors initialize, and MakeVCLInstance re-initializes only when it is zero.
 * Disposal releases the child wrappers before the base control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixvotix.InstrumentLab
{
	[Designer( typeof( Ixvotix.Design.InstrumentLab.LocalControlDesigner ) )]
	[ToolboxBitmap( typeof( GlassPanel ) )]
	[Description( @"Rectangular, or elliptic panel covered with glass." )]   
	[ToolboxItem(true)]
	[TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	public // Do not remove - marker for the converter!
	class GlassPanel : Ixvotix.SignalLab.BasicControl
	{
		/// <summary>
		/// Reports color type 1 to the base control; each subclass below overrides this with the
		/// same value.
		/// </summary>
		protected override int GetIntColorType() { int VCL_IntColorType = 1; return VCL_IntColorType; }

		/// <summary>
		/// The setter does not keep the assigned object: it builds a new PanelBorder bound to this
		/// control under the name "Border" from the value, so reading the property back returns the
		/// new wrapper.
		/// </summary>
		[Description(@"Specifies the border settings of the panel.")]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public PanelBorder Border
		{
			get { PanelBorder VCL_Value = __m_VCL_Border; return VCL_Value; }
			set {
			// Detaches the previous wrapper from this control before the field is overwritten by
			// its replacement.
			Remove_VCL_Child( __m_VCL_Border );
			__m_VCL_Border = new PanelBorder( this, "Border", value );
			}
		}

		[Description(@"Specifies the glass settings of the panel.")]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Glass Glass
		{
			get { Glass VCL_Value = __m_VCL_Glass; return VCL_Value; }
			set {
			Remove_VCL_Child( __m_VCL_Glass );
			__m_VCL_Glass = new Glass( this, "Glass", value );
			}
		}

		/// <summary>
		/// Content visibility makes the designer serialize the collection's items rather than
		/// assign a new collection object.
		/// </summary>
		[Description(@"Allows adding component elements.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Ixvotix.SignalLab.ComponentElements Elements
		{
			get { Ixvotix.SignalLab.ComponentElements VCL_Value = __m_VCL_Elements; return VCL_Value; }
			set {
			Remove_VCL_Child( __m_VCL_Elements );
			__m_VCL_Elements = new Ixvotix.SignalLab.ComponentElements( this, "Elements", value );
			}
		}


		/// <summary>
		/// Passes the call to each child wrapper first and then to the base control.
		/// </summary>
		public override void VCL_DestroyIntStorge() {
			__m_VCL_Border.VCL_DestroyIntStorge();
			__m_VCL_Glass.VCL_DestroyIntStorge();
			__m_VCL_Elements.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Re-initialization happens only outside a constructor's m_InUpdate bracket; it opens a
		/// native object afresh because Opened is false, and VCL_DestroyIntStorge follows unless
		/// the call came from AddRange.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange ) {
			if( m_InUpdate == 0 ) {
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange ) VCL_DestroyIntStorge();
			}
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened ) {
			Ixvotix.InstrumentLab.Native.TILGlassPanel._LoagVCLLibrary_();
			// The third argument is true in design mode or when m_InUpdate is zero; for example,
			// the IContainer constructor raises m_InUpdate to 1, so there the argument equals
			// m_FromDesignMode.
			if( !Opened ) OpenVcl( "TILGlassPanel", FormInitSection, m_FromDesignMode ||  (m_InUpdate == 0) );
			if( Get_VCL_Handle() != 0 ) {
				// fInInit is saved here and written back after the base setters run, so its value
				// after this block equals its value before it.
				bool VCL_InitValue = fInInit;
				int VCL_IntValue;
				// Set Not Default Properties
				VCL_IntValue = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" );
				base.BackColor = Vcl.Native.Access.GetFromColorVCL( VCL_IntValue );
				// The default 200 by 140 size is set only by GlassPanel; the subclasses inherit it
				// because they run this initializer through base._VCL_InitializeDefaults.
				base.Size = new System.Drawing.Size( (int)(200), (int)(140) );
				fInInit = VCL_InitValue;
			}
			// Every run replaces all three wrappers with fresh default ones, discarding values
			// that were set earlier; on a first run the fields are still null when passed to
			// Remove_VCL_Child.
			Remove_VCL_Child( __m_VCL_Border );
			__m_VCL_Border = new PanelBorder( this, "Border" );
			Remove_VCL_Child( __m_VCL_Glass );
			__m_VCL_Glass = new Glass( this, "Glass" );
			Remove_VCL_Child( __m_VCL_Elements );
			__m_VCL_Elements = new Ixvotix.SignalLab.ComponentElements( this, "Elements" );
				// Opened is true here so the base control works on the object already opened above
				// instead of opening another.
				base._VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// Set by _VCL_InitializeDefaults, replaced by the property setters, and released in
		/// DisposeVclChildren.
		/// </summary>
		private PanelBorder __m_VCL_Border;
		private Glass __m_VCL_Glass;
		private Ixvotix.SignalLab.ComponentElements __m_VCL_Elements;

		
		/// <summary>
		/// Subclasses chain to this constructor; it passes Opened as true, so no TILGlassPanel
		/// object is opened and the subclass opens its own. __VCLSkip is not read.
		/// </summary>
		public GlassPanel( System.ComponentModel.IComponent root, bool FormInitSection, bool __VCLSkip ) : base( root, FormInitSection, false ) {
			bool IsSuccess = false;
			try {
			// Raising m_InUpdate keeps the OpenVcl flag tied to m_FromDesignMode and keeps
			// MakeVCLInstance inactive while initialization runs.
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, true );
			m_InUpdate --;
				IsSuccess = true;
			}
			finally {
				// IsSuccess becomes true only after initialization returns, so a throw releases
				// the base control before the exception leaves the constructor.
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
		public GlassPanel( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false ) {
			bool IsSuccess = false;
			try {
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate --;
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
	
		/// <summary>
		/// Does not touch m_InUpdate, so OpenVcl's third argument depends on the counter's value as
		/// left by the base constructor.
		/// </summary>
		public GlassPanel( bool FormInitSection ) : base( FormInitSection ) {
			bool IsSuccess = false;
			try {
				_VCL_InitializeDefaults( FormInitSection, false );
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
		public GlassPanel( System.ComponentModel.IContainer container ) : base( container ) {
			bool IsSuccess = false;
			try {
			m_InUpdate ++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate --;
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
	
		public GlassPanel( System.ComponentModel.IComponent root ) : base( root ) {
			bool IsSuccess = false;
			try {
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate --;
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
	
		/// <summary>
		/// The int argument is not read; subclasses' parameterless and int constructors chain here,
		/// and Opened true means no native object is opened.
		/// </summary>
		public GlassPanel( int Dummy ) : base( 100 ) {
			bool IsSuccess = false;
			try {
				_VCL_InitializeDefaults( false, true );
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
	
		/// <summary>
		/// Chains to base(100) and opens a TILGlassPanel object with m_InUpdate untouched.
		/// </summary>
		public GlassPanel() : base( 100 ) {
			bool IsSuccess = false;
			try {
				_VCL_InitializeDefaults( false, false );
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}

		/// <summary>
		/// Does nothing once m_IsDisposed is set; otherwise disposes each child wrapper that is not
		/// null.
		/// </summary>
		private void DisposeVclChildren() {
			if( m_IsDisposed ) return;
			if( __m_VCL_Border != null ) __m_VCL_Border.Dispose();
			if( __m_VCL_Glass != null ) __m_VCL_Glass.Dispose();
			if( __m_VCL_Elements != null ) __m_VCL_Elements.Dispose();
		}

		/// <summary>
		/// The finally ensures the base control is disposed even if a child wrapper throws; with
		/// disposing false, only the base is called and the child wrappers are not touched.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if(disposing) { try { DisposeVclChildren(); } finally { base.Dispose( true ); } }
			else base.Dispose( false );
		}  

	}

	/// <summary>
	/// Adds no properties, so it exposes the Border, Glass and Elements wrappers that GlassPanel's
	/// initializer builds.
	/// </summary>
	[TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	[Description( @"Layer drawing rectangular, or elliptic panel covered with glass." )]   
	[ToolboxItem(false)]
	public // Do not remove - marker for the converter!
	class GlassPanelLayer : GlassPanel
	{
		protected override int GetIntColorType() { int VCL_IntColorType = 1; return VCL_IntColorType; }

		/// <summary>
		/// Only delegates: GlassPanel's override already handles Border, Glass and Elements.
		/// </summary>
		public override void VCL_DestroyIntStorge() {
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Runs GlassPanelLayer's own initializer, because the method hides rather than overrides
		/// the parent's.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange ) {
			if( m_InUpdate == 0 ) {
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange ) VCL_DestroyIntStorge();
			}
		}

		/// <summary>
		/// Does not set Size or build wrappers itself; both happen in GlassPanel's version, reached
		/// at the end.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened ) {
			Ixvotix.InstrumentLab.Native.TILGlassPanelLayer._LoagVCLLibrary_();
			if( !Opened ) OpenVcl( "TILGlassPanelLayer", FormInitSection, m_FromDesignMode ||  (m_InUpdate == 0) );
			if( Get_VCL_Handle() != 0 ) {
				bool VCL_InitValue = fInInit;
				int VCL_IntValue;
				// Set Not Default Properties
				VCL_IntValue = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" );
				base.BackColor = Vcl.Native.Access.GetFromColorVCL( VCL_IntValue );
				fInInit = VCL_InitValue;
			}
				base._VCL_InitializeDefaults( FormInitSection, true );
		}


		/// <summary>
		/// Chains to GlassPanel's three-argument constructor, so only this class's initializer can
		/// open an object, and here it is passed Opened as true.
		/// </summary>
		public GlassPanelLayer( System.ComponentModel.IComponent root, bool FormInitSection, bool __VCLSkip ) : base( root, FormInitSection, false ) {
			bool IsSuccess = false;
			try {
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, true );
			m_InUpdate --;
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
		public GlassPanelLayer( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false ) {
			bool IsSuccess = false;
			try {
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate --;
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
	
		public GlassPanelLayer( bool FormInitSection ) : base( FormInitSection ) {
			bool IsSuccess = false;
			try {
				_VCL_InitializeDefaults( FormInitSection, false );
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
	
		public GlassPanelLayer( System.ComponentModel.IComponent root ) : base( root ) {
			bool IsSuccess = false;
			try {
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate --;
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
	
		public GlassPanelLayer( int Dummy ) : base( 100 ) {
			bool IsSuccess = false;
			try {
				_VCL_InitializeDefaults( false, true );
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
	
		/// <summary>
		/// Trace: base(100) reaches GlassPanel(int), which runs GlassPanel's initializer with
		/// Opened true; this body then opens TILGlassPanelLayer and runs GlassPanel's initializer
		/// again, rebuilding the wrappers.
		/// </summary>
		public GlassPanelLayer() : base( 100 ) {
			bool IsSuccess = false;
			try {
				_VCL_InitializeDefaults( false, false );
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}

	}

	/// <summary>
	/// Adds Position and Size wrappers on top of the panel's Border, Glass and Elements.
	/// </summary>
	[TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	[Description( @"Component element drawing rectangular, or elliptic panel covered with glass." )]   
	[ToolboxItem(false)]
	public // Do not remove - marker for the converter!
	class GlassPanelElement : GlassPanel
	{
		protected override int GetIntColorType() { int VCL_IntColorType = 1; return VCL_IntColorType; }

		[Description(@"Specifies the X,Y position of the element.")]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Ixvotix.SignalLab.ElementOffsets Position
		{
			get { Ixvotix.SignalLab.ElementOffsets VCL_Value = __m_VCL_Position; return VCL_Value; }
			set {
			Remove_VCL_Child( __m_VCL_Position );
			__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position", value );
			}
		}

		/// <summary>
		/// This Size hides the inherited System.Drawing.Size property when accessed through this
		/// type; GlassPanel's base.Size assignment still sets the inherited one.
		/// </summary>
		[Description(@"Specifies the size of the element.")]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Ixvotix.SignalLab.Element2DSize Size
		{
			get { Ixvotix.SignalLab.Element2DSize VCL_Value = __m_VCL_Size; return VCL_Value; }
			set {
			Remove_VCL_Child( __m_VCL_Size );
			__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size", value );
			}
		}


		/// <summary>
		/// Releases Position and Size before GlassPanel's override handles the remaining wrappers
		/// and the base.
		/// </summary>
		public override void VCL_DestroyIntStorge() {
			__m_VCL_Position.VCL_DestroyIntStorge();
			__m_VCL_Size.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		public override void MakeVCLInstance( bool FromAddRange ) {
			if( m_InUpdate == 0 ) {
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange ) VCL_DestroyIntStorge();
			}
		}

		/// <summary>
		/// Builds Position and Size before calling GlassPanel's initializer, which then builds
		/// Border, Glass and Elements and sets the inherited size.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened ) {
			Ixvotix.InstrumentLab.Native.TILGlassPanelElement._LoagVCLLibrary_();
			if( !Opened ) OpenVcl( "TILGlassPanelElement", FormInitSection, m_FromDesignMode ||  (m_InUpdate == 0) );
			if( Get_VCL_Handle() != 0 ) {
				bool VCL_InitValue = fInInit;
				int VCL_IntValue;
				// Set Not Default Properties
				VCL_IntValue = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" );
				base.BackColor = Vcl.Native.Access.GetFromColorVCL( VCL_IntValue );
				fInInit = VCL_InitValue;
			}
			Remove_VCL_Child( __m_VCL_Position );
			__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position" );
			Remove_VCL_Child( __m_VCL_Size );
			__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size" );
				base._VCL_InitializeDefaults( FormInitSection, true );
		}

		private Ixvotix.SignalLab.ElementOffsets __m_VCL_Position;
		private Ixvotix.SignalLab.Element2DSize __m_VCL_Size;

		
		/// <summary>
		/// Matrix layers chain here, which passes Opened as true so this class opens no
		/// TILGlassPanelElement object of its own.
		/// </summary>
		public GlassPanelElement( System.ComponentModel.IComponent root, bool FormInitSection, bool __VCLSkip ) : base( root, FormInitSection, false ) {
			bool IsSuccess = false;
			try {
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, true );
			m_InUpdate --;
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
		public GlassPanelElement( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false ) {
			bool IsSuccess = false;
			try {
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate --;
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
	
		public GlassPanelElement( bool FormInitSection ) : base( FormInitSection ) {
			bool IsSuccess = false;
			try {
				_VCL_InitializeDefaults( FormInitSection, false );
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
		public GlassPanelElement( System.ComponentModel.IComponent root ) : base( root ) {
			bool IsSuccess = false;
			try {
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate --;
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
	
		public GlassPanelElement( int Dummy ) : base( 100 ) {
			bool IsSuccess = false;
			try {
				_VCL_InitializeDefaults( false, true );
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
	
		public GlassPanelElement() : base( 100 ) {
			bool IsSuccess = false;
			try {
				_VCL_InitializeDefaults( false, false );
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}

		/// <summary>
		/// Same guard as DisposeVclChildren; GlassPanel's Dispose, reached through base.Dispose,
		/// then releases the panel's own wrappers.
		/// </summary>
		private void DisposeElementChildren() {
			if( m_IsDisposed ) return;
			if( __m_VCL_Position != null ) __m_VCL_Position.Dispose();
			if( __m_VCL_Size != null ) __m_VCL_Size.Dispose();
		}

		/// <summary>
		/// The element wrappers are disposed first, then GlassPanel's Dispose runs and releases
		/// Border, Glass and Elements.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if(disposing) { try { DisposeElementChildren(); } finally { base.Dispose( true ); } }
			else base.Dispose( false );
		}  

	}

	/// <summary>
	/// Inherits the Position and Size wrappers from GlassPanelElement and the panel wrappers from
	/// GlassPanel, adding none of its own.
	/// </summary>
	[TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	[Description( @"Matrix layer drawing rectangular, or elliptic panel covered with glass." )]   
	[ToolboxItem(false)]
	public // Do not remove - marker for the converter!
	class GlassPanelMatrixLayer : GlassPanelElement
	{
		protected override int GetIntColorType() { int VCL_IntColorType = 1; return VCL_IntColorType; }

		/// <summary>
		/// Delegates to GlassPanelElement, which releases Position and Size before the panel's
		/// wrappers.
		/// </summary>
		public override void VCL_DestroyIntStorge() {
			base.VCL_DestroyIntStorge();
		}

		public override void MakeVCLInstance( bool FromAddRange ) {
			if( m_InUpdate == 0 ) {
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange ) VCL_DestroyIntStorge();
			}
		}

		/// <summary>
		/// Opens a TILGlassPanelMatrixLayer object, then GlassPanelElement's initializer rebuilds
		/// Position and Size and chains on to GlassPanel's.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened ) {
			Ixvotix.InstrumentLab.Native.TILGlassPanelMatrixLayer._LoagVCLLibrary_();
			if( !Opened ) OpenVcl( "TILGlassPanelMatrixLayer", FormInitSection, m_FromDesignMode ||  (m_InUpdate == 0) );
			if( Get_VCL_Handle() != 0 ) {
				bool VCL_InitValue = fInInit;
				int VCL_IntValue;
				// Set Not Default Properties
				VCL_IntValue = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" );
				base.BackColor = Vcl.Native.Access.GetFromColorVCL( VCL_IntValue );
				fInInit = VCL_InitValue;
			}
				base._VCL_InitializeDefaults( FormInitSection, true );
		}


		public GlassPanelMatrixLayer( System.ComponentModel.IComponent root, bool FormInitSection, bool __VCLSkip ) : base( root, FormInitSection, false ) {
			bool IsSuccess = false;
			try {
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, true );
			m_InUpdate --;
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
		public GlassPanelMatrixLayer( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false ) {
			bool IsSuccess = false;
			try {
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate --;
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
	
		public GlassPanelMatrixLayer( bool FormInitSection ) : base( FormInitSection ) {
			bool IsSuccess = false;
			try {
				_VCL_InitializeDefaults( FormInitSection, false );
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
	
		public GlassPanelMatrixLayer( System.ComponentModel.IComponent root ) : base( root ) {
			bool IsSuccess = false;
			try {
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate --;
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
	
		public GlassPanelMatrixLayer( int Dummy ) : base( 100 ) {
			bool IsSuccess = false;
			try {
				_VCL_InitializeDefaults( false, true );
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}
	
		/// <summary>
		/// Trace: base(100) reaches GlassPanelElement(int) and then GlassPanel(int), each
		/// initializing with Opened true; this body opens the matrix layer object and reruns both
		/// parent initializers.
		/// </summary>
		public GlassPanelMatrixLayer() : base( 100 ) {
			bool IsSuccess = false;
			try {
				_VCL_InitializeDefaults( false, false );
				IsSuccess = true;
			}
			finally {
				if( ! IsSuccess ) base.Dispose( true );
			}
		}

	}
}
