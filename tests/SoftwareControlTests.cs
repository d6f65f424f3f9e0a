/*
 * Checks software control of the motor: entering it, the four direction buttons, resending from
 * the slider and from Enter, leaving it, and ignoring replies from another address. Lights and
 * values are checked once the reply has arrived.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MotorControl.Tests
{
	public class SoftwareControlTests
	{
		/// <summary>
		/// Opens the port and enters software control; with the module it waits for the stop light,
		/// and without it the caller drains the eight sent bytes.
		/// </summary>
		static Window InSoftwareControl(bool module = true)
		{
			var w = new Window(module);
			w.Open();
			w.Click("soft_con");
			if (module)
				Assert.True(Window.Until(() => w.Get<Button>("stop").BackColor == Color.Yellow));
			return w;
		}

		static Color[] Lights(Window w)
		{
			return new[] { "cw", "ccw", "stop", "sd" }.Select(b => w.Get<Button>(b).BackColor).ToArray();
		}

		[Fact]
		public void SoftwareControlSendsStopAndTheReplyLightsTheStopButton()
		{
			using (var w = InSoftwareControl())
			{
				Assert.True(w.Get<GroupBox>("groupBox3").Enabled && w.Get<Button>("auto_con").Enabled);
				Assert.False(w.Get<Button>("soft_con").Enabled);
				Assert.Equal("软件控制", w.Text("label17"));
			}
		}

		[Fact]
		public void EachDirectionReplyUpdatesTheValuesAndLightsItsOwnButton()
		{
			using (var w = InSoftwareControl())
			{
				// Address 1 is the module's own, so it answers each frame.
				w.Set("con_adr", "1");
				var colours = new[] { Color.SpringGreen, Color.Blue, Color.Yellow, Color.Red };
				string[] buttons = { "cw", "ccw", "stop", "sd" };
				for (int i = 0; i < 4; i++)
				{
					w.Set("soft_freq", "70000");
					w.Click(buttons[i]);
					// 70000 does not fit in two bytes; the box ends at 65535.
					Assert.True(Window.Until(() => w.Text("soft_freq") == "65535"), buttons[i]);
					Assert.True(Window.Until(() => w.Get<Button>(buttons[i]).BackColor == colours[i]), buttons[i]);
					// Only the replied state's button lights; the other three stay silver.
					Assert.Equal(3, Lights(w).Count(c => c == Color.Silver));
					Assert.Equal("0", w.Text("soft_speed"));
					Assert.Equal(0, w.Get<TrackBar>("trackBar1").Value);
				}
			}
		}

		[Fact]
		public void SliderAndEnterInFrequencyResendTheLastReportedState()
		{
			using (var w = InSoftwareControl())
			{
				w.Click("ccw");
				Assert.True(Window.Until(() => w.Get<Button>("ccw").BackColor == Color.Blue));
				w.Get<TrackBar>("trackBar1").Value = 40;
				w.Raise("trackBar1", "OnScroll", EventArgs.Empty);
				// The echo carries address 00, state 01 (reverse), speed 00 28 = 40, frequency 01
				// 2C = 300 and checksum E4: the last reported state resent with the new speed.
				Assert.True(Window.Until(() => w.Text("ReceiveBox").EndsWith("E0 00 01 00 28 01 2C E4 ")));
				Assert.Equal("40", w.Text("soft_speed"));

				w.Set("soft_freq", "90000");
				w.Raise("soft_freq", "OnKeyDown", new KeyEventArgs(Keys.Enter));
				Assert.True(Window.Until(() => w.Text("soft_freq") == "65535"));
				Assert.Equal(Color.Blue, w.Get<Button>("ccw").BackColor);
				Assert.Equal(40, w.Get<TrackBar>("trackBar1").Value);

				w.Set("soft_freq", "");
				// An empty frequency fails to parse and shows the error dialog.
				Assert.StartsWith("错误: System.FormatException", w.Dialog(() => w.Raise("soft_freq", "OnKeyDown", new KeyEventArgs(Keys.Enter))));
			}
		}

		[Fact]
		public void LeavingSoftwareControlReturnsToTheReadyStateOnTheEcho()
		{
			using (var w = InSoftwareControl())
			{
				w.Click("auto_con");
				// The module answers E0 E0 E0, after which software control can be entered again.
				Assert.True(Window.Until(() => w.Get<Button>("soft_con").Enabled));
				Assert.Equal("自动控制或手动控制", w.Text("label17"));
				Assert.False(w.Get<Button>("auto_con").Enabled || w.Get<GroupBox>("groupBox3").Enabled);
				Assert.All(Lights(w), c => Assert.Equal(Color.Silver, c));
			}
		}

		[Fact]
		public void AStatusReplyFromAnotherAddressIsIgnored()
		{
			using (var w = InSoftwareControl(module: false))
			{
				w.Sent(8);
				w.Set("con_adr", "5");
				// Address 7 differs from the 5 in con_adr, so the reply is shown but sets no value
				// or light.
				w.Reply(0xE0, 7, 1, 0, 0x10, 0x01, 0x2C);
				Assert.True(Window.Until(() => w.Text("ReceiveBox").StartsWith("E0 07 01")));
				Assert.Equal("0", w.Text("soft_speed"));
				Assert.NotEqual(Color.Blue, w.Get<Button>("ccw").BackColor);
			}
		}
	}
}
