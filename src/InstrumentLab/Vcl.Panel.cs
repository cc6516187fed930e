/*
 * Two property-wrapper classes expose a panel's inner bevel and its border as designer-editable
 * objects. Their values live either in a native object, reached through a handle by named integer
 * or cardinal properties, or in a private temporary storage record. Every scalar getter and setter
 * picks its target the same way: the storage record if present, else the native handle if there is
 * one, else (for getters) the attribute default. PanelBorder owns four child property objects and
 * passes itself as their container, so each child decides from the border's Get_Has_Storage
 * whether to start with storage of its own. VCL_PopulateStorage snapshots native values into
 * storage, VCL_PopulateFromStorage writes assigned stored values back to the handle and drops the
 * storage, and VCL_DestroyIntStorge drops it without writing back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using Vcl.Native;

namespace Ixvotix.InstrumentLab
{
	[ToolboxItem(false)]
	[Description("Panel inner bevel properties class.")]
	public partial class PanelInnerBevel : Ixvotix.InstrumentLab.PanelBevel
	{
		/// <summary>
		/// True exactly when the storage record exists; constructors that receive this object as
		/// their container read it to decide whether to allocate storage.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			bool local = false;
			if(__VCL_TMP_Storage__ != null)
				local = true;
			return local;
		}

		/// <summary>
		/// Installs a record only if none exists, so a second call keeps the values already held.
		/// Without a handle the new record starts with Style unassigned. The base class is called
		/// either way.
		/// </summary>
		public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
		{
			if(__VCL_TMP_Storage__ == null)
			{
				__T_VCL_TMP_STORAGE__ local = new __T_VCL_TMP_STORAGE__();
				if(Get_Own_Handle() != 0)
				{
					local.Style.Set(Style);
				}
				// The record is stored only after Style was read: had the field been set first,
				// the getter would have returned the empty record's value instead of the native
				// one.
				__VCL_TMP_Storage__ = local;
			}
			base.VCL_PopulateStorage(InvalidateHandle);
		}

		/// <summary>
		/// Acts only when both a handle and storage exist; otherwise only the base class runs and
		/// any storage stays in place.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			if((Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null))
			{
				__T_VCL_TMP_STORAGE__ old__VCL_TMP_Storage__ = __VCL_TMP_Storage__;
				// The field is cleared before Style is assigned because the setter writes to
				// storage whenever it exists; once cleared, the value goes to the native object
				// through VCL_SetIntegerProperty.
				__VCL_TMP_Storage__ = null;
				// Only slots set while in storage are written back, so unassigned ones leave the
				// native value as it was.
				if(old__VCL_TMP_Storage__.Style.IsAssigned())
				{
					Style = old__VCL_TMP_Storage__.Style.Get();
				}
				IDisposable temp = (old__VCL_TMP_Storage__ as IDisposable);
				if(temp != null)
				{
					temp.Dispose();
				}
			}
			base.VCL_PopulateFromStorage();
		}
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Specifies the Style of the bevel.")]
		[Browsable(true)]
		[DefaultValue(Ixvotix.SignalLab.BevelStyle.bevRaised)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Ixvotix.SignalLab.BevelStyle Style
		{
			// The lookup order is storage, then the native integer property cast to BevelStyle,
			// then bevRaised, which matches the DefaultValue attribute.
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Style.Get();
				else
					if( Get_Own_Handle() != 0 )
						return (Ixvotix.SignalLab.BevelStyle)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Style" );
					else
						return Ixvotix.SignalLab.BevelStyle.bevRaised;
			}
			// Without a handle, storage is created on demand so the value is not lost. With a
			// handle and no storage, the enum's Int32 value is written straight to the native
			// object.
			set
			{
				if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				if(__VCL_TMP_Storage__ != null)
				{
					__VCL_TMP_Storage__.Style.Set(value);
				}
				else
				    Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Style", (Int32)value);
			}
		}

		/// <summary>
		/// Discards storage without copying its values to the native object, unlike
		/// VCL_PopulateFromStorage, then lets the base class do the same.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if(__VCL_TMP_Storage__ != null)
			{
				IDisposable temp = __VCL_TMP_Storage__ as IDisposable;
				if(temp != null)
				{
					temp.Dispose();
				}
				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Creates no storage, so every Style access goes to the native object or falls back to the
		/// default.
		/// </summary>
		public PanelInnerBevel(int handle) : base(handle)
		{
		}

		/// <summary>
		/// Storage is made first when the container has some, so values copied below land in it and
		/// not in the native object. From other, assigned stored values win. If other has neither
		/// storage nor a handle, nothing is read. Otherwise Style comes through other's getter. If
		/// anything throws, FillOK stays false and the finally block disposes the base before the
		/// exception continues.
		/// </summary>
		public PanelInnerBevel(Vcl.IVclContainer container, int handle, Ixvotix.InstrumentLab.PanelInnerBevel other) : base(container, handle, other)
		{
			bool FillOK = false;
			try
			{
				if(container.Get_Has_Storage())
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				if(other == null)
				{
					FillOK = true;
					return;
				}
				if(other.__VCL_TMP_Storage__ != null)
				{
					if(other.__VCL_TMP_Storage__.Style.IsAssigned())
					{
						Style = other.__VCL_TMP_Storage__.Style.Get();
					}
					FillOK = true;
					return;
				}
				// Such an other could only report the bevRaised default, so copying is skipped and
				// this object keeps its own default.
				if(!other.Get_Has_Storage() && (other.Get_Own_Handle() == 0))
				{
					FillOK = true;
					return;
				}
				Style = other.Style;
				FillOK = true;
			}
			finally
			{
				// This calls base.Dispose, not this class's override, so __Destroy does not run
				// for a half-built object.
				if(!FillOK)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Storage exists only when the container has it; otherwise Style goes through the handle.
		/// </summary>
		public PanelInnerBevel(Vcl.IVclContainer container, int handle) : base(container, handle)
		{
			bool FillOK = false;
			try
			{
				if(!container.Get_Has_Storage())
				{ FillOK = true; return; }
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				FillOK = true;
			}
			finally
			{
				if(!FillOK)
				    base.Dispose(true);
			}
		}

		/// <summary>
		/// Follows the same copying rules as the handle-based copy constructor; only the argument
		/// passed to the base differs, a property name instead of a handle.
		/// </summary>
		public PanelInnerBevel(Vcl.IVclContainer container, String property_name, Ixvotix.InstrumentLab.PanelInnerBevel other) : base(container, property_name, other)
		{
			bool FillOK = false;
			try
			{
				if(container.Get_Has_Storage())
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				if(other == null)
				{
					FillOK = true;
					return;
				}
				if(other.__VCL_TMP_Storage__ != null)
				{
					if(other.__VCL_TMP_Storage__.Style.IsAssigned())
					{
						Style = other.__VCL_TMP_Storage__.Style.Get();
					}
					FillOK = true;
					return;
				}
				if(!other.Get_Has_Storage() && (other.Get_Own_Handle() == 0))
				{
					FillOK = true;
					return;
				}
				Style = other.Style;
				FillOK = true;
			}
			finally
			{
				if(!FillOK)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Storage follows the container's, as in the handle-based form.
		/// </summary>
		public PanelInnerBevel(Vcl.IVclContainer container, String property_name) : base(container, property_name)
		{
			bool FillOK = false;
			try
			{
				if(!container.Get_Has_Storage())
				{ FillOK = true; return; }
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				FillOK = true;
			}
			finally
			{
				if(!FillOK)
				    base.Dispose(true);
			}
		}

		public PanelInnerBevel(Vcl.IVclContainer container) : base(container)
		{
			bool FillOK = false;
			try
			{
				if(!container.Get_Has_Storage())
				{ FillOK = true; return; }
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				FillOK = true;
			}
			finally
			{
				if(!FillOK)
				    base.Dispose(true);
			}
		}

		/// <summary>
		/// With no container or handle, storage is always created, so values stay local until
		/// VCL_PopulateFromStorage can push them to a handle.
		/// </summary>
		public PanelInnerBevel()
		{
			bool FillOK = false;
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				FillOK = true;
			}
			finally
			{
				if(!FillOK)
				    base.Dispose(true);
			}
		}

		/// <summary>
		/// Returns at once when m_IsDisposed is set, so a repeated Dispose does nothing here.
		/// </summary>
		private void __Destroy()
		{
			if(m_IsDisposed)
				return;
			if(__VCL_TMP_Storage__ != null)
			{
				IDisposable temp = __VCL_TMP_Storage__ as IDisposable;
				if(temp != null)
				{
					temp.Dispose();
				}
			}
		}

		/// <summary>
		/// With A true, __Destroy runs first and base.Dispose(true) sits in a finally, so the base
		/// still runs if __Destroy throws. With A false, only the base runs.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A)
		{
			if(A)
			{
				try
				{
					__Destroy();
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
		/// Holds one VclTmpStorage slot per scalar property. IsAssigned tells a slot that was set
		/// from one left untouched.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<Ixvotix.SignalLab.BevelStyle> Style = new Vcl.VclTmpStorage<Ixvotix.SignalLab.BevelStyle>();
		}

		/// <summary>
		/// When non-null, every scalar read and write of this class goes to this record, even if a
		/// handle exists.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
	}}

namespace Ixvotix.InstrumentLab
{
	[ToolboxItem(false)]
	[Description("Panel border properties class.")]
	public partial class PanelBorder : Ixvotix.InstrumentLab.PanelProperty
	{
		/// <summary>
		/// Also read by the four child constructors, which get this border as their container.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			bool local = false;
			if(__VCL_TMP_Storage__ != null)
				local = true;
			return local;
		}

		/// <summary>
		/// Snapshots only Shape and Color; the four child objects are not touched here.
		/// </summary>
		public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
		{
			if(__VCL_TMP_Storage__ == null)
			{
				__T_VCL_TMP_STORAGE__ local = new __T_VCL_TMP_STORAGE__();
				if(Get_Own_Handle() != 0)
				{
					local.Shape.Set(Shape);
					Color __VCL_TMP_VAR__ = Color;
					local.Color.Set(__VCL_TMP_VAR__);
				}
				// Assigned after both reads for the same reason as in the bevel class: the getters
				// must still see no storage.
				__VCL_TMP_Storage__ = local;
			}
			base.VCL_PopulateStorage(InvalidateHandle);
		}

		public override void VCL_PopulateFromStorage()
		{
			if((Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null))
			{
				__T_VCL_TMP_STORAGE__ old__VCL_TMP_Storage__ = __VCL_TMP_Storage__;
				// Cleared first so the Shape and Color setters target the native object rather
				// than the record being emptied.
				__VCL_TMP_Storage__ = null;
				if(old__VCL_TMP_Storage__.Shape.IsAssigned())
				{
					Shape = old__VCL_TMP_Storage__.Shape.Get();
				}
				if(old__VCL_TMP_Storage__.Color.IsAssigned())
				{
					Color __VCL_TMP_VAR__ = old__VCL_TMP_Storage__.Color.Get();
					Color = __VCL_TMP_VAR__;
				}
				IDisposable temp = (old__VCL_TMP_Storage__ as IDisposable);
				if(temp != null)
				{
					temp.Dispose();
				}
			}
			base.VCL_PopulateFromStorage();
		}
		/// <summary>
		/// The assigned object is never kept. A new PanelBevel is built with value as its source
		/// after the old child is detached, so the getter returns a different instance.
		/// </summary>
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("Specifies the outer bevel settings of the panel border.")]
		public PanelBevel BevelOuter
		{
			get { return __m_VCL_BevelOuter; }
			set
			{
				Remove_VCL_Child(__m_VCL_BevelOuter);
				__m_VCL_BevelOuter = new PanelBevel(this, "BevelOuter", value);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Specifies the inner bevel settings of the panel border.")]
		[Browsable(true)]
		public PanelInnerBevel BevelInner
		{
			get { return __m_VCL_BevelInner; }
			set
			{
				// A null value reaches the other == null branch of PanelInnerBevel's constructor,
				// so the new child keeps its defaults.
				Remove_VCL_Child(__m_VCL_BevelInner);
				__m_VCL_BevelInner = new PanelInnerBevel(this, "BevelInner", value);
			}
		}

		[Description("Specifies the width of the panel border.")]
		[Browsable(true)]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Ixvotix.SignalLab.ElementSize Width
		{
			get { return __m_VCL_Width; }
			set
			{
				Remove_VCL_Child(__m_VCL_Width);
				__m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this, "Width", value);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Description("Specifies the corner radius of the border.")]
		public Ixvotix.SignalLab.ElementSize CornerRadius
		{
			get { return __m_VCL_CornerRadius; }
			set
			{
				Remove_VCL_Child(__m_VCL_CornerRadius);
				__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize(this, "CornerRadius", value);
			}
		}
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Specifies the shape of the panel border.")]
		[Browsable(true)]
		[DefaultValue(Ixvotix.SignalLab.BorderShape.bsLine)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Ixvotix.SignalLab.BorderShape Shape
		{
			// The fallback bsLine matches the DefaultValue attribute.
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Shape.Get();
				else
					if( Get_Own_Handle() != 0 )
						return (Ixvotix.SignalLab.BorderShape)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Shape" );
					else
						return Ixvotix.SignalLab.BorderShape.bsLine;
			}
			// The same routing rule as Style: lazy storage when there is no handle, a direct Int32
			// write when there is one and no storage.
			set
			{
				if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				if(__VCL_TMP_Storage__ != null)
				{
					__VCL_TMP_Storage__.Shape.Set(value);
				}
				else
				    Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Shape", (Int32)value);
			}
		}
		[Description("Specifies the color of the panel border.")]
		[Browsable(true)]
		[Editor(typeof(Vcl.VclAlphaColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(System.Drawing.KnownColor.LightGray)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public System.Drawing.Color Color
		{
			// When storage exists it holds the Color unchanged. Only the native path below
			// converts it to a packed number.
			set
			{
				if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				if(__VCL_TMP_Storage__ != null)
				{
					__VCL_TMP_Storage__.Color.Set(value);
				}
				else
				{
				    // Packs the colour with alpha in the top byte and blue in the low byte.
				    // Example: A=255, R=0x10, G=0x20, B=0x30 gives 0x30 + 0x2000 + 0x100000 +
				    // 0xFF000000 = 0xFF102030. Addition acts like OR here because the four bytes
				    // never overlap.
				    UInt32 __VCL_VALUE__ = ((UInt32)((UInt32)(value.B)) + ((UInt32)((UInt32)(value.G) << 8)) + ((UInt32)((UInt32)(value.R) << 16)) + ((UInt32)((UInt32)(value.A) << 24)));
                    Access.VCL_SetCardinalProperty(Get_VCL_Handle(), "Color", __VCL_VALUE__);
				} 
			}
			// The native value is converted back by Access.GetFromAlphaColorVCL. The LightGray
			// fallback matches the DefaultValue attribute.
			get
			{
				if(__VCL_TMP_Storage__ != null)
				    return __VCL_TMP_Storage__.Color.Get();
				else
				if(Get_Own_Handle() != 0)
				    return Access.GetFromAlphaColorVCL(Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color"));
				else
				    return Color.LightGray;
			}
		}

		/// <summary>
		/// After its own record, it cascades into all four children without null checks. This
		/// relies on every completed constructor having set them.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if(__VCL_TMP_Storage__ != null)
			{
				IDisposable temp = __VCL_TMP_Storage__ as IDisposable;
				if(temp != null)
				{
					temp.Dispose();
				}
				__VCL_TMP_Storage__ = null;
			}
			__m_VCL_BevelOuter.VCL_DestroyIntStorge();
			__m_VCL_BevelInner.VCL_DestroyIntStorge();
			__m_VCL_Width.VCL_DestroyIntStorge();
			__m_VCL_CornerRadius.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// No storage is made, and the children are created after that, so they see a container
		/// without storage and start without it too.
		/// </summary>
		public PanelBorder(int handle) : base(handle)
		{
			bool FillOK = false;
			try
			{
				__m_VCL_BevelOuter = new PanelBevel(this, "BevelOuter");
				__m_VCL_BevelInner = new PanelInnerBevel(this, "BevelInner");
				__m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this, "Width");
				__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize(this, "CornerRadius");
				FillOK = true;
			}
			finally
			{
				if(!FillOK)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Storage is created before the children so they see Get_Has_Storage as true and allocate
		/// their own.
		/// </summary>
		public PanelBorder(Vcl.IVclContainer container, int handle, Ixvotix.InstrumentLab.PanelBorder other) : base(container, handle, other)
		{
			bool FillOK = false;
			try
			{
				if(container.Get_Has_Storage())
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				// With no source to copy from, the four child properties are created with their
				// defaults.
				if(other == null)
				{
					__m_VCL_BevelOuter = new PanelBevel(this, "BevelOuter");
					__m_VCL_BevelInner = new PanelInnerBevel(this, "BevelInner");
					__m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this, "Width");
					__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize(this, "CornerRadius");
					FillOK = true;
					return;
				}
				// The children copy from other's children whatever other's own storage state is.
				// Only Shape and Color depend on the branches below.
				__m_VCL_BevelOuter = new PanelBevel(this, "BevelOuter", other.BevelOuter);
				__m_VCL_BevelInner = new PanelInnerBevel(this, "BevelInner", other.BevelInner);
				__m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this, "Width", other.Width);
				__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize(this, "CornerRadius", other.CornerRadius);
				if(other.__VCL_TMP_Storage__ != null)
				{
					if(other.__VCL_TMP_Storage__.Shape.IsAssigned())
					{
						Shape = other.__VCL_TMP_Storage__.Shape.Get();
					}
					if(other.__VCL_TMP_Storage__.Color.IsAssigned())
					{
						Color __VCL_TMP_VAR__ = other.__VCL_TMP_Storage__.Color.Get();
						Color = __VCL_TMP_VAR__;
					}
					FillOK = true;
					return;
				}
				if(!other.Get_Has_Storage() && (other.Get_Own_Handle() == 0))
				{
					FillOK = true;
					return;
				}
				// Other's storage is null here (Get_Has_Storage tests exactly that) and it has a
				// handle, so these getters read its native values.
				Shape = other.Shape;
				Color __VCL_TMP_VAR2__ = other.Color;
				Color = __VCL_TMP_VAR2__;
				FillOK = true;
			}
			finally
			{
				if(!FillOK)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Storage, when the container has it, is created before the children for the same reason
		/// as in the copy constructor.
		/// </summary>
		public PanelBorder(Vcl.IVclContainer container, int handle) : base(container, handle)
		{
			bool FillOK = false;
			try
			{
				if(container.Get_Has_Storage())
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				__m_VCL_BevelOuter = new PanelBevel(this, "BevelOuter");
				__m_VCL_BevelInner = new PanelInnerBevel(this, "BevelInner");
				__m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this, "Width");
				__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize(this, "CornerRadius");
				FillOK = true;
			}
			finally
			{
				if(!FillOK)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Same rules as the handle-based copy constructor, with a property name passed to the base
		/// instead of a handle.
		/// </summary>
		public PanelBorder(Vcl.IVclContainer container, String property_name, Ixvotix.InstrumentLab.PanelBorder other) : base(container, property_name, other)
		{
			bool FillOK = false;
			try
			{
				if(container.Get_Has_Storage())
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				if(other == null)
				{
					__m_VCL_BevelOuter = new PanelBevel(this, "BevelOuter");
					__m_VCL_BevelInner = new PanelInnerBevel(this, "BevelInner");
					__m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this, "Width");
					__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize(this, "CornerRadius");
					FillOK = true;
					return;
				}
				__m_VCL_BevelOuter = new PanelBevel(this, "BevelOuter", other.BevelOuter);
				__m_VCL_BevelInner = new PanelInnerBevel(this, "BevelInner", other.BevelInner);
				__m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this, "Width", other.Width);
				__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize(this, "CornerRadius", other.CornerRadius);
				if(other.__VCL_TMP_Storage__ != null)
				{
					if(other.__VCL_TMP_Storage__.Shape.IsAssigned())
					{
						Shape = other.__VCL_TMP_Storage__.Shape.Get();
					}
					if(other.__VCL_TMP_Storage__.Color.IsAssigned())
					{
						Color __VCL_TMP_VAR__ = other.__VCL_TMP_Storage__.Color.Get();
						Color = __VCL_TMP_VAR__;
					}
					FillOK = true;
					return;
				}
				if(!other.Get_Has_Storage() && (other.Get_Own_Handle() == 0))
				{
					FillOK = true;
					return;
				}
				Shape = other.Shape;
				Color __VCL_TMP_VAR2__ = other.Color;
				Color = __VCL_TMP_VAR2__;
				FillOK = true;
			}
			finally
			{
				if(!FillOK)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// The same order as the handle-based form: the container decides on storage first, then
		/// the children are created.
		/// </summary>
		public PanelBorder(Vcl.IVclContainer container, String property_name) : base(container, property_name)
		{
			bool FillOK = false;
			try
			{
				if(container.Get_Has_Storage())
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				__m_VCL_BevelOuter = new PanelBevel(this, "BevelOuter");
				__m_VCL_BevelInner = new PanelInnerBevel(this, "BevelInner");
				__m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this, "Width");
				__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize(this, "CornerRadius");
				FillOK = true;
			}
			finally
			{
				if(!FillOK)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// The children start with storage exactly when the container gave this border storage.
		/// </summary>
		public PanelBorder(Vcl.IVclContainer container) : base(container)
		{
			bool FillOK = false;
			try
			{
				if(container.Get_Has_Storage())
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				__m_VCL_BevelOuter = new PanelBevel(this, "BevelOuter");
				__m_VCL_BevelInner = new PanelInnerBevel(this, "BevelInner");
				__m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this, "Width");
				__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize(this, "CornerRadius");
				FillOK = true;
			}
			finally
			{
				if(!FillOK)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Storage is always created, so all four children also start with storage.
		/// </summary>
		public PanelBorder()
		{
			bool FillOK = false;
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_BevelOuter = new PanelBevel(this, "BevelOuter");
				__m_VCL_BevelInner = new PanelInnerBevel(this, "BevelInner");
				__m_VCL_Width = new Ixvotix.SignalLab.ElementSize(this, "Width");
				__m_VCL_CornerRadius = new Ixvotix.SignalLab.ElementSize(this, "CornerRadius");
				FillOK = true;
			}
			finally
			{
				if(!FillOK)
					base.Dispose(true);
			}
		}

		private void __Destroy()
		{
			if(m_IsDisposed)
				return;
			if(__VCL_TMP_Storage__ != null)
			{
				IDisposable temp = __VCL_TMP_Storage__ as IDisposable;
				if(temp != null)
				{
					temp.Dispose();
				}
			}
			// Each child is checked for null, because a constructor that throws part way leaves
			// them unset.
			if(__m_VCL_BevelOuter != null)
				__m_VCL_BevelOuter.Dispose();
			if(__m_VCL_BevelInner != null)
				__m_VCL_BevelInner.Dispose();
			if(__m_VCL_Width != null)
				__m_VCL_Width.Dispose();
			if(__m_VCL_CornerRadius != null)
				__m_VCL_CornerRadius.Dispose();
		}

		/// <summary>
		/// Mirrors the bevel class: the children are disposed inside __Destroy before the base runs
		/// in the finally.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A)
		{
			if(A)
			{
				try
				{
					__Destroy();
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
		/// Slots for the two scalar properties. The child objects keep their own values.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<Ixvotix.SignalLab.BorderShape> Shape = new Vcl.VclTmpStorage<Ixvotix.SignalLab.BorderShape>();
			public Vcl.VclTmpStorage<System.Drawing.Color> Color = new Vcl.VclTmpStorage<System.Drawing.Color>();
		}

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		/// <summary>
		/// Set by every constructor that completes. The property setters replace it rather than
		/// change it, detaching the old object first.
		/// </summary>
		private PanelBevel __m_VCL_BevelOuter = null;
		private PanelInnerBevel __m_VCL_BevelInner = null;
		private Ixvotix.SignalLab.ElementSize __m_VCL_Width = null;
		private Ixvotix.SignalLab.ElementSize __m_VCL_CornerRadius = null;
	}}
