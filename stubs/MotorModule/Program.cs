// Stand-in for the motor-driver module that Form1 drives over a serial line (the model that
// button11 names); the device is not on these machines. It listens on the device file named by
// its argument (the module end of a pseudo-terminal pair, see ../module.sh), keeps its
// parameters and motor state in memory while it runs, and answers from what it was sent:
//   D0 D0 D0            read parameters: D0, 01, the 28 parameter bytes, 00 00, checksum
//   E2 01 1B, 28, sum   write parameters: stores the 28 bytes, no answer
//   E0 a s sp sp f f c  control: to its own address or 0, takes state, speed and frequency
//                       and answers in the same layout with the address it was sent
//   E0 E0 E0            leave software control: answers E0 E0 E0
// Every checksum is the XOR of all bytes before it; a frame whose checksum fails gets no answer.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Threading;

namespace MotorModule
{
	class Program
	{
		// Address, cycles, start and stop time (ms), speed, frequency (Hz), all big-endian,
		// then six steps: condition bit 7, state bits 6-5, unit bits 4-3, bit 16 of the time in
		// bit 0, and the low 16 bits of the time.
		static readonly byte[] parameters =
		{
			1, 5, 0x01, 0xF4, 0x03, 0x20, 0x00, 50, 0x01, 0x2C,
			0x80, 0, 10, 0x20, 0, 20, 0x40, 0, 30, 0x88, 0, 2, 0x28, 0, 3, 0x10, 0, 1,
		};
		// The motor's state (0 forward, 1 reverse, 2 stop, 3 brake), speed and frequency.
		static readonly byte[] motor = { 2, 0, 0, 0, 0 };
		static readonly List<byte> pending = new List<byte>();

		static void Main(string[] args)
		{
			var port = new SerialPort(new Container());
			port.PortName = args[0];
			port.DataReceived += (sender, e) =>
			{
				byte[] data = new byte[port.BytesToRead];
				int n = port.Read(data, 0, data.Length);
				for (int i = 0; i < n; i++)
					pending.Add(data[i]);
				byte[] answer;
				while ((answer = Take()) != null)
					if (answer.Length > 0)
						port.Write(answer, 0, answer.Length);
			};
			port.Open();
			Console.WriteLine("ready on " + args[0]);
			Thread.Sleep(Timeout.Infinite);
		}

		static byte Sum(IList<byte> frame, int len)
		{
			byte k = 0;
			for (int i = 0; i < len; i++)
				k ^= frame[i];
			return k;
		}

		// Takes one frame off the front of what was received. Returns the answer (empty for
		// none), or null while the front frame is still incomplete.
		static byte[] Take()
		{
			if (pending.Count == 0)
				return null;
			int used = 1;
			byte[] answer = new byte[0];
			if (pending[0] == 0xD0)
			{
				if (pending.Count < 3)
					return null;
				if (pending[1] == 0xD0 && pending[2] == 0xD0)
				{
					used = 3;
					answer = new byte[33];
					answer[0] = 0xD0;
					answer[1] = 0x01;
					parameters.CopyTo(answer, 2);
					answer[32] = Sum(answer, 32);
				}
			}
			else if (pending[0] == 0xE2)
			{
				if (pending.Count < 32)
					return null;
				used = 32;
				if (Sum(pending, 31) == pending[31])
					pending.CopyTo(3, parameters, 0, 28);
			}
			else if (pending[0] == 0xE0)
			{
				if (pending.Count >= 3 && pending[1] == 0xE0 && pending[2] == 0xE0)
				{
					used = 3;
					answer = new byte[] { 0xE0, 0xE0, 0xE0 };
				}
				else if (pending.Count < 8)
					return null;
				else
				{
					used = 8;
					if (Sum(pending, 7) == pending[7] && (pending[1] == parameters[0] || pending[1] == 0))
					{
						pending.CopyTo(2, motor, 0, 5);
						answer = new byte[8];
						answer[0] = 0xE0;
						answer[1] = pending[1];
						motor.CopyTo(answer, 2);
						answer[7] = Sum(answer, 7);
					}
				}
			}
			pending.RemoveRange(0, used);
			return answer;
		}
	}
}
