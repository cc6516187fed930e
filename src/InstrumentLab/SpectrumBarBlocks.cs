/*
 * Holds the block size, gap, enabled and discrete settings of a spectrum bar. These live either on
 * a native VCL handle or, while no handle exists, in a temporary store. The Enabled and Discrete
 * accessors use the store when it is present and otherwise use integer properties on the handle,
 * where 0 means false. VCL_PopulateStorage captures the current values into the store, and
 * VCL_PopulateFromStorage writes the assigned values back to the handle and drops the store. Each
 * constructor builds the Size and Gap child elements, either fresh through CreateElements or from
 * another instance through CopyFrom.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;



using Ixvotix.SignalLab;

using Ixvotix.Design.InstrumentLab;

namespace Ixvotix.InstrumentLab
{
	[ToolboxItem(false)]
	[Description("Spectrum bar blocks properties class.")]
	public class SpectrumBarBlocks : SignalLab.BasicControlProperty
	{
		/// <summary>
		/// When non-null, Enabled and Discrete read and write this store instead of the native
		/// handle.
		/// </summary>
		private TmpStorage m_TmpStorage;
		private ElementSize m_Size;
		private ElementSize m_Gap;

		public override bool Get_Has_Storage()
		{
			return m_TmpStorage != null;
		}

		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			if (m_TmpStorage == null)
			{
				TmpStorage storage = new TmpStorage();
				// Values are read from the handle only if one is owned; otherwise the new store
				// starts with nothing assigned.
				if (Get_Own_Handle() != 0)
				{
					storage.Enabled.Set(Enabled);
					storage.Discrete.Set(Discrete);
				}

				m_TmpStorage = storage;
			}

			base.VCL_PopulateStorage(InvalidateHandle);
		}

		public override void VCL_PopulateFromStorage()
		{
			if (Get_Own_Handle() != 0 && m_TmpStorage != null)
			{
				TmpStorage storage = m_TmpStorage;
				// Clearing the field before assigning makes the setters below write to the native
				// handle instead of back into the store.
				m_TmpStorage = null;
				// Only assigned values are pushed, so values never set keep whatever the handle
				// already holds.
				if (storage.Enabled.IsAssigned())
					Enabled = storage.Enabled.Get();

				if (storage.Discrete.IsAssigned())
					Discrete = storage.Discrete.Get();
			}

			base.VCL_PopulateFromStorage();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
		[Description("Specifies the size of the spectrum bar block.")]
		[Browsable(true)]
		public ElementSize Size
		{
			get
			{
				return m_Size;
			}
			set
			{
				// The old child is detached from this container before a new ElementSize is built
				// from value under the same property name.
				Remove_VCL_Child((Vcl.IVclContainer)m_Size);
				m_Size = new ElementSize((Vcl.IVclContainer)this, "Size", value);
			}
		}

		[Browsable(true)]
		[Description("Specifies the gap settings of the spectrum bar blocks.")]
		[Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public ElementSize Gap
		{
			get
			{
				return m_Gap;
			}
			set
			{
				Remove_VCL_Child((Vcl.IVclContainer)m_Gap);
				m_Gap = new ElementSize((Vcl.IVclContainer)this, "Gap", value);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
		[DefaultValue(true)]
		[Browsable(true)]
		[Description("specifies if the spectrum bar is divided in blocks.")]
		public bool Enabled
		{
			get
			{
				if (m_TmpStorage != null)
					return m_TmpStorage.Enabled.Get();

				if (Get_Own_Handle() != 0)
					return Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Enabled") != 0;

				// With neither a store nor a handle, the getter reports true, matching the
				// declared default.
				return true;
			}
			set
			{
				// Setting a value without a handle creates a store on demand, so the value is kept
				// until a handle exists.
				if (Get_Own_Handle() == 0 && m_TmpStorage == null)
					m_TmpStorage = new TmpStorage();

				if (m_TmpStorage != null)
					m_TmpStorage.Enabled.Set(value);

				else
					Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Enabled", value ? 1 : 0);
			}
		}

		[Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
		[DefaultValue(true)]
		[Description("Specifies if the spectrum bar blocks are discrete.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public bool Discrete
		{
			get
			{
				if (m_TmpStorage != null)
					return m_TmpStorage.Discrete.Get();

				if (Get_Own_Handle() != 0)
					return Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Discrete") != 0;

				return true;
			}
			set
			{
				if (Get_Own_Handle() == 0 && m_TmpStorage == null)
					m_TmpStorage = new TmpStorage();

				if (m_TmpStorage != null)
					m_TmpStorage.Discrete.Set(value);

				else
					Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Discrete", value ? 1 : 0);
			}
		}

		public override void VCL_DestroyIntStorge()
		{
			m_TmpStorage = null;
			m_Size.VCL_DestroyIntStorge();
			m_Gap.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		public SpectrumBarBlocks(int handle) : base(handle)
		{
			// If CreateElements throws, the finally block disposes the base part of the half-built
			// object before the exception propagates.
			bool success = false;
			try
			{
				CreateElements();
				success = true;
			}
			finally
			{
				if (!success)
					base.Dispose(true);
			}
		}

		public SpectrumBarBlocks(Vcl.IVclContainer container, int handle, SpectrumBarBlocks other) : base(container, handle, (BasicControlProperty)other)
		{
			bool success = false;
			try
			{
				// A store is created only when the container keeps one, so this child buffers
				// values the same way its parent does.
				if (container.Get_Has_Storage())
					m_TmpStorage = new TmpStorage();

				CopyFrom(other);
				success = true;
			}
			finally
			{
				if (!success)
					base.Dispose(true);
			}
		}

		public SpectrumBarBlocks(Vcl.IVclContainer container, int handle) : base(container, handle)
		{
			bool success = false;
			try
			{
				if (container.Get_Has_Storage())
					m_TmpStorage = new TmpStorage();

				CreateElements();
				success = true;
			}
			finally
			{
				if (!success)
					base.Dispose(true);
			}
		}

		public SpectrumBarBlocks(Vcl.IVclContainer container, string property_name, SpectrumBarBlocks other) : base(container, property_name, (BasicControlProperty)other)
		{
			bool success = false;
			try
			{
				if (container.Get_Has_Storage())
					m_TmpStorage = new TmpStorage();

				CopyFrom(other);
				success = true;
			}
			finally
			{
				if (!success)
					base.Dispose(true);
			}
		}

		public SpectrumBarBlocks(Vcl.IVclContainer container, string property_name) : base(container, property_name)
		{
			bool success = false;
			try
			{
				if (container.Get_Has_Storage())
					m_TmpStorage = new TmpStorage();

				CreateElements();
				success = true;
			}
			finally
			{
				if (!success)
					base.Dispose(true);
			}
		}

		public SpectrumBarBlocks(Vcl.IVclContainer container) : base(container)
		{
			bool success = false;
			try
			{
				if (container.Get_Has_Storage())
					m_TmpStorage = new TmpStorage();

				CreateElements();
				success = true;
			}
			finally
			{
				if (!success)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// This constructor always starts with a store, since it is given no handle.
		/// </summary>
		public SpectrumBarBlocks()
		{
			bool success = false;
			try
			{
				m_TmpStorage = new TmpStorage();
				CreateElements();
				success = true;
			}
			finally
			{
				if (!success)
					base.Dispose(true);
			}
		}

		private void CreateElements()
		{
			m_Size = new ElementSize((Vcl.IVclContainer)this, "Size");
			m_Gap = new ElementSize((Vcl.IVclContainer)this, "Gap");
		}

		private void CopyFrom(SpectrumBarBlocks other)
		{
			// A null source falls back to freshly created elements and leaves Enabled and Discrete
			// at their defaults.
			if ((object)other == null)
			{
				CreateElements();
				return;
			}

			m_Size = new ElementSize((Vcl.IVclContainer)this, "Size", other.Size);
			m_Gap = new ElementSize((Vcl.IVclContainer)this, "Gap", other.Gap);

			// A buffering source passes on only its assigned values; for example, a source holding
			// Enabled=false with Discrete unset copies just Enabled.
			if (other.m_TmpStorage != null)
			{
				if (other.m_TmpStorage.Enabled.IsAssigned())
					Enabled = other.m_TmpStorage.Enabled.Get();

				if (other.m_TmpStorage.Discrete.IsAssigned())
					Discrete = other.m_TmpStorage.Discrete.Get();

				return;
			}

			// The store was already found empty above, so this returns whenever the source owns no
			// handle, because such a source would only report the defaults.
			if (!other.Get_Has_Storage() && other.Get_Own_Handle() == 0)
				return;

			Enabled = other.Enabled;
			Discrete = other.Discrete;
		}

		private void DisposeMembers()
		{
			// Once this object is marked disposed, the Size and Gap children are not disposed
			// again.
			if (m_IsDisposed)
				return;

			IDisposable size = m_Size;
			if (size != null)
				size.Dispose();

			IDisposable gap = m_Gap;
			if (gap != null)
				gap.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			// The finally block disposes the base even if disposing a child element throws.
			if (disposing)
			{
				try
				{
					DisposeMembers();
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
		/// Buffers the two bool settings while no handle exists; IsAssigned tells a value that was
		/// set apart from one never touched.
		/// </summary>
		private class TmpStorage
		{
			public Vcl.VclTmpStorage<bool> Enabled;
			public Vcl.VclTmpStorage<bool> Discrete;
		}
	}
}
