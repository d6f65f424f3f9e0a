/*
 * Checks the parameter exchange with the module: a read fills every field, a write read back
 * returns each value clamped to its field, an empty field stops a write before anything is sent,
 * and a reply with a bad checksum or length changes no field.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MotorControl.Tests
{
	public class ParameterTests
	{
		/// <summary>
		/// Gives the six values of one field kind as strings: Checked for check boxes,
		/// SelectedIndex for combo boxes, Text otherwise.
		/// </summary>
		static string[] Steps(Window w, string field)
		{
			return Enumerable.Range(1, 6).Select(i =>
			{
				Control c = w.Get<Control>(field + i);
				return c is CheckBox ? ((CheckBox)c).Checked.ToString() : c is ComboBox ? ((ComboBox)c).SelectedIndex.ToString() : c.Text;
			}).ToArray();
		}

		[Fact]
		public void ReadFillsEveryFieldFromTheModule()
		{
			using (var w = new Window())
			{
				w.Open();
				w.Click("read_param");
				Assert.True(Window.Until(() => w.Text("Addr") == "1"));
				Assert.Equal(new[] { "5", "500", "800", "50", "300" }, new[] { "cycle_num", "start_time", "stop_time", "speed", "Freq" }.Select(w.Text));
				Assert.Equal(50, w.Get<TrackBar>("trackBar7").Value);
				// Step bytes 80, 20, 40, 88, 28, 10 split into condition bit 7, state bits 6-5 and
				// unit bits 4-3; for example 88 gives condition set, state 0, unit 1.
				Assert.Equal(new[] { "True", "False", "False", "True", "False", "False" }, Steps(w, "condition"));
				Assert.Equal(new[] { "0", "1", "2", "0", "1", "0" }, Steps(w, "state"));
				Assert.Equal(new[] { "0", "0", "0", "1", "1", "2" }, Steps(w, "unit"));
				Assert.Equal(new[] { "10", "20", "30", "2", "3", "1" }, Steps(w, "time"));
				Assert.True(w.Get<Button>("write_param").Enabled);
			}
		}

		[Fact]
		public void WriteThenReadReturnsWhatWasWrittenClamped()
		{
			using (var w = new Window())
			{
				w.Open();
				w.Click("read_param");
				Assert.True(Window.Until(() => w.Get<Button>("write_param").Enabled));
				w.Set("Addr", "300");
				w.Set("cycle_num", "7");
				w.Get<TrackBar>("trackBar7").Value = 80;
				w.Raise("trackBar7", "OnScroll", EventArgs.Empty);
				w.Set("Freq", "70000");
				w.Get<CheckBox>("condition2").Checked = true;
				w.Get<ComboBox>("state3").SelectedIndex = 1;
				w.Get<ComboBox>("unit5").SelectedIndex = 2;
				w.Set("time4", "70000");
				w.Set("time6", "99999");
				w.Click("write_param");
				w.Click("read_param");

				// An address of 300 comes back as 255 and a frequency of 70000 as 65535, the
				// largest values their one and two bytes hold.
				Assert.True(Window.Until(() => w.Text("Addr") == "255"));
				Assert.Equal(new[] { "7", "80", "65535" }, new[] { "cycle_num", "speed", "Freq" }.Select(w.Text));
				Assert.Equal(new[] { "True", "True", "False", "True", "False", "False" }, Steps(w, "condition"));
				Assert.Equal(new[] { "0", "1", "1", "0", "1", "0" }, Steps(w, "state"));
				Assert.Equal(new[] { "0", "0", "0", "1", "2", "2" }, Steps(w, "unit"));
				// Times of 70000 and 99999 come back whole because bit 16 travels in bit 0 of the
				// step's first byte.
				Assert.Equal(new[] { "10", "20", "30", "70000", "3", "99999" }, Steps(w, "time"));
			}
		}

		static byte[] Parameters(byte fill)
		{
			// 32 bytes led by D0; the checksum that Reply adds brings it to the module's 33-byte
			// reply length.
			byte[] frame = Enumerable.Repeat(fill, 32).ToArray();
			frame[0] = 0xD0;
			return frame;
		}

		[Fact]
		public void WritingWithAnEmptyFieldShowsTheErrorClosesThePortAndSendsNothing()
		{
			using (var w = new Window(module: false))
			{
				w.Open();
				w.Reply(Parameters(0));
				Assert.True(Window.Until(() => w.Get<Button>("write_param").Enabled), w.Text("ReceiveBox"));
				w.Set("cycle_num", "");
				Assert.StartsWith("错误: ", w.Dialog(() => w.Click("write_param")));
				object port = w.Form.GetType().GetField("serialPort1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(w.Form);
				Assert.False((bool)port.GetType().GetProperty("IsOpen").GetValue(port));
				// Sent waits for at least one byte and returns whatever came, so an empty array
				// means no byte reached the line.
				Assert.Empty(w.Sent(1));
			}
		}

		[Fact]
		public void AParameterReplyWithAWrongChecksumOrLengthIsShownAndChangesNoField()
		{
			using (var w = new Window(module: false))
			{
				w.Open();
				byte[] wrongSum = Parameters(1).Concat(new byte[] { 0x55 }).ToArray();
				w.End.Write(wrongSum, 0, wrongSum.Length);
				Assert.True(Window.Until(() => w.Text("ReceiveBox").EndsWith("01 55 ")));
				w.Reply(Parameters(1).Take(31).ToArray());
				// Each byte shows as two hex digits and a space, so 3 × (33 + 32) characters means
				// both replies were displayed, the second one byte short.
				Assert.True(Window.Until(() => w.Text("ReceiveBox").Length == 3 * (33 + 32)));
				Assert.Equal("", w.Text("Addr"));
				Assert.False(w.Get<Button>("write_param").Enabled);
			}
		}
	}
}
