// Stand-in for System.IO.Ports.SerialPort, compiled into the program in place of Mono's class.
// Under Debian's Mono, ReceivedBytesThreshold throws NotImplementedException, DataReceived is
// never raised, and Open fails on a pseudo-terminal, and no served package works there. This
// class holds only the members Form1 calls: it opens PortName as a device file, reads on a
// background thread into a buffer, and raises DataReceived on that thread once at least
// ReceivedBytesThreshold bytes wait. Baud rate and RTS are kept but not applied to the line.
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.IO.Ports
{
	public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

	public class SerialDataReceivedEventArgs : EventArgs
	{
	}

	public class SerialPort : Component
	{
		const int O_RDWR = 2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800, POLLIN = 1, EAGAIN = 11;

		[StructLayout(LayoutKind.Sequential)]
		struct PollFd
		{
			public int fd;
			public short events, revents;
		}

		[DllImport("libc", SetLastError = true)]
		static extern int open(string path, int flags);
		[DllImport("libc")]
		static extern int close(int fd);
		[DllImport("libc", SetLastError = true)]
		static extern IntPtr read(int fd, byte[] buf, IntPtr count);
		[DllImport("libc", SetLastError = true)]
		static extern IntPtr write(int fd, byte[] buf, IntPtr count);
		[DllImport("libc")]
		static extern int poll(PollFd[] fds, uint nfds, int timeout);

		// The open device, -1 while closed, and how often a port was opened. Reads and Close take
		// the lock, and a reader stops once its own opening is over, so it never reads a later
		// descriptor that reuses the number.
		int fd = -1;
		int opens;
		readonly List<byte> buffer = new List<byte>();

		public event SerialDataReceivedEventHandler DataReceived;

		public string PortName { get; set; }
		public int BaudRate { get; set; }
		public bool RtsEnable { get; set; }
		public int ReceivedBytesThreshold { get; set; }

		public SerialPort(IContainer container)
		{
			container.Add(this);
			ReceivedBytesThreshold = 1;
		}

		public static string[] GetPortNames()
		{
			var names = new List<string>();
			foreach (string name in Directory.GetFiles("/dev/"))
				if (name.StartsWith("/dev/ttyS") || name.StartsWith("/dev/ttyUSB") || name.StartsWith("/dev/ttyACM"))
					names.Add(name);
			names.Sort(StringComparer.Ordinal);
			return names.ToArray();
		}

		public bool IsOpen
		{
			get { return fd >= 0; }
		}

		public void Open()
		{
			if (IsOpen)
				throw new InvalidOperationException("The port is already open.");
			int opened = open(PortName, O_RDWR | O_NOCTTY | O_NONBLOCK);
			if (opened < 0)
				throw new IOException(PortName + ": errno " + Marshal.GetLastWin32Error());
			int opening;
			lock (buffer)
			{
				buffer.Clear();
				fd = opened;
				opening = ++opens;
			}
			var reader = new Thread(() => ReadLoop(opening, opened));
			reader.IsBackground = true;
			reader.Start();
		}

		public void Close()
		{
			lock (buffer)
			{
				if (fd >= 0)
					close(fd);
				fd = -1;
				buffer.Clear();
			}
		}

		protected override void Dispose(bool disposing)
		{
			Close();
			base.Dispose(disposing);
		}

		public void Write(byte[] buffer, int offset, int count)
		{
			if (!IsOpen)
				throw new InvalidOperationException("The port is closed.");
			byte[] rest = new byte[count];
			Array.Copy(buffer, offset, rest, 0, count);
			while (rest.Length > 0)
			{
				long n = (long)write(fd, rest, (IntPtr)rest.Length);
				if (n < 0 && Marshal.GetLastWin32Error() != EAGAIN)
					throw new IOException(PortName + ": errno " + Marshal.GetLastWin32Error());
				if (n > 0)
				{
					Array.Copy(rest, n, rest, 0, rest.Length - n);
					Array.Resize(ref rest, rest.Length - (int)n);
				}
				else
					Thread.Sleep(1);
			}
		}

		public int BytesToRead
		{
			get
			{
				lock (buffer)
				{
					Fill();
					return buffer.Count;
				}
			}
		}

		public int Read(byte[] buffer, int offset, int count)
		{
			if (!IsOpen)
				throw new InvalidOperationException("The port is closed.");
			lock (this.buffer)
			{
				Fill();
				int n = Math.Min(count, this.buffer.Count);
				this.buffer.CopyTo(0, buffer, offset, n);
				this.buffer.RemoveRange(0, n);
				return n;
			}
		}

		// Moves every byte waiting on the open device into the buffer; call it holding the lock.
		// Returns how many bytes it moved.
		int Fill()
		{
			int moved = 0;
			byte[] chunk = new byte[4096];
			long n;
			while (fd >= 0 && (n = (long)read(fd, chunk, (IntPtr)chunk.Length)) > 0)
			{
				for (int i = 0; i < n; i++)
					buffer.Add(chunk[i]);
				moved += (int)n;
			}
			return moved;
		}

		void ReadLoop(int opening, int from)
		{
			var fds = new PollFd[] { new PollFd { fd = from, events = POLLIN } };
			while (true)
			{
				poll(fds, 1, 50);
				bool ready;
				lock (buffer)
				{
					if (opening != opens || fd < 0)
						return;
					ready = Fill() > 0 && buffer.Count >= ReceivedBytesThreshold;
				}
				var handler = DataReceived;
				if (ready && handler != null)
					handler(this, new SerialDataReceivedEventArgs());
			}
		}
	}
}
