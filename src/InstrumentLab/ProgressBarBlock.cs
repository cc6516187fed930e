/*
 * Wraps a native progress-bar block property group with three nested size wrappers and three
 * boolean flags. Each flag is read and written either in a private buffer, __VCL_TMP_Storage__, or
 * directly on the native object through integer properties, and the buffer wins whenever it
 * exists. VCL_PopulateStorage snapshots live flag values into a new buffer,
 * VCL_PopulateFromStorage writes buffered values back once a handle exists, and
 * VCL_DestroyIntStorge drops the buffer without applying it. Constructors create the buffer when
 * the container reports storage, and the parameterless one always does, so values set before a
 * handle exists are kept.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using Vcl;
using Vcl.Native;
using Ixvotix.InstrumentLab.Native;
using Ixvotix.SignalLab;

namespace Ixvotix.InstrumentLab
{
    [Description("Progress bar gauge block properties class.")]
    [ToolboxItem(false)]
    public class ProgressBarBlock : BasicControlProperty
    {
		/// <summary>
		/// Buffer for the flag values; each slot records whether it was assigned, which decides
		/// what VCL_PopulateFromStorage and the copy constructors apply.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<bool> Enabled;
			public VclTmpStorage<bool> Monolithic;
			public VclTmpStorage<bool> Monochrome;
		}
		private ProgressBarBlock.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		private Ixvotix.SignalLab.ElementSize __m_VCL_Size;
		private Ixvotix.SignalLab.ElementSize __m_VCL_Gap;
		private Ixvotix.SignalLab.ElementSize __m_VCL_EdgeRadius;

		[return : MarshalAs( UnmanagedType.U1 )]
		public override bool Get_Has_Storage()
		{
			// The container constructors query this on their container to decide whether a new
			// block starts buffered.
			return __VCL_TMP_Storage__ != null ? true : false;
		}

		public override void VCL_PopulateStorage([MarshalAs( UnmanagedType.U1 )] bool InvalidateHandle)
		{
			// An existing buffer is kept as is, so pending values are not overwritten by a fresh
			// snapshot.
			if( __VCL_TMP_Storage__ == null )
			{
				ProgressBarBlock.__T_VCL_TMP_STORAGE__ tmpStorage = new ProgressBarBlock.__T_VCL_TMP_STORAGE__();
				// Without a native handle the new buffer stays empty, as there are no live values
				// to capture.
				if( Get_Own_Handle() != 0 )
				{
					tmpStorage.Enabled.Set( Enabled );
					tmpStorage.Monolithic.Set( Monolithic );
					tmpStorage.Monochrome.Set( Monochrome );
				}
				__VCL_TMP_Storage__ = tmpStorage;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			// Needs both a handle to write to and a pending buffer; otherwise only the base runs.
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
				ProgressBarBlock.__T_VCL_TMP_STORAGE__ tmpStorage = __VCL_TMP_Storage__;
				// The field is cleared before the setters run, so with a handle present they take
				// the native branch instead of writing back into the buffer.
				__VCL_TMP_Storage__ = null;
				// Only assigned slots are applied; unassigned ones leave the native value
				// untouched.
				if( tmpStorage.Enabled.IsAssigned() )
				{
					Enabled = tmpStorage.Enabled.Get();
				}
				if( tmpStorage.Monolithic.IsAssigned() )
				{
					Monolithic = tmpStorage.Monolithic.Get();
				}
				if( tmpStorage.Monochrome.IsAssigned() )
				{
					Monochrome = tmpStorage.Monochrome.Get();
				}
				if( tmpStorage is System.IDisposable )
				{
					( tmpStorage as System.IDisposable ).Dispose();
				}
			}
			base.VCL_PopulateFromStorage();
		}

		[Description( ""
			+ "Specifies the size of the progress bar block." )]
		[DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Visible )]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		public Ixvotix.SignalLab.ElementSize Size
		{
			get
			{
				return __m_VCL_Size;
			}
			set
			{
				// Detaches the old wrapper before a new one is built from value under the same
				// name.
				Remove_VCL_Child(__m_VCL_Size);
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize(this, "Size", value);
			}
		}

		[Description( ""
			+ "Specifies the gap settings of the progress bar block." )]
		[DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Visible )]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		public Ixvotix.SignalLab.ElementSize Gap
		{
			get
			{
				return __m_VCL_Gap;
			}
			set
			{
				Remove_VCL_Child(__m_VCL_Gap);
				__m_VCL_Gap = new Ixvotix.SignalLab.ElementSize(this, "Gap", value);
			}
		}

		[Description( ""
			+ "Specifies the edge radius of the bar blocks." )]
		[DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Visible )]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		public Ixvotix.SignalLab.ElementSize EdgeRadius
		{
			get
			{
				return __m_VCL_EdgeRadius;
			}
			set
			{
				Remove_VCL_Child(__m_VCL_EdgeRadius);
				__m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize(this, "EdgeRadius", value);
			}
		}

		[Description( ""
			+ "Specifies if the bar blocks are enabled." )]
		[DefaultValue( false )]
		[DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Visible )]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		public bool Enabled
		{
			[return : MarshalAs( UnmanagedType.U1 )]
			get
			{
				// A buffered value wins even when a handle exists, for example between
				// VCL_PopulateStorage and VCL_PopulateFromStorage.
				if( __VCL_TMP_Storage__ != null )
				{
					return __VCL_TMP_Storage__.Enabled.Get();
				}
				else if( Get_Own_Handle() != 0 )
				{
					// Any nonzero native integer reads as true.
					return Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0;
				}
				// With no buffer and no handle, the DefaultValue false is returned.
				return false;
			}
			[param : MarshalAs( UnmanagedType.U1 )]
			set
			{
				// Creates a buffer on the first write when there is no handle, so the value is not
				// lost.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				{
					__VCL_TMP_Storage__ = new ProgressBarBlock.__T_VCL_TMP_STORAGE__();
				}
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Enabled.Set( value );
				}
				else
				{
					// Stored natively as 1 or 0.
					Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", value ? 1 : 0 );
				}
			}
		}

		[Description( ""
			+ "Specifies if the progress bar block will be monolithic." )]
		[DefaultValue( true )]
		[DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Visible )]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		public bool Monolithic
		{
			[return : MarshalAs( UnmanagedType.U1 )]
			get
			{
				if( __VCL_TMP_Storage__ != null )
				{
					return __VCL_TMP_Storage__.Monolithic.Get();
				}
				else if( Get_Own_Handle() != 0 )
				{
					return Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Monolithic" ) != 0;
				}
				// The default is true here, matching DefaultValue(true), unlike the other two
				// flags.
				return true;
			}
			[param : MarshalAs( UnmanagedType.U1 )]
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				{
					__VCL_TMP_Storage__ = new ProgressBarBlock.__T_VCL_TMP_STORAGE__();
				}
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Monolithic.Set( value );
				}
				else
				{
					Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Monolithic", value ? 1 : 0 );
				}
			}
		}

		[Description( ""
			+ "Specifies if the progress bar block will be monochrome." )]
		[DefaultValue( false )]
		[DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Visible )]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		public bool Monochrome
		{
			[return : MarshalAs( UnmanagedType.U1 )]
			get
			{
				if( __VCL_TMP_Storage__ != null )
				{
					return __VCL_TMP_Storage__.Monochrome.Get();
				}
				else if( Get_Own_Handle() != 0 )
				{
					return Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Monochrome" ) != 0;
				}
				return false;
			}
			[param : MarshalAs( UnmanagedType.U1 )]
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				{
					__VCL_TMP_Storage__ = new ProgressBarBlock.__T_VCL_TMP_STORAGE__();
				}
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Monochrome.Set( value );
				}
				else
				{
					Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Monochrome", value ? 1 : 0 );
				}
			}
		}

		public override void VCL_DestroyIntStorge()
		{
			// Drops buffered flag values without applying them, then clears the nested wrappers
			// and the base.
			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is System.IDisposable )
				{
					( __VCL_TMP_Storage__ as System.IDisposable ).Dispose();
				}
				__VCL_TMP_Storage__ = null;
			}
			__m_VCL_Size.VCL_DestroyIntStorge();
			__m_VCL_Gap.VCL_DestroyIntStorge();
			__m_VCL_EdgeRadius.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// No buffer is created here; flag writes go to the native object while Get_Own_Handle is
		/// nonzero and start a buffer otherwise.
		/// </summary>
		public ProgressBarBlock( int handle ) : base( handle )
		{
			bool success = false;
			try
			{
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
				__m_VCL_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap" );
				__m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize( this, "EdgeRadius" );
				success = true;
			}
			finally
			{
				if( ! success )
					Dispose( true );
			}
		}

		/// <summary>
		/// Copies settings from other: from its store only the values that were assigned, otherwise
		/// from its live properties. If other is null, Size, Gap and EdgeRadius get their defaults.
		/// </summary>
		public ProgressBarBlock( Vcl.IVclContainer container, int handle, ProgressBarBlock other ) : base( container, handle, other )
		{
			bool success = false;
			try
			{
				// With a buffering container, the copied flags below land in this buffer rather
				// than on the native object.
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new ProgressBarBlock.__T_VCL_TMP_STORAGE__();
				}
				if( other == null )
				{
					// With no source, the wrappers are built without values and the flags fall
					// back to the getters' defaults or to the container's buffer.
					__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
					__m_VCL_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap" );
					__m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize( this, "EdgeRadius" );
					success = true;
					// Returns early with success set, so the finally block does not dispose.
					return ;
				}
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", other.Size );
				__m_VCL_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap", other.Gap );
				__m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize( this, "EdgeRadius", other.EdgeRadius );
				// From a buffering source only assigned slots are copied; for example, if only
				// Monochrome was set, Enabled and Monolithic keep this block's defaults.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
					{
						Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
					}
					if( other.__VCL_TMP_Storage__.Monolithic.IsAssigned() )
					{
						Monolithic = other.__VCL_TMP_Storage__.Monolithic.Get();
					}
					if( other.__VCL_TMP_Storage__.Monochrome.IsAssigned() )
					{
						Monochrome = other.__VCL_TMP_Storage__.Monochrome.Get();
					}
					success = true;
					return ;
				}
				// For an unbuffered source, the getters read its native values, or the defaults
				// when it has no handle.
				Enabled = other.Enabled;
				Monolithic = other.Monolithic;
				Monochrome = other.Monochrome;
				success = true;
			}
			finally
			{
				if( ! success )
					Dispose( true );
			}
		}

		public ProgressBarBlock( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			bool success = false;
			try
			{
				// The new block mirrors its container: it is buffered only if the container is.
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new ProgressBarBlock.__T_VCL_TMP_STORAGE__();
				}
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
				__m_VCL_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap" );
				__m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize( this, "EdgeRadius" );
				success = true;
			}
			finally
			{
				if( ! success )
					Dispose( true );
			}
		}

		/// <summary>
		/// Uses the same copying rules as the handle-based copy constructor, but the block is
		/// addressed by property_name.
		/// </summary>
		public ProgressBarBlock( Vcl.IVclContainer container, string property_name, ProgressBarBlock other ) : base( container, property_name, other )
		{
			bool success = false;
			try
			{
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new ProgressBarBlock.__T_VCL_TMP_STORAGE__();
				}
				if( other == null )
				{
					__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
					__m_VCL_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap" );
					__m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize( this, "EdgeRadius" );
					success = true;
					return ;
				}
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", other.Size );
				__m_VCL_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap", other.Gap );
				__m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize( this, "EdgeRadius", other.EdgeRadius );
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
					{
						Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
					}
					if( other.__VCL_TMP_Storage__.Monolithic.IsAssigned() )
					{
						Monolithic = other.__VCL_TMP_Storage__.Monolithic.Get();
					}
					if( other.__VCL_TMP_Storage__.Monochrome.IsAssigned() )
					{
						Monochrome = other.__VCL_TMP_Storage__.Monochrome.Get();
					}
					success = true;
					return ;
				}
				Enabled = other.Enabled;
				Monolithic = other.Monolithic;
				Monochrome = other.Monochrome;
				success = true;
			}
			finally
			{
				if( ! success )
					Dispose( true );
			}
		}

		public ProgressBarBlock( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			bool success = false;
			try
			{
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new ProgressBarBlock.__T_VCL_TMP_STORAGE__();
				}
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
				__m_VCL_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap" );
				__m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize( this, "EdgeRadius" );
				success = true;
			}
			finally
			{
				if( ! success )
					Dispose( true );
			}
		}

		public ProgressBarBlock( Vcl.IVclContainer container ) : base( container )
		{
			bool success = false;
			try
			{
				if( container.Get_Has_Storage() )
				{
					__VCL_TMP_Storage__ = new ProgressBarBlock.__T_VCL_TMP_STORAGE__();
				}
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
				__m_VCL_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap" );
				__m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize( this, "EdgeRadius" );
				success = true;
			}
			finally
			{
				if( ! success )
					Dispose( true );
			}
		}

		public ProgressBarBlock()
		{
			bool success = false;
			try
			{
				// Starts buffered unconditionally, so flags set on a standalone block are held
				// until VCL_PopulateFromStorage applies them or VCL_DestroyIntStorge drops them.
				__VCL_TMP_Storage__ = new ProgressBarBlock.__T_VCL_TMP_STORAGE__();
				__m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
				__m_VCL_Gap = new Ixvotix.SignalLab.ElementSize( this, "Gap" );
				__m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize( this, "EdgeRadius" );
				success = true;
			}
			finally
			{
				if( ! success )
					Dispose( true );
			}
		}

		private void DisposeChildren()
		{
			// Skips cleanup once m_IsDisposed is set.
			if( m_IsDisposed )
				return;
			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is System.IDisposable )
				{
					( __VCL_TMP_Storage__ as System.IDisposable ).Dispose();
				}
			}
			// The null checks cover a constructor that failed and called Dispose before all three
			// wrappers were built.
			if( __m_VCL_Size != null )
			{
				__m_VCL_Size.Dispose();
			}
			if( __m_VCL_Gap != null )
			{
				__m_VCL_Gap.Dispose();
			}
			if( __m_VCL_EdgeRadius != null )
			{
				__m_VCL_EdgeRadius.Dispose();
			}
		}

		protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool Disposing )
		{
			if( Disposing )
			{
				try
				{
					DisposeChildren();
				}
				finally
				{
					// Runs in finally, so the base is disposed even if a child's Dispose throws.
					base.Dispose( true );
				}
			}
			else
				base.Dispose( false );
		}
    }
}
