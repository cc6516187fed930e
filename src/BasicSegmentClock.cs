/*
 * Builds a segment clock component on top of the segment indicator base. It adds a custom-symbol
 * event, whose combined handler is registered with a native dispatch object, and two child
 * property objects, Sections and Elements. Every constructor runs _VCL_InitializeDefaults, which
 * creates the dispatch object and fresh children before handing control to the base. If that setup
 * throws, the constructor disposes the base. Setters replace a child with a new object built from
 * the assigned value. Teardown clears the native handler, then disposes Sections and Elements,
 * then runs the base.
 */
namespace Ixvotix
{
namespace InstrumentLab
{
	[global::System.ComponentModel.ToolboxItem(false)]
	[global::System.ComponentModel.Description("Abstract base class for segment clock components.")]
	public class BasicSegmentClock : Ixvotix.InstrumentLab.BasicSegmentIndicator
	{
		/// <summary>
		/// Returns the fixed value 2 for every instance, independent of any state.
		/// </summary>
		protected override int GetIntColorType ()
		{
			return 2;
		}
		public override void VCL_PopulateFromStorage()
		{
			// The dispatch check is skipped while there is no own handle (0); otherwise it runs
			// before the base restores its own state.
			if(Get_Own_Handle() != 0)
				__m_VCL_OnCustomSymbolDispatch.CheckReff(Get_Own_Handle(), "OnCustomSymbol" , __m_VCL_OnCustomSymbol );
			base.VCL_PopulateFromStorage();
		}
		/// <summary>
		/// Combined multicast delegate of every subscribed handler; null while none is attached.
		/// </summary>
		CustomSegmentSymbol __m_VCL_OnCustomSymbol;
		/// <summary>
		/// Created in _VCL_InitializeDefaults; the event accessors call it directly, so it must
		/// exist before any handler is added.
		/// </summary>
		Ixvotix.InstrumentLab.Native.ILSegmentClock._CustomSegmentSymbol_ __m_VCL_OnCustomSymbolDispatch;
		[global::System.ComponentModel.Description("Occurs when a symbol if in about to be displayed.")]
		public
		event
		CustomSegmentSymbol CustomSymbol
		{
			add
			{
				// The whole combined delegate is passed on, not just the new handler, so the
				// dispatch object gets the full current list.
				__m_VCL_OnCustomSymbol = (CustomSegmentSymbol)global::System.Delegate.Combine( __m_VCL_OnCustomSymbol, value );
				__m_VCL_OnCustomSymbolDispatch.AddReff(Get_Own_Handle(), "OnCustomSymbol" , __m_VCL_OnCustomSymbol );
			}
			remove
			{
				// Removing the last handler makes Delegate.Remove return null, and that null is
				// what RemoveReff receives.
				__m_VCL_OnCustomSymbol = (CustomSegmentSymbol)global::System.Delegate.Remove( __m_VCL_OnCustomSymbol, value );
				__m_VCL_OnCustomSymbolDispatch.RemoveReff(Get_Own_Handle(), "OnCustomSymbol" , __m_VCL_OnCustomSymbol );
			}
		}
		DigitalClockSections __m_VCL_Sections;
		[global::System.ComponentModel.Description("Specifies the sections settings.")]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public
		DigitalClockSections Sections
		{
			get { return __m_VCL_Sections; }
			set
			{
				// The old child is detached, then the value is copied into a new
				// DigitalClockSections named Sections; the assigned object itself is not stored,
				// and a null value yields default sections.
				this.Remove_VCL_Child(__m_VCL_Sections);
				__m_VCL_Sections = new DigitalClockSections( this, "Sections", value );
			}
		}
		Ixvotix.SignalLab.ClockComponentElements __m_VCL_Elements;
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
		[global::System.ComponentModel.Description("Allows adding component elements.")]
		public
		Ixvotix.SignalLab.ClockComponentElements Elements
		{
			get { return __m_VCL_Elements; }
			set
			{
				// As with Sections, a new element collection is built from the value rather than
				// keeping the passed object.
				this.Remove_VCL_Child(__m_VCL_Elements);
				__m_VCL_Elements = new Ixvotix.SignalLab.ClockComponentElements( this, "Elements", value );
			}
		}
		public override void VCL_DestroyIntStorge()
		{
			// Children release their temporary storage before the base does.
			__m_VCL_Sections.VCL_DestroyIntStorge();
			__m_VCL_Elements.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		protected void _VCL_InitializeDefaults ( bool FormInitSection, bool Opened )
		{
			// The 162 by 80 default size is applied only when a VCL handle exists; fInInit is
			// saved and restored so the Size assignment cannot leave that flag changed.
			if(Get_VCL_Handle() != 0)
			{
				bool OldInInit = fInInit;
				Size = new System.Drawing.Size(162, 80);
				fInInit = OldInInit;
			}

			__m_VCL_OnCustomSymbolDispatch = new Ixvotix.InstrumentLab.Native.ILSegmentClock._CustomSegmentSymbol_(this);
			this.Remove_VCL_Child(__m_VCL_Sections);
			__m_VCL_Sections = new DigitalClockSections( this, "Sections" );
			this.Remove_VCL_Child(__m_VCL_Elements);
			__m_VCL_Elements = new Ixvotix.SignalLab.ClockComponentElements( this, "Elements" );
			// Opened is not read here; the base is always given true.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		/// <summary>
		/// The only constructor that passes Opened as true; dummy is not read, and root being
		/// non-null becomes FormInitSection for the initializer.
		/// </summary>
		public BasicSegmentClock ( System.ComponentModel.IComponent root, bool FormInitSection, bool dummy ) : 
			base( root, FormInitSection, false )
		{
			bool init_complete = false;
			try
			{
				// m_InUpdate is raised by one around initialization; the bool-only, int and
				// parameterless constructors leave it alone.
				m_InUpdate = m_InUpdate + 1;
				_VCL_InitializeDefaults( root != null, true );
				m_InUpdate = m_InUpdate - 1;
				init_complete = true;
			}
			finally
			{
				// If initialization threw, init_complete is still false and the partly built
				// component is disposed before the exception leaves.
				if(!init_complete)
					base.Dispose(true);
			}
		}
		public BasicSegmentClock ( System.ComponentModel.IComponent root, bool FormInitSection ) : 
			base( root, FormInitSection, false )
		{
			bool init_complete = false;
			try
			{
				m_InUpdate = m_InUpdate + 1;
				_VCL_InitializeDefaults( root != null, false );
				m_InUpdate = m_InUpdate - 1;
				init_complete = true;
			}
			finally
			{
				if(!init_complete)
					base.Dispose(true);
			}
		}
		public BasicSegmentClock ( bool FormInitSection ) : 
			base(FormInitSection)
		{
			bool init_complete = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				init_complete = true;
			}
			finally
			{
				if(!init_complete)
					base.Dispose(true);
			}
		}
		public BasicSegmentClock ( System.ComponentModel.IContainer container ) : 
			base(container)
		{
			bool init_complete = false;
			try
			{
				m_InUpdate = m_InUpdate + 1;
				_VCL_InitializeDefaults( container != null, false );
				m_InUpdate = m_InUpdate - 1;
				init_complete = true;
			}
			finally
			{
				if(!init_complete)
					base.Dispose(true);
			}
		}
		public BasicSegmentClock ( System.ComponentModel.IComponent root ) : 
			base(root)
		{
			bool init_complete = false;
			try
			{
				m_InUpdate = m_InUpdate + 1;
				_VCL_InitializeDefaults( root != null, false );
				m_InUpdate = m_InUpdate - 1;
				init_complete = true;
			}
			finally
			{
				if(!init_complete)
					base.Dispose(true);
			}
		}
		/// <summary>
		/// Ignores dummy; unlike the parameterless constructor it passes Opened as true.
		/// </summary>
		public BasicSegmentClock ( int dummy ) : 
			base(100)
		{
			bool init_complete = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				init_complete = true;
			}
			finally
			{
				if(!init_complete)
					base.Dispose(true);
			}
		}
		public BasicSegmentClock () : 
			base(100)
		{
			bool init_complete = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				init_complete = true;
			}
			finally
			{
				if(!init_complete)
					base.Dispose(true);
			}
		}
		void _Dispose()
		{
			if(m_IsDisposed)
				return;
			// Native handler registrations under the event name are cleared before the children
			// go.
			__m_VCL_OnCustomSymbolDispatch.ClearReff(Get_Own_Handle() , "OnCustomSymbol");
			{
				// A child is disposed only if it implements IDisposable; a null field fails the
				// cast and is skipped.
				System.IDisposable disp__m_VCL_Sections = __m_VCL_Sections as System.IDisposable;
				if(disp__m_VCL_Sections != null)
					disp__m_VCL_Sections.Dispose();
			}

			{
				System.IDisposable disp__m_VCL_Elements = __m_VCL_Elements as System.IDisposable;
				if(disp__m_VCL_Elements != null)
					disp__m_VCL_Elements.Dispose();
			}
		}
		protected override void Dispose ( bool disposing )
		{
			// base.Dispose runs from finally, so it happens even if _Dispose throws; with false
			// only the base runs and the children are left alone.
			if(disposing)
				try
				{
					_Dispose();
				}
				finally
				{
					base.Dispose(disposing);
				}
			else
				base.Dispose(disposing);
		}
	}

} // InstrumentLab
} // Ixvotix
