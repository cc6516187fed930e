/*
 * Exposes a native TILSegmentText display as a managed control with a text input pin, a collection
 * of component elements, a custom-symbol event and the SegmentsType, Rows and Cols settings. While
 * no native handle exists, those three settings live in a temporary storage object: setters write
 * there and getters read there first. VCL_PopulateFromStorage later moves the assigned values onto
 * the native object and re-registers the event. The nested _CustomSegmentSymbol_ dispatcher
 * carries native symbol callbacks to the managed CustomSymbol handlers and passes their segment
 * result back. Dispose removes the pin from the registry, clears the native event registration and
 * releases the pin, elements and storage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Vcl;
using Vcl.Native;
using OpenWire;
using System.Runtime.InteropServices;
using Ixvotix;
using Ixvotix.InstrumentLab;
using OpenWire.Proxy;
using Ixvotix.InstrumentLab.Native;

namespace Ixvotix.InstrumentLab.Native.ILSegmentText
{
	/// <summary>
	/// Bridges the native custom-symbol callback to one combined managed delegate held in
	/// mCallBack.
	/// </summary>
	public class _CustomSegmentSymbol_ : _CustomSegmentSymbolBase_
	{
		protected Ixvotix.InstrumentLab.CustomSegmentSymbol mCallBack;
		public _CustomSegmentSymbol_(Object aOwner) : base(aOwner)
		{
		}
		public override void Delegate(Int32 aHandle, UInt32 aCol, UInt32 aRow, SByte aSymbol, ref UInt32 aSegments)
		{
			// The native callback's aCol, aRow, aSymbol and aSegments are handed to the managed
			// handler; aHandle is not passed on.
			CustomSegmentSymbolArgs VCL_ARGS = new CustomSegmentSymbolArgs(aCol, aRow, aSymbol, aSegments);
			// The owning control, not this dispatcher, is passed to the handlers as sender.
			mCallBack(mOwner, VCL_ARGS);
			// Segments is copied back through the ref parameter so a value a handler sets in the
			// args reaches the native caller.
			aSegments = VCL_ARGS.Segments;
		}

		/// <summary>
		/// The combined delegate is kept for Delegate to invoke, and the native side is then
		/// registered for aEventName on aHandle.
		/// </summary>
		public void AddReff(int aHandle, string aEventName, Ixvotix.InstrumentLab.CustomSegmentSymbol aDelegate)
		{
			mCallBack = aDelegate;
			AddReffInt(aHandle, aEventName);
		}

		/// <summary>
		/// mCallBack becomes whatever delegate is left; only when none remain (null) is the native
		/// registration cleared, so removing one of two handlers keeps callbacks coming.
		/// </summary>
		public void RemoveReff(int aHandle, string aEventName, Ixvotix.InstrumentLab.CustomSegmentSymbol aDelegate)
		{
			mCallBack = aDelegate;
			if(aDelegate == null)
				ClearReff(aHandle, aEventName);
		}


		/// <summary>
		/// Re-registers a non-null delegate on a handle by clearing any registration under
		/// aEventName first, so AddReff starts from none.
		/// </summary>
		public void CheckReff(int aHandle, string aEventName, Ixvotix.InstrumentLab.CustomSegmentSymbol aDelegate)
		{
			if(aDelegate != null)
				if(aDelegate.GetInvocationList().GetLength(0) > 0)
				{
					ClearReff(aHandle, aEventName);
					AddReff(aHandle, aEventName, aDelegate);
				}
		}

	}
}

namespace Ixvotix.InstrumentLab
{
	[ToolboxItem(true)]
	[TypeConverter(typeof(VCLCopmonentConverter))]
	[Designer(typeof(Ixvotix.Design.InstrumentLab.LocalControlDesigner))]
	[ToolboxBitmap(typeof(Ixvotix.InstrumentLab.SegmentText))]
	[Description("7, 9, 14 or 16 segment text display.")]
	public class SegmentText : BasicSegmentIndicator
	{
		protected override int GetIntTextType()
		{
			int VCL_Result;
			VCL_Result = 2;
			return VCL_Result;
		}


		protected override int GetIntColorType()
		{
			int VCL_Result;
			VCL_Result = 2;
			return VCL_Result;
		}


		#region _CodeGenerationVCLNET_  _Fields_
		private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
		/// <summary>
		/// Combined managed CustomSymbol handlers, kept so they can be registered again against a
		/// new handle.
		/// </summary>
		private Ixvotix.InstrumentLab.CustomSegmentSymbol __m_VCL_OnCustomSymbol;
		private Ixvotix.InstrumentLab.Native.ILSegmentText._CustomSegmentSymbol_ __m_VCL_OnCustomSymbolDispatch;
		/// <summary>
		/// Non-null only while settings wait to be applied; Get_Has_Storage reports its presence,
		/// and the three property getters check it first.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		private Ixvotix.SignalLab.ComponentElements __m_VCL_Elements;
		#endregion  _CodeGenerationVCLNET_  _Fields_

		#region _CodeGenerationVCLNET_  _IntStorgage_
		/// <summary>
		/// Each VclTmpStorage slot tracks whether it was assigned, so VCL_PopulateFromStorage
		/// applies only settings that were actually set.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<Ixvotix.InstrumentLab.SegmentsType> SegmentsType;
			public VclTmpStorage<UInt32> Rows;
			public VclTmpStorage<UInt32> Cols;

		}

		#endregion  _CodeGenerationVCLNET_  _IntStorgage_

		#region _CodeGenerationVCLNET_  _Storage_reading_
		[return:MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			bool VCL_Result = false;
			VCL_Result = __VCL_TMP_Storage__ != null ? true : false;
			return VCL_Result;
		}

		#endregion  _CodeGenerationVCLNET_  _Storage_reading_

		#region _CodeGenerationVCLNET_  _Storage_Creation_

		/// <summary>
		/// Creates storage only if none exists yet; when a native handle is present, the current
		/// native values are captured into it first.
		/// </summary>
		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			if(__VCL_TMP_Storage__ == null)
			{
				__T_VCL_TMP_STORAGE__ TMPStg = new __T_VCL_TMP_STORAGE__();
				if(Get_Own_Handle() != 0)
				{
					// These reads happen before storage is assigned, so the getters still reach
					// the native object rather than the new empty storage.
					TMPStg.SegmentsType.Set(SegmentsType);
					TMPStg.Rows.Set(Rows);
					TMPStg.Cols.Set(Cols);
					
				}
				__VCL_TMP_Storage__ = TMPStg;
			}
			base.VCL_PopulateStorage(InvalidateHandle);
		}

		#endregion  _CodeGenerationVCLNET_  _Storage_Creation_

		#region _CodeGenerationVCLNET_  _Storage_Assignment_
		/// <summary>
		/// Applies nothing without a native handle, leaving storage in place; the base call runs
		/// either way.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			if(Get_Own_Handle() != 0)
			{
				if(__VCL_TMP_Storage__ != null)
				{
					__T_VCL_TMP_STORAGE__ TMPStg = __VCL_TMP_Storage__;
					// Storage is cleared before the values are applied so the setters below write
					// to the native object instead of back into storage.
					__VCL_TMP_Storage__ = null;
					// Unassigned slots are skipped, leaving the native value unchanged.
					if(TMPStg.SegmentsType.IsAssigned())
						SegmentsType = TMPStg.SegmentsType.Get();
					if(TMPStg.Rows.IsAssigned())
						Rows = TMPStg.Rows.Get();
					if(TMPStg.Cols.IsAssigned())
						Cols = TMPStg.Cols.Get();
					// The temporary object is disposed only if it implements IDisposable.
					IDisposable DisposableStg = TMPStg as IDisposable;
					if(DisposableStg != null)
						DisposableStg.Dispose();
				}

				// Re-registers the stored CustomSymbol handlers against the current handle; with
				// no handlers CheckReff does nothing.
				__m_VCL_OnCustomSymbolDispatch.CheckReff(Get_Own_Handle(), "OnCustomSymbol", __m_VCL_OnCustomSymbol);
			}
			base.VCL_PopulateFromStorage();
		}

		#endregion  _CodeGenerationVCLNET_  _Storage_Assignment_

		#region _CodeGenerationVCLNET_  _Events_
		[Description("Occurs when a symbol if in about to be displayed.")]
		public event Ixvotix.InstrumentLab.CustomSegmentSymbol CustomSymbol
		{
			add
			{
				// Each add registers the combined delegate, so the dispatcher invokes every
				// handler added so far.
				__m_VCL_OnCustomSymbol = (Ixvotix.InstrumentLab.CustomSegmentSymbol)System.Delegate.Combine(__m_VCL_OnCustomSymbol, value);
				__m_VCL_OnCustomSymbolDispatch.AddReff(Get_Own_Handle(), "OnCustomSymbol", __m_VCL_OnCustomSymbol);
			}
			remove
			{
				// The remaining delegate is passed on, and the native registration is cleared only
				// once it is null.
				__m_VCL_OnCustomSymbol = (Ixvotix.InstrumentLab.CustomSegmentSymbol)System.Delegate.Remove(__m_VCL_OnCustomSymbol, value);
				__m_VCL_OnCustomSymbolDispatch.RemoveReff(Get_Own_Handle(), "OnCustomSymbol", __m_VCL_OnCustomSymbol);
			}
		}
		#endregion  _CodeGenerationVCLNET_  _Events_

		#region _CodeGenerationVCLNET_  _Properties_
		[Category("OpenWire")]
		[Description("The text input pin of the component.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public OpenWire.Proxy.SinkPin InputPin
		{
			get
			{
				OpenWire.Proxy.SinkPin VCL_Result;
				VCL_Result = __m_VCL_InputPin;
				return VCL_Result;
			}
			set
			{
				// A new SinkPin built from value replaces the field and is registered.
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin", value);
				OpenWire.Proxy.Pin.OWPinRegister(InputPin);
			}
		}

		[Browsable(true)]
		[Description("Allows adding component elements.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Ixvotix.SignalLab.ComponentElements Elements
		{
			get
			{
				Ixvotix.SignalLab.ComponentElements VCL_Result;
				VCL_Result = __m_VCL_Elements;
				return VCL_Result;
			}
			set
			{
				// The old collection goes through Remove_VCL_Child before the new one built from
				// value takes its place.
				Remove_VCL_Child(__m_VCL_Elements);
				__m_VCL_Elements = new Ixvotix.SignalLab.ComponentElements(this, "Elements", value);
			}
		}
		#endregion  _CodeGenerationVCLNET_  _Properties_

		#region _CodeGenerationVCLNET_  _UnRegisterPins_
		/// <summary>
		/// Registers and unregisters the input pin with the pin registry before passing the same
		/// call to the base class.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister(InputPin);
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
			base._VCL_UnRegisterPins();
		}

		#endregion  _CodeGenerationVCLNET_  _UnRegisterPins_

		#region _CodeGenerationVCLNET_  _InternalStorgageFunctions_
		/// <summary>
		/// Drops pending storage without applying it, then clears the elements' storage and the
		/// base storage.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if(__VCL_TMP_Storage__ != null)
			{
				__VCL_TMP_Storage__ = null;
			}
			__m_VCL_Elements.VCL_DestroyIntStorge();
			
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Re-initializes, opening a native object, only when m_InUpdate is 0; storage is then
		/// dropped unless the call comes from an add-range path.
		/// </summary>
		public override void MakeVCLInstance(bool FromAddRange)
		{
			if(m_InUpdate == 0)
			{
				_VCL_InitializeDefaults(false, false);
				if(!FromAddRange)
					VCL_DestroyIntStorge();
			}
		}

		#endregion  _CodeGenerationVCLNET_  _InternalStorgageFunctions_

		#region _CodeGenerationVCLNET_  _Component_Common_Functions_
		protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
		{
			Ixvotix.InstrumentLab.Native.TILSegmentText._LoagVCLLibrary_();
			if(!Opened)
			{
				// The last argument is false only outside design mode while an update is running.
				OpenVcl("TILSegmentText", FormInitSection, !((!m_FromDesignMode && m_InUpdate != 0)));
			}

			if(Get_VCL_Handle() != 0)
			{
				uint VCLColor = 0;
				bool SaveInInit = fInInit;
				// Text and Color are copied from the native object and the size is set to 250 by
				// 80; fInInit is restored afterwards so these assignments leave the init flag
				// unchanged.
				Text = Vcl.Native.Access.VCL_GetStringProperty(Get_VCL_Handle(), "Text");
				VCLColor = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Color");
				BackColor = Vcl.Native.Access.GetFromAlphaColorVCL(VCLColor);
				Size = new Size(250, 80);
				fInInit = SaveInInit;
			}
			// A fresh dispatcher has no callback until AddReff or CheckReff supplies the stored
			// handlers.
			__m_VCL_OnCustomSymbolDispatch = new Ixvotix.InstrumentLab.Native.ILSegmentText._CustomSegmentSymbol_(this);
			// The input pin is rebuilt and registered on each init.
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin");
			OpenWire.Proxy.Pin.OWPinRegister(InputPin);
			Remove_VCL_Child(__m_VCL_Elements);
			__m_VCL_Elements = new Ixvotix.SignalLab.ComponentElements(this, "Elements");
			// Opened true stops the base class from opening another native object.
			base._VCL_InitializeDefaults(FormInitSection, true);
		}
		#endregion  _CodeGenerationVCLNET_  _Component_Common_Functions_

		#region _CodeGenerationVCLNET_  _Constructors_And_Destructor_
		/// <summary>
		/// Intended for subclasses: init runs with Opened true, so nothing is opened here, and
		/// FormInitSection follows whether root is non-null.
		/// </summary>
		public SegmentText(IComponent root, bool FormInitSection, bool __unnamed002) : 
			base(root, FormInitSection, false)
		{
			bool VCL_Done = false;
			try
			{
				m_InUpdate += 1;
				_VCL_InitializeDefaults(((root) != null) ? (true) : (false), true);
				m_InUpdate -= 1;
				VCL_Done = true;
			}
			finally
			{
				if(!VCL_Done)
					base.Dispose(true);
			}
		}

		public SegmentText(IComponent root, bool FormInitSection) : 
			base(root, FormInitSection, false)
		{
			bool VCL_Done = false;
			try
			{
				m_InUpdate += 1;
				_VCL_InitializeDefaults(((root) != null) ? (true) : (false), false);
				m_InUpdate -= 1;
				VCL_Done = true;
			}
			finally
			{
				if(!VCL_Done)
					base.Dispose(true);
			}
		}

		public SegmentText(bool FormInitSection) : 
			base(FormInitSection)
		{
			bool VCL_Done = false;
			try
			{
				_VCL_InitializeDefaults(FormInitSection, false);
				VCL_Done = true;
			}
			finally
			{
				if(!VCL_Done)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// A non-null container sets FormInitSection for init, and m_InUpdate is raised while init
		/// runs.
		/// </summary>
		public SegmentText(IContainer container) : 
			base(container)
		{
			bool VCL_Done = false;
			try
			{
				m_InUpdate += 1;
				_VCL_InitializeDefaults(((container) != null) ? (true) : (false), false);
				m_InUpdate -= 1;
				VCL_Done = true;
			}
			finally
			{
				if(!VCL_Done)
					base.Dispose(true);
			}
		}

		public SegmentText(IComponent root) : 
			base(root)
		{
			bool VCL_Done = false;
			try
			{
				m_InUpdate += 1;
				_VCL_InitializeDefaults(((root) != null) ? (true) : (false), false);
				m_InUpdate -= 1;
				VCL_Done = true;
			}
			finally
			{
				if(!VCL_Done)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// With Opened true and FormInitSection false, init opens nothing.
		/// </summary>
		public SegmentText(int dummy) : 
			base(100)
		{
			bool VCL_Done = false;
			try
			{
				_VCL_InitializeDefaults(false, true);
				VCL_Done = true;
			}
			finally
			{
				if(!VCL_Done)
					base.Dispose(true);
			}
		}

		public SegmentText() : 
			base(100)
		{
			bool VCL_Done = false;
			try
			{
				_VCL_InitializeDefaults(false, false);
				VCL_Done = true;
			}
			finally
			{
				// A failed init leaves VCL_Done false, so the partly built control is disposed
				// through the base class.
				if(!VCL_Done)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Skips cleanup once disposed; otherwise the pin is removed from the registry before it is
		/// disposed, and the native CustomSymbol registration on the current handle is cleared.
		/// </summary>
		void dn()
		{
			if(m_IsDisposed)
				return;
			if(__VCL_TMP_Storage__ != null)
			{
				IDisposable DisposableStg = __VCL_TMP_Storage__ as IDisposable;
				if(DisposableStg != null)
					DisposableStg.Dispose();
			}
			OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
			__m_VCL_OnCustomSymbolDispatch.ClearReff(Get_Own_Handle(), "OnCustomSymbol");
			IDisposable DisposablePin = __m_VCL_InputPin as IDisposable;
			if(DisposablePin != null)
				DisposablePin.Dispose();
			if(__m_VCL_Elements != null)
				__m_VCL_Elements.Dispose();
		}
		/// <summary>
		/// base.Dispose(true) is in finally so the base is released even if cleanup throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				
				try
				{
					dn();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
		#endregion  _CodeGenerationVCLNET_  _Constructors_And_Destructor_

		#region _CodeGenerationVCLNET_  _Event_Dispatch_Functions_
		#endregion  _CodeGenerationVCLNET_  _Event_Dispatch_Functions_

		#region _CodeGenerationVCLNET_  _Setters_And_Getters_
		[Browsable(true)]
		[Description("Specifies the segments type - 7, 9, 14 or 16.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(Ixvotix.InstrumentLab.SegmentsType.Segments16)]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Ixvotix.InstrumentLab.SegmentsType SegmentsType
		{
			// Storage takes precedence over the native object; with neither, Segments16 matches
			// the DefaultValue attribute.
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.SegmentsType.Get();
				else
					if( Get_Own_Handle() != 0 )
						return (Ixvotix.InstrumentLab.SegmentsType)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "SegmentsType" );
					else
						return Ixvotix.InstrumentLab.SegmentsType.Segments16;
			}
			set
			{
				// Without a handle, storage is created so the value is kept; once storage exists,
				// writes land there even if a handle has appeared, until VCL_PopulateFromStorage
				// clears it.
				if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
				    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if(__VCL_TMP_Storage__ != null)
				    __VCL_TMP_Storage__.SegmentsType.Set(value);
				else
				    Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "SegmentsType", (Int32)value);
			}
		}

		[Browsable(true)]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(2)]
		[Description("Specifies the number of rows in the display.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public UInt32 Rows
		{
			// E.g. with no handle and nothing set, Rows reads 2; after Rows = 4 with no handle,
			// storage holds 4 and the getter returns it.
			get
			{
				UInt32 VCL_Result;
				if(__VCL_TMP_Storage__ != null)
				    VCL_Result = __VCL_TMP_Storage__.Rows.Get();
				else if(Get_Own_Handle() != 0)
				    VCL_Result = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Rows");
				else
				    VCL_Result = 2;
				return VCL_Result;
			}
			set
			{
				if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
				    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if(__VCL_TMP_Storage__ != null)
				    __VCL_TMP_Storage__.Rows.Set(value);
				else
				    Vcl.Native.Access.VCL_SetCardinalProperty(Get_VCL_Handle(), "Rows", value);
			}
		}

		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(10)]
		[Description("Specifies the number of columns in the display.")]
		public UInt32 Cols
		{
			// Same lookup order as Rows; the fallback of 10 matches the DefaultValue attribute.
			get
			{
				UInt32 VCL_Result;
				if(__VCL_TMP_Storage__ != null)
				    VCL_Result = __VCL_TMP_Storage__.Cols.Get();
				else if(Get_Own_Handle() != 0)
				    VCL_Result = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Cols");
				else
				    VCL_Result = 10;
				return VCL_Result;
			}
			set
			{
				if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
				    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if(__VCL_TMP_Storage__ != null)
				    __VCL_TMP_Storage__.Cols.Set(value);
				else
				    Vcl.Native.Access.VCL_SetCardinalProperty(Get_VCL_Handle(), "Cols", value);
			}
		}

		#region _CodeGenerationVCLNET_  _Getters_
		#endregion  _CodeGenerationVCLNET_  _Getters_

		#endregion  _CodeGenerationVCLNET_  _Setters_And_Getters_
	}
	#region _CodeGenerationVCLNET_  _VCL_Wrap_
	#endregion  _CodeGenerationVCLNET_  _VCL_Wrap_

};

namespace Ixvotix.InstrumentLab.Native
{
}
