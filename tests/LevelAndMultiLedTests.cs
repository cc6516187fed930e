using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Ixvotix.InstrumentLab.Tests
{
	public class LevelAndMultiLedTests
	{
		/// <summary>The managed list and the native items agree in count, order and values.</summary>
		static void AssertInStep(LedStates States, params string[] Names)
		{
			var NativeStates = new LedStates(Native.HandleOf(States));
			Assert.Equal(Names.Length, States.Count);
			Assert.Equal(Names.Length, NativeStates.Count);
			for(int Index = 0; Index < Names.Length; Index++)
			{
				Assert.Equal(Names[Index], States[Index].Name);
				Assert.Equal(Names[Index], NativeStates[Index].Name);
				Assert.Equal(States[Index].Color.ToArgb(), NativeStates[Index].Color.ToArgb());
			}
		}

		static LedState State(string Name)
		{
			return new LedState { Name = Name, Color = Color.FromArgb(Name.GetHashCode()) };
		}

		[Fact]
		public void LevelLedAndMultiLedOnTheExampleFormKeepTheirValues()
		{
			using(var Form = new Example.MainForm())
			{
				LevelLed Level = Form.LevelLed;
				Level.Min = 10;
				Level.Value = 150;
				Assert.Equal(10, Level.Min);
				Assert.Equal(100, Level.Max);
				Assert.Equal(150, Level.Value);
				Assert.Equal(150, Vcl.Native.Access.VCL_GetDoubleProperty(Native.HandleOf(Level), "Value"));
				Assert.NotEqual(0, Native.HandleOf(Level.Colors));

				LedStates States = Form.MultiLed.States;
				AssertInStep(States, "Alarm");
				Assert.True(new LedStates(Native.HandleOf(States))[0].Value);
			}
		}

		[Fact]
		public void LedStatesKeepTheManagedListAndTheNativeItemsInStep()
		{
			using(var Led = new MultiLed())
			{
				LedStates States = Led.States;
				LedState First = State("first");
				States.Add(First);
				States.Add().Name = "added";
				States.AddRange(new[] { State("third"), State("fourth") });
				States.Insert(1, State("inserted"));
				AssertInStep(States, "first", "inserted", "added", "third", "fourth");

				Assert.Equal(0, States.IndexOf(First));
				States.Remove(First);
				Assert.Equal(-1, States.IndexOf(First));
				Assert.Equal("first", First.Name);
				States.Remove(3);
				States[0] = State("replaced");
				AssertInStep(States, "replaced", "added", "third");

				States.Add(2);
				Assert.Equal(5, new LedStates(Native.HandleOf(States)).Count);

				Assert.Throws<ArgumentOutOfRangeException>(() => States.Remove(9));
				Assert.Throws<ArgumentException>(() => States.Remove(First));
				Assert.Equal(5, States.Count);
				Assert.Equal(5, new LedStates(Native.HandleOf(States)).Count);
			}
		}

		[Fact]
		public void StatesBuiltWithoutANativeObjectReachItWhenAssigned()
		{
			using(var Led = new MultiLed())
			{
				var States = new LedStates();
				States.Add(State("one"));
				States.Add().Name = "two";
				Assert.Equal("two", States[1].Name);

				Led.States = States;

				AssertInStep(Led.States, "one", "two");
				Led.States = Led.States;
				AssertInStep(Led.States, "one", "two");
			}
		}

		[Fact]
		public void LevelAndMultiLedLayersAndElementsOpenTheirOwnNativeObjects()
		{
			foreach(ExternalLevelLed Level in new ExternalLevelLed[] { new LevelLedLayer(), new ExternalLevelLedElement(), new ExternalLevelLedMatrixLayer() })
				using(Level)
				{
					Level.Value = 3;
					Assert.Equal(3, Vcl.Native.Access.VCL_GetDoubleProperty(Native.HandleOf(Level), "Value"));
				}

			foreach(ExternalMultiLed Multi in new ExternalMultiLed[] { new MultiLedLayer(), new ExternalMultiLedElement(), new ExternalMultiLedMatrixLayer() })
				using(Multi)
				{
					Multi.States.Add(State("on"));
					AssertInStep(Multi.States, "on");
				}

			using(var Remade = new ExternalMultiLedElement(0))
			{
				Assert.Equal(0, Native.HandleOf(Remade));
				Remade.MakeVCLInstance(true);
				Assert.Equal("TILExternalMultiLedElement", Native.ClassOf(Remade));
			}

			using(var Element = new LevelLedElement())
			{
				Element.InactiveColor = Color.Navy;
				Assert.Equal(Color.Navy.ToArgb(), Element.InactiveColor.ToArgb());
				Assert.NotEqual(0, Native.HandleOf(Element));
			}
		}

		[Fact]
		public void DetectLedElementsKeepTheirValuesWhenPlaced()
		{
			using(var Form = new Form())
			{
				var LevelDetect = new LevelDetectLedElement((IComponent)Form);
				var TimeDetect = new TimeDetectLedElement((IComponent)Form);
				var Time = new DateTime(2026, 1, 2, 3, 4, 5);
				LevelDetect.Level = 7.5;
				LevelDetect.Mode = Ixvotix.SignalLab.LevelDetectMode.Triggered;
				TimeDetect.Time = Time;
				Assert.Equal(7.5, LevelDetect.Level);
				Assert.Equal(Time, TimeDetect.Time);

				Form.Controls.AddRange(new Control[] { LevelDetect, TimeDetect });

				Assert.Equal(7.5, Vcl.Native.Access.VCL_GetDoubleProperty(Native.HandleOf(LevelDetect), "Level"));
				Assert.Equal(Time, TimeDetect.Time);
				Assert.Equal(Ixvotix.SignalLab.LevelDetectMode.Triggered, TimeDetect.Mode);
				foreach(Control Element in Form.Controls)
				{
					object Position = Element.GetType().GetProperty("Position").GetValue(Element, null);
					object Size = Element.GetType().GetProperty("Size", typeof(Ixvotix.SignalLab.Element2DSize)).GetValue(Element, null);
					Assert.NotEqual(0, Native.HandleOf(Position));
					Assert.Equal(Native.HandleOf(Position), Native.HandleOf(new Ixvotix.SignalLab.ElementOffsets((Vcl.IVclContainer)Element, "Position")));
					Assert.Equal(Native.HandleOf(Size), Native.HandleOf(new Ixvotix.SignalLab.Element2DSize((Vcl.IVclContainer)Element, "Size")));
				}
			}
		}

		[Fact]
		public void LedStatesEditorIsFoundOnTheCollectionAndItsItemsLandInIt()
		{
			using(var Led = new MultiLed())
			{
				Led.States.Add(State("kept"));
				var Editor = (UITypeEditor)TypeDescriptor.GetEditor(Led.States, typeof(UITypeEditor));
				Assert.Equal("LedStatesCollectionEditor", Editor.GetType().Name);

				BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;
				var Created = (LedState)Editor.GetType().GetMethod("CreateInstance", Flags, null, new[] { typeof(Type) }, null)
					.Invoke(Editor, new object[] { typeof(LedState) });
				Created.Name = "created";
				Editor.GetType().GetMethod("SetItems", Flags).Invoke(Editor, new object[] { Led.States, new object[] { Led.States[0], Created } });

				AssertInStep(Led.States, "kept", "created");
				Assert.Same(Created, Led.States[1]);
			}
		}
	}
}
