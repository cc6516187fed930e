/*
 * Represents a time-detect LED element whose Mode and Time live on its native
 * TILTimeDetectLedElement object, or in a private temporary storage object while it has no own
 * handle. Setters write to that storage whenever it exists and create it when there is no handle;
 * getters read storage first, then the native object, then a default. VCL_PopulateStorage
 * snapshots live values into storage, and VCL_PopulateFromStorage writes stored values back and
 * drops the storage. _VCL_InitializeDefaults opens the native object and recreates the Position
 * and Size sub-objects.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Vcl;
using Vcl.Native;
using OpenWire.Proxy;
using Vcl.Drawing;

namespace Ixvotix.InstrumentLab
{
	[Description( "Component element drawing internal time triggered LED control." )]
	[ToolboxItem( false )]
	[TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
	public class TimeDetectLedElement : BasicTimeDetectLedElement
	{	
		protected override int GetIntColorType()
		{
			return (int) VCLColorType.tlLedActive;
		}
		
		/// <summary>
		/// True exactly while the temporary storage object exists, whether or not any value in it
		/// has been set.
		/// </summary>
		public override bool Get_Has_Storage()
		{
			bool Result = (__VCL_TMP_Storage__ != null) ;
			return Result;
		}
		
		/// <summary>
		/// Holds Mode and Time while values cannot go to the native object; each field records
		/// whether it was set, which VCL_PopulateFromStorage checks.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			 public VclTmpStorage<Ixvotix.SignalLab.LevelDetectMode> Mode;
			 public VclTmpStorage<DateTime> Time;
		}
		
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			// Builds storage only once; if storage already exists, its contents are kept and only
			// the base runs.
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__L = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					// Mode and Time are read before the storage field is assigned, so the getters
					// still fetch them from the native object.
					__VCL_TMP_Storage__L.Mode.Set( Mode );
					__VCL_TMP_Storage__L.Time.Set( Time );
				}
				__VCL_TMP_Storage__ = __VCL_TMP_Storage__L;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}
		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__L = __VCL_TMP_Storage__;
				// The field is cleared before the assignments so the Mode and Time setters send
				// values to the native object rather than back into storage; only values that were
				// set are written.
				__VCL_TMP_Storage__ = null;
				if( __VCL_TMP_Storage__L.Mode.IsAssigned() ) Mode = __VCL_TMP_Storage__L.Mode.Get();
				if( __VCL_TMP_Storage__L.Time.IsAssigned() ) Time = __VCL_TMP_Storage__L.Time.Get();
				if( ( __VCL_TMP_Storage__L as System.IDisposable ) != null ) ( ( System.IDisposable ) __VCL_TMP_Storage__L ).Dispose();
			}
			base.VCL_PopulateFromStorage();
		}
				
		Ixvotix.SignalLab.ElementOffsets					__m_VCL_Position = null;
		[Browsable( true ) ]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Description( "Specifies the X,Y position of the element." )]
		[Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		public Ixvotix.SignalLab.ElementOffsets			Position
		{
			get
			{
				return __m_VCL_Position;
			}
			set
			{
				Remove_VCL_Child( __m_VCL_Position );
				__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position", value );
			}
		}
		Ixvotix.SignalLab.Element2DSize					__m_VCL_Size = null;
		[Browsable( true ) ]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Description( "Specifies the size of the element." )]
		[Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		public Ixvotix.SignalLab.Element2DSize			Size
		{
			get
			{
				return __m_VCL_Size;
			}
			set
			{
				Remove_VCL_Child( __m_VCL_Size );
				__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size", value );
			}
		}
		[Browsable( true ) ]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DefaultValue( Ixvotix.SignalLab.LevelDetectMode.Triggered )]
		[Description( "Specifies the Min/Max mode." )]
		[Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		public Ixvotix.SignalLab.LevelDetectMode			Mode
		{
			 get
			 {
			    // Falls back to Triggered, the declared default, when there is neither storage nor
			    // an own handle.
			    if( __VCL_TMP_Storage__ != null )
			      return __VCL_TMP_Storage__.Mode.Get();
			    else
			      if( Get_Own_Handle() != 0 )
			        return (Ixvotix.SignalLab.LevelDetectMode)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Mode" );
			      else
			        return Ixvotix.SignalLab.LevelDetectMode.Triggered;
			 }
			 set 
			 {
			    // While storage exists, even with a handle present, writes stay in storage until
			    // VCL_PopulateFromStorage pushes them to the native object.
			    if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
			     __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			    if( __VCL_TMP_Storage__ != null )
			    {
			      __VCL_TMP_Storage__.Mode.Set( value );
			      return;
			    }
			   Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Mode", (int) value );
			 }
		}
		
		[Browsable( true ) ]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Description( "Specifies the value of the time to be detected." )]
		[Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[TypeConverter( typeof( VclTimeConverter) )]
		public DateTime									Time
		{
			 get 
			 {
			    if( __VCL_TMP_Storage__ != null )
			     return __VCL_TMP_Storage__.Time.Get();
			    // The native value is an OLE Automation date, a day count with the time of day as
			    // its fraction, so 0.25 reads as 06:00 on day 0.
			    if( Get_Own_Handle() != 0 )
			     return DateTime.FromOADate( Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Time" ) );
			    return DateTime.FromOADate( 0 );
			 }
			 set 
			 {
			    if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
			     __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			    if( __VCL_TMP_Storage__ != null )
			    {
			      __VCL_TMP_Storage__.Time.Set( value );
			      return;
			    }
			   // ToOADate turns the time of day into a fraction, so 18:00 on day 0 is sent as
			   // 0.75.
			   Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Time", value.ToOADate() );
			 }
		}
				override public void VCL_DestroyIntStorge()
		{
			// Discards any pending Mode and Time values, then forwards to Position and Size, which
			// must already exist.
			if( __VCL_TMP_Storage__ != null )
			{
				if( ( __VCL_TMP_Storage__ as System.IDisposable ) != null )
				 ( ( System.IDisposable ) __VCL_TMP_Storage__ ).Dispose();
				__VCL_TMP_Storage__ = null;
			}
			__m_VCL_Position.VCL_DestroyIntStorge();
			__m_VCL_Size.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		
		override public void MakeVCLInstance( bool FromAddRange )
		{
			// Skipped while m_InUpdate is non-zero; outside an AddRange call, the temporary
			// storage and any values held in it are destroyed after the native object is opened.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}
		}
		
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			Ixvotix.InstrumentLab.Native.TILTimeDetectLedElement._LoagVCLLibrary_();
			if( !Opened )
				OpenVcl( "TILTimeDetectLedElement", FormInitSection, !( (!m_FromDesignMode) && ( m_InUpdate != 0 ) ) );
			if( Get_VCL_Handle() != 0 )
			{
				// fInInit is saved and restored so the BackColor assignment leaves that flag
				// unchanged.
				bool __fInInit__ = fInInit;
				BackColor = Vcl.Native.Access.GetFromAlphaColorVCL( Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" ) );
				fInInit = __fInInit__;
			}
			// Each sub-object is detached as a child before a new default one replaces it.
			Remove_VCL_Child( __m_VCL_Position );
			__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position" );
			Remove_VCL_Child( __m_VCL_Size );
			__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size" );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
				

		public TimeDetectLedElement( IComponent root, bool FormInitSection, bool __unnamed002 ) :
			base( root, FormInitSection, false )
		{
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( root != null ? true : false, true );
				m_InUpdate --;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}
		
		public TimeDetectLedElement( IComponent root, bool FormInitSection ) :
			base( root, FormInitSection, false )
		{
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( root != null ? true : false, false );
				m_InUpdate --;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public TimeDetectLedElement( bool FormInitSection ) :
			base( FormInitSection ) 
		{
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public TimeDetectLedElement( IComponent root ) :
			base( root )
		{
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( root != null ? true : false, false );
				m_InUpdate --;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public TimeDetectLedElement( Int32 __unnamed000 ) :
			base( 100 )
		{
			try
			{
				_VCL_InitializeDefaults( false, true );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public TimeDetectLedElement() :
			base( 100 )
		{
			try
			{
				_VCL_InitializeDefaults( false, false );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		private void __Destroy()
		{
			if( m_IsDisposed )
				return;
			if( __VCL_TMP_Storage__ != null )
			{
				if( ( __VCL_TMP_Storage__ as System.IDisposable ) != null )
				 ( ( System.IDisposable ) __VCL_TMP_Storage__ ).Dispose();
			}
			if( __m_VCL_Position != null ) ( ( System.IDisposable ) __m_VCL_Position ).Dispose();
			if( __m_VCL_Size != null ) ( ( System.IDisposable ) __m_VCL_Size ).Dispose();
		}
		
		protected override void Dispose( bool Manual )
		{
			// Only a manual dispose releases the storage and sub-objects; finally still guarantees
			// the base disposal.
			if( !Manual )
				base.Dispose( false );
			else try { __Destroy(); }
			 finally { base.Dispose( true ); }
		}

	}
}
