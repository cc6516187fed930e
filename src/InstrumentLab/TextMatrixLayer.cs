/*
 * Exposes a native text matrix layer, opened under the class name TILTextMatrixLayer, with Font,
 * Text and AntiAlias properties. Text and AntiAlias live either in the native object or in a
 * private temporary store. The store is used while this wrapper has no handle of its own, or after
 * VCL_PopulateStorage has filled it. Each getter and setter checks the store first and falls back
 * to native property access. VCL_PopulateFromStorage later writes the assigned values back once a
 * handle exists. Font is a sub-object wrapper rebuilt on each initialization.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixvotix.InstrumentLab
{
	[System.ComponentModel.Description("Matrix layer drawing text.")]
	[System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.ToolboxItem(false)]
	public class TextMatrixLayer : Ixvotix.SignalLab.BasicMatrixElement
	{
		/// <summary>
		/// Holds pending Text and AntiAlias values; each field records on its own whether it was
		/// assigned, so only values that were actually set are written back.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage< string > Text;
			public Vcl.VclTmpStorage< bool > AntiAlias;
		}

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		private Ixvotix.SignalLab.ControlFont __m_VCL_Font;

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			// True while values are kept in the temporary store rather than in the native object.
			bool ResultValue = __VCL_TMP_Storage__ != null;
			return ResultValue;
		}

		public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				// The store is created only once; current values are copied into it only when a
				// native handle exists, otherwise its fields stay unassigned.
				__T_VCL_TMP_STORAGE__ TS = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					TS.Text.Set( Text );
					TS.AntiAlias.Set( AntiAlias );
				}
				// The field is set only after the reads above, so those Text and AntiAlias getters
				// read the native object instead of the empty new store.
				__VCL_TMP_Storage__ = TS;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
				__T_VCL_TMP_STORAGE__ TS = __VCL_TMP_Storage__;
				// The store is cleared before the values are applied, so the Text and AntiAlias
				// setters below write to the native object instead of back into the store.
				__VCL_TMP_Storage__ = null;
				if( TS.Text.IsAssigned() )
					Text = TS.Text.Get();
				if( TS.AntiAlias.IsAssigned() )
					AntiAlias = TS.AntiAlias.Get();
				(TS as IDisposable)?.Dispose();
			}
			base.VCL_PopulateFromStorage();
		}
	///<summary>Specifies the Font of the text.</summary>
		[System.ComponentModel.Description("Specifies the Font of the text.")]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Ixvotix.SignalLab.ControlFont Font
		{
			get {
				Ixvotix.SignalLab.ControlFont ResultValue = __m_VCL_Font;
				return ResultValue;
			}
			set {
				Remove_VCL_Child( __m_VCL_Font);
				__m_VCL_Font = new Ixvotix.SignalLab.ControlFont( this, "Font", value );
			}
		}

	///<summary>Specifies the text to be displayed.</summary>
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("Specifies the text to be displayed.")]
		public String Text
		{
			get {
				string ResultValue;
				// Precedence is store, then native property, then an empty string when there is
				// neither.
				if( __VCL_TMP_Storage__ != null )
					ResultValue = __VCL_TMP_Storage__.Text.Get();
				else if( Get_Own_Handle() != 0 )
					ResultValue = Vcl.Native.Access.VCL_GetStringProperty(Get_VCL_Handle(), "Text");
				else
					ResultValue = "";
				return ResultValue;
			}
			set {
				// Without a handle, a store is created on demand and holds the value until
				// VCL_PopulateFromStorage applies it; while a store exists, writes go there even
				// if a handle is present.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Text.Set( value );
				else
					Vcl.Native.Access.VCL_SetStringProperty(Get_VCL_Handle(), "Text", value);
			}
		}

	///<summary>Specifies if AntiAliasing will be used.</summary>
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Description("Specifies if AntiAliasing will be used.")]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool AntiAlias
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool ResultValue;
				// Same precedence as Text; the native property is an integer, so any nonzero value
				// reads as true and the setter writes 1 or 0.
				if( __VCL_TMP_Storage__ != null )
					ResultValue = __VCL_TMP_Storage__.AntiAlias.Get();
				else if( Get_Own_Handle() != 0 )
					ResultValue = Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "AntiAlias") != 0;
				else
					ResultValue = false;
				return ResultValue;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.AntiAlias.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "AntiAlias", value?1:0);
			}
		}

		public override void VCL_DestroyIntStorge()
		{
			// Pending store values are discarded here without being written to the native object.
			if( __VCL_TMP_Storage__ != null )
			{
				(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
				__VCL_TMP_Storage__ = null;
			}
			__m_VCL_Font.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		public override void MakeVCLInstance( [MarshalAs(UnmanagedType.U1)] bool FromAddRange )
		{
			// As in the element classes, setup is redone only when m_InUpdate is zero, and
			// internal storage is then cleared unless the call comes from an AddRange.
			if( m_InUpdate == 0 )
			{
			    _VCL_InitializeDefaults( false, false );
				if( FromAddRange != true )
				  VCL_DestroyIntStorge();
			}
		}

		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{
			Native.TILTextMatrixLayer._LoagVCLLibrary_();
			if( ! Opened )
				OpenVcl("TILTextMatrixLayer", FormInitSection, ! ( ( ! m_FromDesignMode ) && ( m_InUpdate != 0 ) ) );
			// The previous Font wrapper is detached before a default one is built, so repeated
			// setup does not leave the old one attached.
			Remove_VCL_Child( __m_VCL_Font );
			__m_VCL_Font = new Ixvotix.SignalLab.ControlFont( this, "Font" );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		public TextMatrixLayer( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002 ) : base( root, FormInitSection, false )
		{
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( root != null, true );
				m_InUpdate --;
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public TextMatrixLayer( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( root, FormInitSection, false )
		{
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( root != null, false );
				m_InUpdate --;
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public TextMatrixLayer( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
		{
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public TextMatrixLayer( System.ComponentModel.IComponent root ) : base( root )
		{
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( root != null, false );
				m_InUpdate --;
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Passes Opened true, so this constructor opens no native object itself.
		/// </summary>
		public TextMatrixLayer( int __unnamed003 ) : base( 100 )
		{
			try
			{
				_VCL_InitializeDefaults( false, true );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public TextMatrixLayer()  : base( 100 )
		{
			try
			{
				_VCL_InitializeDefaults( false, false );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		private void __ReleaseObjects()
		{
			if( m_IsDisposed )
				return;
			// Store and font are released only on the first dispose; the null check on the font
			// covers a constructor that failed before the font wrapper existed.
			if( __VCL_TMP_Storage__ != null )
				(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
			__m_VCL_Font?.Dispose();
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing )
		{
			if( disposing )
			{
				try
				{
					__ReleaseObjects();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
				base.Dispose( false );
		}
	}
}
