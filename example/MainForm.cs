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

		public MainForm()
		{
			Text = "Instrument Lab";
			ClientSize = new Size(420, 300);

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

			Controls.AddRange(new Control[] { Led, Changes, Toggle, LevelLed, MultiLed });
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
