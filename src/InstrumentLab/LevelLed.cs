namespace Ixvotix.InstrumentLab
{
	/// <summary>LED control with gradually changing intensity and/or color based on the input value.</summary>
	[System.ComponentModel.Designer(typeof(Ixvotix.Design.InstrumentLab.LocalControlDesigner))]
	[System.ComponentModel.ToolboxItem(true)]
	[System.Drawing.ToolboxBitmap(typeof(Ixvotix.InstrumentLab.LevelLed))]
	[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.Description("LED control with gradually changing intensity and/or color based on the input value.")]
	public class LevelLed : ExternalLevelLed
	{
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Runs only outside an update, so constructors with m_InUpdate raised do not create the
		/// native instance twice.
		/// </summary>
		public override void MakeVCLInstance(bool FromAddRange)
		{
			if (m_InUpdate == 0)
			{
				_VCL_InitializeDefaults(false, false);
				// Buffered storage is dropped unless the call comes from an AddRange path.
				if (!FromAddRange)
					VCL_DestroyIntStorge();
			}
		}

		protected new void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
		{
			// The native library must be loaded before OpenVcl can create a TILLevelLed.
			Ixvotix.InstrumentLab.Native.TILLevelLed._LoagVCLLibrary_();
			if (!Opened)
				OpenVcl("TILLevelLed", FormInitSection, m_FromDesignMode || m_InUpdate == 0);
			if (Get_VCL_Handle() != 0)
			{
				// This reads fInInit and writes the same value back, leaving it unchanged.
				bool inInit = fInInit;
				fInInit = inInit;
			}
			// Opened is passed as true so the base class does not open a second native control.
			base._VCL_InitializeDefaults(FormInitSection, true);
		}

		/// <summary>Initializes a new instance of the component.</summary>
		/// <param name="root">The owner form of the component if any.</param>
		/// <param name="FormInitSection">Use this parameter to initialize the own handle now.</param>
		public LevelLed(System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002) : base(root, FormInitSection, false)
		{
			bool initialized = false;
			try
			{
				// m_InUpdate is raised so that opening the native control during construction is
				// not treated as a standalone update.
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
		public LevelLed(System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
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
		public LevelLed(bool FormInitSection) : base(FormInitSection)
		{
			bool initialized = false;
			try
			{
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
		public LevelLed(System.ComponentModel.IContainer container) : base(container)
		{
			bool initialized = false;
			try
			{
				m_InUpdate = m_InUpdate + 1;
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
		public LevelLed(System.ComponentModel.IComponent root) : base(root)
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
		/// The int argument is unused; defaults are set with Opened true, so no native TILLevelLed
		/// is opened.
		/// </summary>
		public LevelLed(int __unnamed000) : base(100)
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

		/// <summary>
		/// Opens a native TILLevelLed with FormInitSection false.
		/// </summary>
		public LevelLed() : base(100)
		{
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
