using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using Xunit;

namespace Ixvotix.InstrumentLab.Tests
{
	public class SegmentClockTests
	{
		/// <summary>The handle of the parent's native child of that name.</summary>
		static int Child(object Parent, string Name)
		{
			return Native.HandleOf(new Vcl.VclProperty((Vcl.IVclContainer)Parent, Name));
		}

		/// <summary>The managed list and the native items agree in count and order, item for item.</summary>
		static void AssertInStep(SegmentPoints Points, params SegmentPoint[] Items)
		{
			var NativePoints = new SegmentPoints(Native.HandleOf(Points));
			Assert.Equal(Items.Length, Points.Count);
			Assert.Equal(Items.Length, NativePoints.Count);
			for(int Index = 0; Index < Items.Length; Index++)
			{
				Assert.Same(Items[Index], Points[Index]);
				Assert.NotEqual(0, Native.HandleOf(Points[Index]));
				Assert.Equal(Native.HandleOf(NativePoints[Index]), Native.HandleOf(Points[Index]));
				Assert.Equal(Child(NativePoints[Index], "Offset"), Native.HandleOf(Points[Index].Offset));
			}
		}

		[Fact]
		public void SegmentClockOnTheExampleFormKeepsItsTimeAndReachesItsSections()
		{
			using(var Form = new Example.MainForm())
			{
				SegmentClock Clock = Form.SegmentClock;
				var Time = new DateTime(2026, 3, 4, 17, 8, 9, 250);
				Clock.TimeSource = TimeSource.Local;
				Clock.Value = Time;
				Assert.Equal(TimeSource.Local, Clock.TimeSource);
				Assert.Equal(Time, Clock.Value);
				Assert.Equal(Time.ToOADate(), Vcl.Native.Access.VCL_GetDoubleProperty(Native.HandleOf(Clock), "Value"));

				DigitalClockSections Sections = Clock.Sections;
				Assert.Equal(Child(Clock, "Sections"), Native.HandleOf(Sections));
				Sections.Hours.Mode24Hours = true;
				Sections.Hours.LeadingZero = false;
				Sections.Milliseconds.NumberDigits = 2;
				Sections.Milliseconds.Visible = true;
				Assert.True(Sections.Hours.Mode24Hours);
				Assert.False(Sections.Hours.LeadingZero);
				Assert.Equal(1, Native.Int(Sections.Hours, "Mode24Hours"));
				Assert.Equal(0, Native.Int(Sections.Hours, "LeadingZero"));
				Assert.Equal(2u, Native.Cardinal(Sections.Milliseconds, "NumberDigits"));
				Assert.Equal(1, Native.Int(Sections.Milliseconds, "Visible"));

				Assert.Equal(Child(Sections, "Hours"), Native.HandleOf(Sections.Hours));
				Assert.Equal(Child(Sections, "AmPm"), Native.HandleOf(Sections.AmPm));
				Assert.Equal(Child(Sections.AmPm, "Font"), Native.HandleOf(Sections.AmPm.Font));
				foreach(string Name in new[] { "Minutes", "Seconds", "Milliseconds" })
				{
					var Section = (DigitalClockSection)typeof(DigitalClockSections).GetProperty(Name).GetValue(Sections, null);
					Assert.Equal(Child(Sections, Name), Native.HandleOf(Section));
					Assert.Equal(Child(Section, "Separator"), Native.HandleOf(Section.Separator));
					Assert.Equal(Child(Section.Separator, "Points"), Native.HandleOf(Section.Separator.Points));
				}
			}
		}

		[Fact]
		public void SeparatorPointsKeepTheManagedListAndTheNativeItemsInStep()
		{
			using(var Clock = new SegmentClock())
			{
				SegmentPoints Points = Clock.Sections.Minutes.Separator.Points;
				var First = new SegmentPoint();
				Points.Add(First);
				SegmentPoint Added = Points.Add();
				var Third = new SegmentPoint();
				var Fourth = new SegmentPoint();
				Points.AddRange(new[] { Third, Fourth });
				var Inserted = new SegmentPoint();
				Points.Insert(1, Inserted);
				AssertInStep(Points, First, Inserted, Added, Third, Fourth);

				Assert.Equal(3, Points.IndexOf(Third));
				Points.Remove(First);
				Assert.Equal(-1, Points.IndexOf(First));
				Assert.Equal(0, Native.HandleOf(First));
				Points.Remove(3);
				var Replacement = new SegmentPoint();
				Points[0] = Replacement;
				AssertInStep(Points, Replacement, Added, Third);

				// A replacement separator copies the points in; the Seconds separator keeps its own.
				Clock.Sections.Seconds.Separator = Clock.Sections.Minutes.Separator;
				SegmentPoints Copied = Clock.Sections.Seconds.Separator.Points;
				Assert.NotSame(Points, Copied);
				Assert.Equal(Child(Clock.Sections.Seconds.Separator, "Points"), Native.HandleOf(Copied));
				AssertInStep(Copied, Copied[0], Copied[1], Copied[2]);
				Assert.Empty(Clock.Sections.Milliseconds.Separator.Points);
			}
		}

		[Fact]
		public void SegmentPointsEditorIsFoundOnTheCollectionAndItsItemsLandInIt()
		{
			using(var Clock = new SegmentClock())
			{
				SegmentPoints Points = Clock.Sections.Seconds.Separator.Points;
				SegmentPoint Kept = Points.Add();
				var Editor = (UITypeEditor)TypeDescriptor.GetEditor(Points, typeof(UITypeEditor));
				Assert.Equal("SegmentPointsCollectionEditor", Editor.GetType().Name);

				BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;
				Assert.Equal(typeof(SegmentPoint), Editor.GetType().GetMethod("CreateCollectionItemType", Flags).Invoke(Editor, null));
				var Created = (SegmentPoint)Editor.GetType().GetMethod("CreateInstance", Flags, null, new[] { typeof(Type) }, null)
					.Invoke(Editor, new object[] { typeof(SegmentPoint) });
				Editor.GetType().GetMethod("SetItems", Flags).Invoke(Editor, new object[] { Points, new object[] { Kept, Created } });

				AssertInStep(Points, Kept, Created);
			}
		}
	}
}
