/*
 * Holds two hour-display options, Mode24Hours and LeadingZero, either in a private temporary
 * storage object or on the native component as integer properties of the VCL handle. While storage
 * exists, reads and writes use it. Without storage they go to the handle, and when there is
 * neither storage nor an own handle, reads give true and a write creates storage.
 * VCL_PopulateStorage snapshots native values into new storage. VCL_PopulateFromStorage pushes
 * stored values back once an own handle exists and then drops the storage.
 */
namespace Ixvotix
{
namespace InstrumentLab
{
	[global::System.ComponentModel.ToolboxItem(false)]
	[global::System.ComponentModel.Description("Digital clock hour section properties class.")]
	public class DigitalHourSection : Ixvotix.SignalLab.OptionalInstrumentProperty
	{
		public override bool Get_Has_Storage()
		{
			// True only while the temporary object exists; the copy constructors call it on their
			// source section.
			return (__VCL_TMP_Storage__ != null);
		}
		public override void VCL_PopulateStorage ( bool InvalidateHandle)
		{
			if(__VCL_TMP_Storage__ == null)
			{
				// The values are read while __VCL_TMP_Storage__ is still null, so the getters take
				// the native path; assigning the field first would make them read the empty
				// storage.
				var tmp = new __T_VCL_TMP_STORAGE__();
				// Without an own handle there is nothing native to copy, so the new storage starts
				// with no assigned values.
				if(Get_Own_Handle() != 0)
				{
					tmp.Mode24Hours.Set(Mode24Hours);
					tmp.LeadingZero.Set(LeadingZero);
				}
				__VCL_TMP_Storage__ = tmp;
			}

			base.VCL_PopulateStorage(InvalidateHandle);
		}
		public override void VCL_PopulateFromStorage ()
		{
			// With no own handle the storage is kept, so buffered values wait until a handle
			// exists.
			if(Get_Own_Handle() != 0)
				if(__VCL_TMP_Storage__ != null)
				{
					var tmp = __VCL_TMP_Storage__;
					// The field is cleared before the assignments so the setters write to the
					// handle instead of back into the storage being drained; a stored Mode24Hours
					// of false becomes VCL_SetIntegerProperty(handle, "Mode24Hours", 0).
					__VCL_TMP_Storage__ = null;
					// Only values that were actually set are pushed; unassigned ones leave the
					// native value untouched.
					if(tmp.Mode24Hours.IsAssigned())
						Mode24Hours = tmp.Mode24Hours.Get();
					if(tmp.LeadingZero.IsAssigned())
						LeadingZero = tmp.LeadingZero.Get();
				System.IDisposable disp_tmp = tmp as System.IDisposable;
				if(disp_tmp != null) disp_tmp.Dispose();
				}
			base.VCL_PopulateFromStorage();
		}

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Description("Specifies if the hours will be displayed in 24 or 12 hours mode.")]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.DefaultValue(true)]
		public
		bool		Mode24Hours
		{
			get
			{
				// Storage takes precedence over the handle; a native integer of 2 or 1 reads as
				// true and 0 as false, and with neither source the result is true, matching
				// DefaultValue.
				if(__VCL_TMP_Storage__ != null)
					return __VCL_TMP_Storage__.Mode24Hours.Get();
				else if(Get_Own_Handle() != 0)
					return Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Mode24Hours") != 0;
				else
					return true;
			}
			set
			{
				// Writing before any own handle exists creates storage on demand, so the value is
				// kept; with a handle and no storage it goes straight to the native property as 1
				// or 0.
				if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if(__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Mode24Hours.Set(value);
				else
					Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Mode24Hours", value ? (int)1 : (int)0);
			}
		}
		[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Description("Specifies if the leading zeros will be displayed.")]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.DefaultValue(true)]
		public
		bool		LeadingZero
		{
			get
			{
				// Same lookup order as Mode24Hours: storage, then native handle, then true.
				if(__VCL_TMP_Storage__ != null)
					return __VCL_TMP_Storage__.LeadingZero.Get();
				else if(Get_Own_Handle() != 0)
					return Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "LeadingZero") != 0;
				else
					return true;
			}
			set
			{
				if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if(__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.LeadingZero.Set(value);
				else
					Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "LeadingZero", value ? (int)1 : (int)0);
			}
		}
		/// <summary>
		/// One holder per option, used only through Set, Get and IsAssigned.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<bool> Mode24Hours;
			public Vcl.VclTmpStorage<bool> LeadingZero;
		}
		public override void VCL_DestroyIntStorge()
		{
			// Afterwards the field is null, so reads fall back to the native handle or the true
			// default.
			if(__VCL_TMP_Storage__ != null)
			{
				System.IDisposable disp_tmp = __VCL_TMP_Storage__ as System.IDisposable;
				if(disp_tmp != null)
					disp_tmp.Dispose();
				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
		}
		/// <summary>
		/// A handle-only section starts without temporary storage.
		/// </summary>
		public DigitalHourSection ( int handle ) : 
			base(handle)
		{
		}
		public DigitalHourSection ( Vcl.IVclContainer container, int handle, DigitalHourSection other ) : 
			base( container, handle, other )
		{
			bool init_complete = false;
			try
			{
				// The container decides whether this section buffers values, here the owning
				// DigitalClockSections.
				if(container.Get_Has_Storage())
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if(other == null)
				{
					init_complete = true;
					return;
				}
				// From a buffered source only assigned values are copied; this section's setters
				// route them to its own storage or handle.
				if(other.__VCL_TMP_Storage__ != null)
				{
					if(other.__VCL_TMP_Storage__.Mode24Hours.IsAssigned())
						Mode24Hours = other.__VCL_TMP_Storage__.Mode24Hours.Get();
					if(other.__VCL_TMP_Storage__.LeadingZero.IsAssigned())
						LeadingZero = other.__VCL_TMP_Storage__.LeadingZero.Get();
					init_complete = true;
					return;
				}
				// At this point other has no storage object; if it also lacks an own handle, there
				// is nothing to read and the defaults stay.
				if(!other.Get_Has_Storage() && (other.Get_Own_Handle() == 0))
				{
					init_complete = true;
					return;
				}
				// Otherwise the values are read live from other's handle and written through this
				// section's setters.
				Mode24Hours = other.Mode24Hours;
				LeadingZero = other.LeadingZero;
				init_complete = true;
			}
			finally
			{
				if(!init_complete)
					base.Dispose(true);
			}
		}
		public DigitalHourSection ( Vcl.IVclContainer container, int handle ) : 
			base( container, handle )
		{
			bool init_complete = false;
			try
			{
					// Without container storage no buffer is made, and values follow the setters'
					// handle-or-create path.
					if(!container.Get_Has_Storage())
					{
						init_complete = true;
						return;
					}
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				init_complete = true;
			}
			finally
			{
				if(!init_complete)
					base.Dispose(true);
			}
		}
		public DigitalHourSection ( Vcl.IVclContainer container, string property_name, DigitalHourSection other ) : 
			base( container, property_name, other )
		{
			bool init_complete = false;
			try
			{
				if(container.Get_Has_Storage())
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if(other == null)
				{
					init_complete = true;
					return;
				}
				if(other.__VCL_TMP_Storage__ != null)
				{
					if(other.__VCL_TMP_Storage__.Mode24Hours.IsAssigned())
						Mode24Hours = other.__VCL_TMP_Storage__.Mode24Hours.Get();
					if(other.__VCL_TMP_Storage__.LeadingZero.IsAssigned())
						LeadingZero = other.__VCL_TMP_Storage__.LeadingZero.Get();
					init_complete = true;
					return;
				}
				if(!other.Get_Has_Storage() && (other.Get_Own_Handle() == 0))
				{
					init_complete = true;
					return;
				}
				Mode24Hours = other.Mode24Hours;
				LeadingZero = other.LeadingZero;
				init_complete = true;
			}
			finally
			{
				if(!init_complete)
					base.Dispose(true);
			}
		}
		public DigitalHourSection ( Vcl.IVclContainer container, string property_name ) : 
			base( container, property_name )
		{
			bool init_complete = false;
			try
			{
					if(!container.Get_Has_Storage())
					{
						init_complete = true;
						return;
					}
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				init_complete = true;
			}
			finally
			{
				if(!init_complete)
					base.Dispose(true);
			}
		}
		public DigitalHourSection ( Vcl.IVclContainer container ) : 
			base( container )
		{
			bool init_complete = false;
			try
			{
					if(!container.Get_Has_Storage())
					{
						init_complete = true;
						return;
					}
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				init_complete = true;
			}
			finally
			{
				if(!init_complete)
					base.Dispose(true);
			}
		}
		public DigitalHourSection ()
		{
			bool init_complete = false;
			try
			{
				// The parameterless form always starts buffered, whatever any container reports.
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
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
			// The storage is disposed if it implements IDisposable, but the field keeps its
			// reference.
			if(__VCL_TMP_Storage__ != null)
			{
				System.IDisposable disp__VCL_TMP_Storage__ = __VCL_TMP_Storage__ as System.IDisposable;
				if(disp__VCL_TMP_Storage__ != null)
					disp__VCL_TMP_Storage__.Dispose();
			}
		}
		protected override void Dispose ( bool disposing )
		{
			// base.Dispose runs from finally even if disposing the storage throws.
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
