namespace Ixvotix.InstrumentLab
{
	/// <summary>Layer drawing LED control with gradually changing intensity and/or color based on the input value.</summary>
	[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.Description("Layer drawing LED control with gradually changing intensity and/or color based on the input value.")]
	[System.ComponentModel.ToolboxItem(false)]
	public class LevelLedLayer : ExternalLevelLed
	{
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Runs only when no update is in progress; the storage is dropped unless the call comes
		/// from an AddRange path.
		/// </summary>
		public override void MakeVCLInstance(bool FromAddRange)
		{
			if (m_InUpdate == 0)
			{
				_VCL_InitializeDefaults(false, false);
				if (!FromAddRange)
					VCL_DestroyIntStorge();
			}
		}

		protected new void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
		{
			// The native library must be loaded before OpenVcl can create a TILLevelLedLayer.
			Ixvotix.InstrumentLab.Native.TILLevelLedLayer._LoagVCLLibrary_();
			if (!Opened)
				OpenVcl("TILLevelLedLayer", FormInitSection, m_FromDesignMode || m_InUpdate == 0);
			if (Get_VCL_Handle() != 0)
			{
				// This reads fInInit and writes the same value back, leaving it unchanged.
				bool inInit = fInInit;
				fInInit = inInit;
			}
			// The base class is told the control is already open, so it only sets up the elements
			// and the pin.
			base._VCL_InitializeDefaults(FormInitSection, true);
		}

		/// <summary>Initializes a new instance of the component.</summary>
		/// <param name="root">The owner form of the component if any.</param>
		/// <param name="FormInitSection">Use this parameter to initialize the own handle now.</param>
		public LevelLedLayer(System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002) : base(root, FormInitSection, false)
		{
			bool initialized = false;
			try
			{
				// m_InUpdate is raised while the defaults are set during construction.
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
		public LevelLedLayer(System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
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
		public LevelLedLayer(bool FormInitSection) : base(FormInitSection)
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
		/// <param name="root">The owner form of the component if any.</param>
		public LevelLedLayer(System.ComponentModel.IComponent root) : base(root)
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
		/// The int argument is unused; defaults are set with Opened true, so no native layer is
		/// opened.
		/// </summary>
		public LevelLedLayer(int __unnamed000) : base(100)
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

		public LevelLedLayer() : base(100)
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
