using System;
using System.Drawing;
using System.Windows.Forms;
using Ixvotix.InstrumentLab;

namespace Example
{
	/// <summary>One form that hosts the instruments.</summary>
	public class MainForm : Form
	{
		public readonly Led Led = new Led();
		public readonly Label Changes = new Label();
		public readonly LevelLed LevelLed = new LevelLed();
		public readonly MultiLed MultiLed = new MultiLed();
		public readonly AngularGauge AngularGauge = new AngularGauge();
		public readonly LinearGauge LinearGauge = new LinearGauge();
		public readonly Ixvotix.InstrumentLab.ProgressBar ProgressBar = new Ixvotix.InstrumentLab.ProgressBar();
		public readonly Thermometer Thermometer = new Thermometer();
		public readonly AnalogClock AnalogClock = new AnalogClock();
		public readonly SegmentClock SegmentClock = new SegmentClock();
		public readonly SegmentGauge SegmentGauge = new SegmentGauge();
		public readonly SegmentText SegmentText = new SegmentText();
		public readonly SegmentIndicator SegmentIndicator = new SegmentIndicator();
		public readonly MatrixDisplay MatrixDisplay = new MatrixDisplay();
		public readonly TextMatrixLayer TextLayer = new TextMatrixLayer();
		public readonly SpectrumDisplay SpectrumDisplay = new SpectrumDisplay();
		public readonly GlassPanel GlassPanel = new GlassPanel();
		public readonly AngularGaugeLayer PanelGauge = new AngularGaugeLayer();

		public MainForm()
		{
			Text = "Instrument Lab";
			ClientSize = new Size(1000, 720);

			Led.Location = new Point(10, 10);
			Led.BackColor = Color.Lime;
			Led.InactiveColor.Color = Color.DarkGreen;
			Led.Change += (sender, e) => Changes.Text = "Led changed: " + Led.Value;
			Changes.SetBounds(40, 10, 200, 20);
			var Toggle = new Button { Text = "Switch", Location = new Point(250, 8) };
			// The native side raises OnChange when the LED is switched; its stand-in does it here.
			Toggle.Click += (sender, e) =>
			{
				Led.Value = !Led.Value;
				Vcl.Native.Access.VCL_RaiseEvent(Led, "OnChange");
			};

			LevelLed.SetBounds(10, 40, 20, 60);
			LevelLed.BackColor = Color.Orange;
			LevelLed.Max = 100;
			LevelLed.Value = 60;

			MultiLed.Location = new Point(40, 40);
			MultiLed.BackColor = Color.Gray;
			LedState Alarm = MultiLed.States.Add();
			Alarm.Name = "Alarm";
			Alarm.Color = Color.Red;
			Alarm.Value = true;

			AngularGauge.SetBounds(10, 110, 200, 200);
			AngularGauge.BackColor = Color.SteelBlue;
			AngularGauge.Max = 100;
			AngularGauge.Value = 40;

			LinearGauge.SetBounds(220, 110, 80, 200);
			LinearGauge.BackColor = Color.SlateGray;
			LinearGauge.Value = 60;

			ProgressBar.SetBounds(310, 110, 200, 30);
			ProgressBar.BackColor = Color.DarkSeaGreen;
			ProgressBar.Value = 30;

			Thermometer.SetBounds(520, 110, 60, 200);
			Thermometer.BackColor = Color.LightCoral;
			Thermometer.Value = 25;

			AnalogClock.SetBounds(590, 110, 200, 200);
			AnalogClock.BackColor = Color.Wheat;

			SegmentClock.SetBounds(10, 320, 300, 80);
			SegmentClock.BackColor = Color.Black;
			SegmentGauge.SetBounds(320, 320, 200, 80);
			SegmentGauge.BackColor = Color.DarkSlateGray;
			SegmentGauge.Value = 123;
			SegmentText.SetBounds(530, 320, 250, 80);
			SegmentText.BackColor = Color.Navy;
			SegmentText.Text = "HELLO";
			SegmentIndicator.SetBounds(790, 320, 60, 80);
			SegmentIndicator.BackColor = Color.Maroon;

			MatrixDisplay.SetBounds(10, 410, 450, 280);
			MatrixDisplay.BackColor = Color.DimGray;
			MatrixDisplay.Layers.Add(TextLayer);

			SpectrumDisplay.SetBounds(470, 410, 250, 280);
			SpectrumDisplay.BackColor = Color.Black;

			GlassPanel.SetBounds(730, 410, 250, 280);
			GlassPanel.BackColor = Color.CadetBlue;
			PanelGauge.SetBounds(20, 20, 200, 200);
			PanelGauge.BackColor = Color.LightSteelBlue;
			GlassPanel.Controls.Add(PanelGauge);
			GlassPanel.Elements.Add(PanelGauge);

			Controls.AddRange(new Control[] { Led, Changes, Toggle, LevelLed, MultiLed, AngularGauge, LinearGauge,
				ProgressBar, Thermometer, AnalogClock, SegmentClock, SegmentGauge, SegmentText, SegmentIndicator,
				MatrixDisplay, SpectrumDisplay, GlassPanel });
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
