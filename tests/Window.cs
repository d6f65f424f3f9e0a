using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using 电机控制软件;

// WinForms under Mono is not thread-safe: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MotorControl.Tests
{
	/// <summary>
	/// The real Form1, shown as Program shows it, with a pseudo-terminal pair listed as a port:
	/// the motor module stand-in on the other end (stubs/module.sh), or the test's own End.
	/// </summary>
	sealed class Window : IDisposable
	{
		static int made;
		public readonly string Port = "/dev/ttyUSB" + (60 + made++);
		public readonly Form1 Form;
		public readonly SerialPort End;
		readonly Process pair;

		public Window(bool module = true)
		{
			string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
			string end = Port.Replace("/dev/", "/tmp/end-");
			pair = Process.Start(new ProcessStartInfo(module ? "bash" : "socat",
				module ? stubs + "/module.sh " + Port : "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + end)
				{ UseShellExecute = false, RedirectStandardOutput = module });
			if (module)
				Assert.StartsWith("ready", pair.StandardOutput.ReadLine());
			else
			{
				Until(() => File.Exists(end) && File.Exists(Port));
				End = new SerialPort(new Container()) { PortName = end };
				End.Open();
			}
			Form = new Form1();
			Form.Show();
			Application.DoEvents();
		}

		public T Get<T>(string name) where T : Control
		{
			return (T)Form.Controls.Find(name, true)[0];
		}

		public string Text(string name)
		{
			return Get<Control>(name).Text;
		}

		public void Click(string button)
		{
			Get<Button>(button).PerformClick();
			Application.DoEvents();
		}

		public void Set(string box, string text)
		{
			Get<Control>(box).Text = text;
		}

		/// <summary>Selects this window's port and presses 打开.</summary>
		public void Open()
		{
			Get<ComboBox>("comboBox1").SelectedItem = Port;
			Click("button1");
		}

		/// <summary>
		/// Pumps the window until the condition holds or three seconds pass, then 250 ms more, as
		/// a user's next action comes later than that.
		/// </summary>
		public static bool Until(Func<bool> condition)
		{
			for (var watch = Stopwatch.StartNew(); watch.ElapsedMilliseconds < 3000; Thread.Sleep(20))
			{
				Application.DoEvents();
				if (condition())
				{
					for (watch.Restart(); watch.ElapsedMilliseconds < 250; Thread.Sleep(20))
						Application.DoEvents();
					return true;
				}
			}
			return false;
		}

		/// <summary>Raises a protected event handler the way a user's action does.</summary>
		public void Raise(string control, string method, EventArgs e)
		{
			Control c = Get<Control>(control);
			c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
			Application.DoEvents();
		}

		/// <summary>Runs the action, closes the message box it shows and returns its caption and text.</summary>
		public string Dialog(Action action)
		{
			string seen = null;
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
				if (box != null && seen == null)
				{
					seen = box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
					box.Close();
				}
			};
			timer.Start();
			action();
			timer.Dispose();
			return seen;
		}

		/// <summary>Waits for count bytes at the test's own end and takes them.</summary>
		public byte[] Sent(int count)
		{
			Until(() => End.BytesToRead >= count);
			byte[] data = new byte[End.BytesToRead];
			End.Read(data, 0, data.Length);
			return data;
		}

		/// <summary>Sends the body from the test's own end, followed by its XOR checksum.</summary>
		public void Reply(params byte[] body)
		{
			byte[] frame = new byte[body.Length + 1];
			body.CopyTo(frame, 0);
			foreach (byte b in body)
				frame[body.Length] ^= b;
			End.Write(frame, 0, frame.Length);
		}

		public void Dispose()
		{
			Form.Dispose();
			if (End != null)
				End.Close();
			Process.Start("kill", pair.Id.ToString()).WaitForExit();
			pair.WaitForExit();
		}
	}
}
