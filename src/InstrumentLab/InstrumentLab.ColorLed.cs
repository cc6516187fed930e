/*
 * Adds reflection, glow and inactive-color settings to the BasicLed hierarchy. Each boolean
 * setting lives in one of two places. While no native handle exists it sits in a temporary storage
 * object; otherwise it is read and written on the native object by property name as an integer.
 * VCL_PopulateStorage copies live native values into storage, VCL_PopulateFromStorage writes
 * stored values back once a handle exists, and VCL_DestroyIntStorge drops storage without applying
 * it; each then passes the call to the base class. Constructors run _VCL_InitializeDefaults, which
 * rebuilds the InactiveColor child and then chains to the base initializer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using OpenWire;
using Vcl;
using Vcl.Native;

namespace Ixvotix.InstrumentLab
{
	/// <summary>
	/// Abstract base class for color LED components.
	/// </summary>
	[Description("Abstract base class for color LED components.")]
	[ToolboxItem(false)]
	public class ColorLed : Ixvotix.InstrumentLab.BasicLed
	{
		/// <summary>
		/// Holds pending values for the two boolean properties; each slot records whether it was
		/// assigned, which VCL_PopulateFromStorage checks before applying it.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<bool> ShowReflection;
			public Vcl.VclTmpStorage<bool> ShowGlow;
		}

		/// <summary>
		/// Null means the properties go straight to the native object; non-null means reads and
		/// writes go here, even when a handle already exists.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		private Ixvotix.InstrumentLab.InactiveColor __m_VCL_InactiveColor;
		protected override int GetIntColorType()
		{
			return (2);
		}
		public override bool Get_Has_Storage() { return(__VCL_TMP_Storage__ != null); }
		/// <summary>
		/// Snapshots native values only when a handle exists, so without one the new storage has
		/// both slots unassigned. Storage that already exists is kept, so values set earlier are
		/// not overwritten by a snapshot.
		/// </summary>
		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			if(__VCL_TMP_Storage__ == null)
			{
				__T_VCL_TMP_STORAGE__ LocalStorage = new __T_VCL_TMP_STORAGE__();
				if(Get_Own_Handle() != 0)
				{
					LocalStorage.ShowReflection.Set(this.ShowReflection);
					LocalStorage.ShowGlow.Set(this.ShowGlow);
				}

				__VCL_TMP_Storage__ = LocalStorage;
			}
			base.VCL_PopulateStorage(InvalidateHandle);
		}
		public override void VCL_PopulateFromStorage()
		{
			// Storage is detached before the setters run, so they write to the native object
			// instead of back into storage.
			if((Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null))
			{
				__T_VCL_TMP_STORAGE__ LocalStorage = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				if(LocalStorage.ShowReflection.IsAssigned())
					this.ShowReflection = LocalStorage.ShowReflection.Get();

				if(LocalStorage.ShowGlow.IsAssigned())
					this.ShowGlow = LocalStorage.ShowGlow.Get();

				var LocalResource = LocalStorage as IDisposable;
				if(LocalResource != null) LocalResource.Dispose();
			}
			base.VCL_PopulateFromStorage();
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[DefaultValue(true)]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Specifies if the reflection will be shown.")]
		public bool ShowReflection
		{
			get
			{
				// Lookup order is pending storage, then the native object (any nonzero integer
				// counts as true), then true, matching DefaultValue.
				if(__VCL_TMP_Storage__ != null)
					return(__VCL_TMP_Storage__.ShowReflection.Get());

				if(Get_Own_Handle() != 0)
					return(Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "ShowReflection") != 0);

				return(true);
			}
			set
			{
				// With no handle, storage is created on the first write so the value survives
				// until VCL_PopulateFromStorage; with a handle and no storage, the native object
				// gets 1 or 0.
				if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if(__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.ShowReflection.Set(value);
				else
					Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "ShowReflection", value ? 1 : 0);

			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[DefaultValue(true)]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Specifies if the glow will be shown.")]
		public bool ShowGlow
		{
			get
			{
				if(__VCL_TMP_Storage__ != null)
					return(__VCL_TMP_Storage__.ShowGlow.Get());

				if(Get_Own_Handle() != 0)
					return(Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "ShowGlow") != 0);

				return(true);
			}
			set
			{
				if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if(__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.ShowGlow.Set(value);
				else
					Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "ShowGlow", value ? 1 : 0);

			}
		}
		public override void VCL_DestroyIntStorge()
		{
			// Discards pending values unapplied, then cascades to the InactiveColor child and the
			// base class.
			if(__VCL_TMP_Storage__ != null)
			{
				var LocalResource = __VCL_TMP_Storage__ as IDisposable;
				if(LocalResource != null) LocalResource.Dispose();
				__VCL_TMP_Storage__ = null;
			}
			__m_VCL_InactiveColor.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Specifies the inactive color.")]
		public Ixvotix.InstrumentLab.InactiveColor InactiveColor
		{
			get
			{
				return(__m_VCL_InactiveColor);
			}
			set
			{
				Remove_VCL_Child(__m_VCL_InactiveColor);
				__m_VCL_InactiveColor = new Ixvotix.InstrumentLab.InactiveColor(this, "InactiveColor", value);
			}
		}
		protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
		{
			// A derived constructor runs this chain again after the base constructor did, so the
			// field may already hold a child; removing it first keeps a single InactiveColor
			// attached.
			Remove_VCL_Child(__m_VCL_InactiveColor);
			__m_VCL_InactiveColor = new Ixvotix.InstrumentLab.InactiveColor(this, "InactiveColor");
			base._VCL_InitializeDefaults(FormInitSection, true);
		}
		public ColorLed(System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002) : base(root, FormInitSection, false)
		{
			// If initialization throws, RecordSuccess stays false and the finally block disposes
			// the partly built object. m_InUpdate is raised around the call, so MakeVCLInstance in
			// Led returns without doing anything during it.
			bool RecordSuccess = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults(root != null, true);
				--m_InUpdate;
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}
		public ColorLed(System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
		{
			bool RecordSuccess = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults(root != null, false);
				--m_InUpdate;
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}
		/// <summary>
		/// Unlike the root and container overloads, this one leaves m_InUpdate unchanged.
		/// </summary>
		public ColorLed(bool FormInitSection) : base(FormInitSection)
		{
			bool RecordSuccess = false;
			try
			{
				_VCL_InitializeDefaults(FormInitSection, false);
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}
		public ColorLed(System.ComponentModel.IContainer container) : base(container)
		{
			bool RecordSuccess = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults(container != null, false);
				--m_InUpdate;
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}
		public ColorLed(System.ComponentModel.IComponent root) : base(root)
		{
			bool RecordSuccess = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults(root != null, false);
				--m_InUpdate;
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}
		public ColorLed(int handle) : base(100)
		{
			bool RecordSuccess = false;
			try
			{
				_VCL_InitializeDefaults(false, true);
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}
		public ColorLed() : base(100)
		{
			bool RecordSuccess = false;
			try
			{
				_VCL_InitializeDefaults(false, false);
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}

		//Releases owned resources before destruction
		private void BeforeDestruction()
		{
			// Skips cleanup once disposed; otherwise disposes pending storage and the
			// InactiveColor child.
			if(m_IsDisposed) return;

			if(__VCL_TMP_Storage__ != null)
			{
				var LocalResource = __VCL_TMP_Storage__ as IDisposable;
				if(LocalResource != null) LocalResource.Dispose();
			}
			if(__m_VCL_InactiveColor != null) __m_VCL_InactiveColor.Dispose();
		}

		protected override void Dispose(bool Disposing)
		{
			if(!Disposing)
			{
				base.Dispose(false);
				return;
			}

			// Cleanup runs inside try so that base.Dispose(true) still runs if it throws; the
			// Disposing false path goes straight to the base.
			try
			{
				BeforeDestruction();
			}
			finally
			{
				base.Dispose(true);
			}
		}
	}

}
