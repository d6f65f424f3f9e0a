/*
 * Checks the port controls: the startup window, refreshing the port list, opening and closing and
 * what each sends, a device that fails to open, and opening with nothing selected.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MotorControl.Tests
{
	public class PortTests
	{
		[Fact]
		public void StartShowsTheWindowWithItsPortsLightsAndBaudRate()
		{
			using (var w = new Window(module: false))
			{
				// Each Window creates its pseudo-terminal link before its form lists ports, so the
				// port is already in the list.
				Assert.Contains(w.Port, w.Get<ComboBox>("comboBox1").Items.Cast<object>());
				Assert.Equal("9600", w.Text("comboBox2"));
				Assert.NotNull(w.Get<PictureBox>("pictureBoxClosePort").Image);
				Assert.NotNull(w.Get<PictureBox>("pictureBoxOpenPort").Image);
				Assert.NotNull(w.Form.Icon);
				Assert.True(w.Get<PictureBox>("pictureBoxClosePort").Visible);
			}
		}

		[Fact]
		public void RefreshListsANewPortOnce()
		{
			using (var w = new Window(module: false))
			using (var later = new Window(module: false))
			{
				// The second window's link appeared after the first form listed its ports, so only
				// a refresh adds it; two refreshes must not list it twice.
				w.Click("button2");
				w.Click("button2");
				var items = w.Get<ComboBox>("comboBox1").Items.Cast<string>().ToList();
				Assert.Single(items, later.Port);
				Assert.Single(items, w.Port);
			}
		}

		[Fact]
		public void OpenAndCloseSwitchTheWindowAndReachTheOtherEnd()
		{
			using (var w = new Window(module: false))
			{
				w.Open();
				Assert.Equal("关闭", w.Text("button1"));
				Assert.True(w.Get<PictureBox>("pictureBoxOpenPort").Visible);
				Assert.False(w.Get<PictureBox>("pictureBoxClosePort").Visible);
				Assert.True(w.Get<Button>("read_param").Enabled && w.Get<GroupBox>("groupBox2").Enabled);
				Assert.False(w.Get<Button>("button2").Enabled);

				w.Click("read_param");
				// Reading parameters sends only the three-byte request D0 D0 D0.
				Assert.Equal(new byte[] { 0xD0, 0xD0, 0xD0 }, w.Sent(3));

				// Closing while in software control first tells the module to leave it.
				w.Click("soft_con");
				// Entering software control sends an eight-byte control frame; draining it here
				// leaves only the close to be seen next.
				Assert.Equal(8, w.Sent(8).Length);
				w.Click("button1");
				Assert.Equal(new byte[] { 0xE0, 0xE0, 0xE0 }, w.Sent(3));
				Assert.Equal("打开", w.Text("button1"));
				Assert.True(w.Get<PictureBox>("pictureBoxClosePort").Visible);
				Assert.False(w.Get<Button>("read_param").Enabled || w.Get<GroupBox>("groupBox2").Enabled);
				Assert.True(w.Get<Button>("button2").Enabled);

				// A control button whose send failed has closed the port; 关闭 still closes the window.
				w.Open();
				w.Click("soft_con");
				w.Set("con_adr", "");
				Assert.StartsWith("错误: ", w.Dialog(() => w.Click("cw")));
				w.Click("button1");
				Assert.Equal("打开", w.Text("button1"));
				Assert.True(w.Get<PictureBox>("pictureBoxClosePort").Visible);
			}
		}

		[Fact]
		public void APortThatCannotOpenLeavesTheWindowClosedWithTheNextPortSelected()
		{
			using (var w = new Window(module: false))
			{
				// A link to a missing file is listed as a port but cannot be opened.
				Process.Start("ln", "-sf /tmp/no-such-port /dev/ttyUSB59").WaitForExit();
				try
				{
					w.Click("button2");
					var ports = w.Get<ComboBox>("comboBox1");
					ports.SelectedItem = "/dev/ttyUSB59";
					Assert.StartsWith("错误: System.IO.IOException", w.Dialog(() => w.Click("button1")));
					Assert.Equal("打开", w.Text("button1"));
					Assert.True(w.Get<PictureBox>("pictureBoxClosePort").Visible);
					Assert.False(w.Get<Button>("read_param").Enabled);
					// The failed open leaves the next listed port, this window's own, selected, so
					// pressing 打开 again opens it.
					Assert.Equal(w.Port, ports.SelectedItem);

					w.Click("button1");
					Assert.Equal("关闭", w.Text("button1"));
				}
				finally
				{
					// Removes the link even when an assertion fails, so later runs do not list it.
					File.Delete("/dev/ttyUSB59");
				}
			}
		}

		[Fact]
		public void OpeningWithNoPortSelectedAsksForOne()
		{
			using (var w = new Window(module: false))
			{
				w.Get<ComboBox>("comboBox1").SelectedIndex = -1;
				// With no selection, 打开 only shows the prompt asking for a port, and the window
				// stays closed.
				Assert.Equal("Prompt: 请选择串口", w.Dialog(() => w.Click("button1")));
				Assert.Equal("打开", w.Text("button1"));
			}
		}
	}
}
