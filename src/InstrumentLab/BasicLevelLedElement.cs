namespace Ixvotix.InstrumentLab
{
	/// <summary>Abstract base class for LED component elements.</summary>
	[System.ComponentModel.Description("Abstract base class for LED component elements.")]
	[System.ComponentModel.ToolboxItem(false)]
	public class BasicLevelLedElement : BasicLevelLed
	{
		/// <summary>
		/// Adds nothing to the base class's storage cleanup.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// This class opens no native control of its own; it always passes Opened as true to the
		/// base class.
		/// </summary>
		protected new void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
		{
			base._VCL_InitializeDefaults(FormInitSection, true);
		}

		/// <summary>Initializes a new instance of the component.</summary>
		/// <param name="root">The owner form of the component if any.</param>
		/// <param name="FormInitSection">Use this parameter to initialize the own handle now.</param>
		public BasicLevelLedElement(System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002) : base(root, FormInitSection, false)
		{
			bool initialized = false;
			try
			{
				// m_InUpdate is raised around initialization, matching the other constructors that
				// take an owner.
				m_InUpdate = m_InUpdate + 1;
				_VCL_InitializeDefaults(root != null, true);
				m_InUpdate = m_InUpdate - 1;
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>Initializes a new instance of the component.</summary>
		/// <param name="root">The owner form of the component if any.</param>
		/// <param name="FormInitSection">Use this parameter to initialize the own handle now.</param>
		public BasicLevelLedElement(System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
		{
			bool initialized = false;
			try
			{
				m_InUpdate = m_InUpdate + 1;
				_VCL_InitializeDefaults(root != null, false);
				m_InUpdate = m_InUpdate - 1;
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>Initializes a new instance of the component.</summary>
		/// <param name="FormInitSection">Use this parameter to initialize the own handle now.</param>
		public BasicLevelLedElement(bool FormInitSection) : base(FormInitSection)
		{
			bool initialized = false;
			try
			{
				// FormInitSection is passed through as given, not derived from an owner.
				_VCL_InitializeDefaults(FormInitSection, false);
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>Initializes a new instance of the component.</summary>
		/// <param name="container">The owner container of the component.</param>
		public BasicLevelLedElement(System.ComponentModel.IContainer container) : base(container)
		{
			bool initialized = false;
			try
			{
				m_InUpdate = m_InUpdate + 1;
				// The container is treated like an owner: a non-null container sets
				// FormInitSection to true.
				_VCL_InitializeDefaults(container != null, false);
				m_InUpdate = m_InUpdate - 1;
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>Initializes a new instance of the component.</summary>
		/// <param name="root">The owner form of the component if any.</param>
		public BasicLevelLedElement(System.ComponentModel.IComponent root) : base(root)
		{
			bool initialized = false;
			try
			{
				m_InUpdate = m_InUpdate + 1;
				_VCL_InitializeDefaults(root != null, false);
				m_InUpdate = m_InUpdate - 1;
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// The int argument is unused; the base(100) constructor is chosen and defaults are set
		/// with Opened true.
		/// </summary>
		public BasicLevelLedElement(int __unnamed000) : base(100)
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(false, true);
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		public BasicLevelLedElement() : base(100)
		{
			// Initialization failures dispose the component instead of leaving it half-built.
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(false, false);
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}
	}
}
