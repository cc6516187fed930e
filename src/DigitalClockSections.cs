/*
 * Groups five clock section settings objects, Hours, Minutes, Seconds, Milliseconds and AmPm,
 * under one property object. It passes itself as each section's container, together with that
 * section's name. Every constructor creates all five sections. The forms given another instance
 * copy each section from it, and a null other falls back to default sections. Setters swap in a
 * copy instead of keeping the assigned object, and storage destruction and disposal walk the
 * sections in declaration order before the base runs.
 */
namespace Ixvotix
{
namespace InstrumentLab
{
	[global::System.ComponentModel.ToolboxItem(false)]
	[global::System.ComponentModel.Description("Digital clock sections properties class.")]
	public class DigitalClockSections : Ixvotix.SignalLab.BasicControlProperty
	{
		/// <summary>
		/// Hours has the hour-specific type; Minutes and Seconds share DigitalClockSection, while
		/// Milliseconds and AmPm each have their own type.
		/// </summary>
		DigitalHourSection __m_VCL_Hours;
		[global::System.ComponentModel.Description("Specifies the hours section settings.")]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		public
		DigitalHourSection Hours
		{
			get { return __m_VCL_Hours; }
			set
			{
				// The current Hours child is detached and a new DigitalHourSection is built from
				// the value under the name Hours; a null value gives a section with no copied
				// settings, since that copy constructor returns early on null.
				this.Remove_VCL_Child(__m_VCL_Hours);
				__m_VCL_Hours = new DigitalHourSection( this, "Hours", value );
			}
		}
		DigitalClockSection __m_VCL_Minutes;
		[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Description("Specifies the minutes section settings.")]
		public
		DigitalClockSection Minutes
		{
			get { return __m_VCL_Minutes; }
			set
			{
				// Same pattern as Hours: the passed section is read from, never kept.
				this.Remove_VCL_Child(__m_VCL_Minutes);
				__m_VCL_Minutes = new DigitalClockSection( this, "Minutes", value );
			}
		}
		DigitalClockSection __m_VCL_Seconds;
		[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Description("Specifies the seconds section settings.")]
		public
		DigitalClockSection Seconds
		{
			get { return __m_VCL_Seconds; }
			set
			{
				this.Remove_VCL_Child(__m_VCL_Seconds);
				// Seconds is rebuilt the same way and stays a distinct object from Minutes even
				// though both share a type.
				__m_VCL_Seconds = new DigitalClockSection( this, "Seconds", value );
			}
		}
		MillisecondsClockSection __m_VCL_Milliseconds;
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.Description("Specifies the milliseconds section settings.")]
		[global::System.ComponentModel.Browsable(true)]
		public
		MillisecondsClockSection Milliseconds
		{
			get { return __m_VCL_Milliseconds; }
			set
			{
				this.Remove_VCL_Child(__m_VCL_Milliseconds);
				// The milliseconds section is replaced by a copy under its own name, like the
				// others.
				__m_VCL_Milliseconds = new MillisecondsClockSection( this, "Milliseconds", value );
			}
		}
		DigitalAmPmSection __m_VCL_AmPm;
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Description("Specifies the AM/PM section settings.")]
		[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public
		DigitalAmPmSection AmPm
		{
			get { return __m_VCL_AmPm; }
			set
			{
				this.Remove_VCL_Child(__m_VCL_AmPm);
				// AmPm is rebuilt from the value; the old child is detached first so two AmPm
				// children never coexist.
				__m_VCL_AmPm = new DigitalAmPmSection( this, "AmPm", value );
			}
		}
		public override void VCL_DestroyIntStorge()
		{
			// Each section clears its temporary storage in declaration order before the base
			// clears its own.
			__m_VCL_Hours.VCL_DestroyIntStorge();
			__m_VCL_Minutes.VCL_DestroyIntStorge();
			__m_VCL_Seconds.VCL_DestroyIntStorge();
			__m_VCL_Milliseconds.VCL_DestroyIntStorge();
			__m_VCL_AmPm.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		/// <summary>
		/// Only the handle goes to the base; the sections are still bound to this object by name,
		/// with no handle of their own.
		/// </summary>
		public DigitalClockSections ( int handle ) : 
			base(handle)
		{
			bool init_complete = false;
			try
			{
				// If a later section throws, the fields after it stay null and the finally block
				// disposes the base.
				__m_VCL_Hours = new DigitalHourSection( this, "Hours" );
				__m_VCL_Minutes = new DigitalClockSection( this, "Minutes" );
				__m_VCL_Seconds = new DigitalClockSection( this, "Seconds" );
				__m_VCL_Milliseconds = new MillisecondsClockSection( this, "Milliseconds" );
				__m_VCL_AmPm = new DigitalAmPmSection( this, "AmPm" );
				init_complete = true;
			}
			finally
			{
				if(!init_complete)
					base.Dispose(true);
			}
		}
		/// <summary>
		/// When other is null, all five sections are created with their default settings before
		/// this returns.
		/// </summary>
		public DigitalClockSections ( Vcl.IVclContainer container, int handle, DigitalClockSections other ) : 
			base( container, handle, other )
		{
			bool init_complete = false;
			try
			{
				// A null other means nothing to copy, so default sections are built and the
				// constructor exits early; init_complete is set first so the finally block does
				// not dispose.
				if(other == null)
				{
					__m_VCL_Hours = new DigitalHourSection( this, "Hours" );
					__m_VCL_Minutes = new DigitalClockSection( this, "Minutes" );
					__m_VCL_Seconds = new DigitalClockSection( this, "Seconds" );
					__m_VCL_Milliseconds = new MillisecondsClockSection( this, "Milliseconds" );
					__m_VCL_AmPm = new DigitalAmPmSection( this, "AmPm" );
					init_complete = true;
					return;
				}
				// Each section is copied from the matching section of other; DigitalHourSection's
				// copy constructor takes assigned buffered values when other has storage, live
				// values when other has an own handle, and nothing otherwise.
				__m_VCL_Hours = new DigitalHourSection( this, "Hours", other.Hours );
				__m_VCL_Minutes = new DigitalClockSection( this, "Minutes", other.Minutes );
				__m_VCL_Seconds = new DigitalClockSection( this, "Seconds", other.Seconds );
				__m_VCL_Milliseconds = new MillisecondsClockSection( this, "Milliseconds", other.Milliseconds );
				__m_VCL_AmPm = new DigitalAmPmSection( this, "AmPm", other.AmPm );
				init_complete = true;
			}
			finally
			{
				if(!init_complete)
					base.Dispose(true);
			}
		}
		/// <summary>
		/// No source is given, so all five sections start with defaults.
		/// </summary>
		public DigitalClockSections ( Vcl.IVclContainer container, int handle ) : 
			base( container, handle )
		{
			bool init_complete = false;
			try
			{
				__m_VCL_Hours = new DigitalHourSection( this, "Hours" );
				__m_VCL_Minutes = new DigitalClockSection( this, "Minutes" );
				__m_VCL_Seconds = new DigitalClockSection( this, "Seconds" );
				__m_VCL_Milliseconds = new MillisecondsClockSection( this, "Milliseconds" );
				__m_VCL_AmPm = new DigitalAmPmSection( this, "AmPm" );
				init_complete = true;
			}
			finally
			{
				if(!init_complete)
					base.Dispose(true);
			}
		}
		/// <summary>
		/// BasicSegmentClock's Sections setter reaches this constructor, with the clock as
		/// container and the name Sections.
		/// </summary>
		public DigitalClockSections ( Vcl.IVclContainer container, string property_name, DigitalClockSections other ) : 
			base( container, property_name, other )
		{
			bool init_complete = false;
			try
			{
				// Same early exit as the handle-based copy form: a null other leaves defaults and
				// skips disposal.
				if(other == null)
				{
					__m_VCL_Hours = new DigitalHourSection( this, "Hours" );
					__m_VCL_Minutes = new DigitalClockSection( this, "Minutes" );
					__m_VCL_Seconds = new DigitalClockSection( this, "Seconds" );
					__m_VCL_Milliseconds = new MillisecondsClockSection( this, "Milliseconds" );
					__m_VCL_AmPm = new DigitalAmPmSection( this, "AmPm" );
					init_complete = true;
					return;
				}
				// Sections are copied in declaration order; a throw partway leaves the remaining
				// fields null and disposes the base.
				__m_VCL_Hours = new DigitalHourSection( this, "Hours", other.Hours );
				__m_VCL_Minutes = new DigitalClockSection( this, "Minutes", other.Minutes );
				__m_VCL_Seconds = new DigitalClockSection( this, "Seconds", other.Seconds );
				__m_VCL_Milliseconds = new MillisecondsClockSection( this, "Milliseconds", other.Milliseconds );
				__m_VCL_AmPm = new DigitalAmPmSection( this, "AmPm", other.AmPm );
				init_complete = true;
			}
			finally
			{
				if(!init_complete)
					base.Dispose(true);
			}
		}
		public DigitalClockSections ( Vcl.IVclContainer container, string property_name ) : 
			base( container, property_name )
		{
			bool init_complete = false;
			try
			{
				__m_VCL_Hours = new DigitalHourSection( this, "Hours" );
				__m_VCL_Minutes = new DigitalClockSection( this, "Minutes" );
				__m_VCL_Seconds = new DigitalClockSection( this, "Seconds" );
				__m_VCL_Milliseconds = new MillisecondsClockSection( this, "Milliseconds" );
				__m_VCL_AmPm = new DigitalAmPmSection( this, "AmPm" );
				init_complete = true;
			}
			finally
			{
				if(!init_complete)
					base.Dispose(true);
			}
		}
		/// <summary>
		/// Container-only form; the sections are still created with their fixed property names.
		/// </summary>
		public DigitalClockSections ( Vcl.IVclContainer container ) : 
			base( container )
		{
			bool init_complete = false;
			try
			{
				__m_VCL_Hours = new DigitalHourSection( this, "Hours" );
				__m_VCL_Minutes = new DigitalClockSection( this, "Minutes" );
				__m_VCL_Seconds = new DigitalClockSection( this, "Seconds" );
				__m_VCL_Milliseconds = new MillisecondsClockSection( this, "Milliseconds" );
				__m_VCL_AmPm = new DigitalAmPmSection( this, "AmPm" );
				init_complete = true;
			}
			finally
			{
				if(!init_complete)
					base.Dispose(true);
			}
		}
		/// <summary>
		/// The base's parameterless constructor runs implicitly, and the sections are bound to this
		/// object as container.
		/// </summary>
		public DigitalClockSections ()
		{
			bool init_complete = false;
			try
			{
				__m_VCL_Hours = new DigitalHourSection( this, "Hours" );
				__m_VCL_Minutes = new DigitalClockSection( this, "Minutes" );
				__m_VCL_Seconds = new DigitalClockSection( this, "Seconds" );
				__m_VCL_Milliseconds = new MillisecondsClockSection( this, "Milliseconds" );
				__m_VCL_AmPm = new DigitalAmPmSection( this, "AmPm" );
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
			// Skipped once m_IsDisposed is set.
			if(m_IsDisposed)
				return;
			{
				// Each section is disposed only if it implements IDisposable; a null field fails
				// the cast and is skipped.
				System.IDisposable disp__m_VCL_Hours = __m_VCL_Hours as System.IDisposable;
				if(disp__m_VCL_Hours != null)
					disp__m_VCL_Hours.Dispose();
			}

			{
				System.IDisposable disp__m_VCL_Minutes = __m_VCL_Minutes as System.IDisposable;
				if(disp__m_VCL_Minutes != null)
					disp__m_VCL_Minutes.Dispose();
			}

			{
				System.IDisposable disp__m_VCL_Seconds = __m_VCL_Seconds as System.IDisposable;
				if(disp__m_VCL_Seconds != null)
					disp__m_VCL_Seconds.Dispose();
			}

			{
				System.IDisposable disp__m_VCL_Milliseconds = __m_VCL_Milliseconds as System.IDisposable;
				if(disp__m_VCL_Milliseconds != null)
					disp__m_VCL_Milliseconds.Dispose();
			}

			{
				System.IDisposable disp__m_VCL_AmPm = __m_VCL_AmPm as System.IDisposable;
				if(disp__m_VCL_AmPm != null)
					disp__m_VCL_AmPm.Dispose();
			}
		}
		protected override void Dispose ( bool disposing )
		{
			// base.Dispose runs from finally even if disposing a section throws; a call with false
			// disposes only the base.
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
