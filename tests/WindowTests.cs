/*
 * Checks the window itself: received bytes shown as hex on the window's thread, the
 * supported-model dialog in both languages, and switching every text between English and Chinese
 * while keeping selections.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MotorControl.Tests
{
	public class WindowTests
	{
		[Fact]
		public void ReceivedBytesAppearAsHex()
		{
			using (var w = new Window(module: false))
			{
				w.Open();
				int thread = 0;
				// Records the thread that changes the box; DataReceived arrives on the port's
				// reader thread, so the update has to be moved to the window's thread.
				w.Get<TextBox>("ReceiveBox").TextChanged += (s, e) => thread = Thread.CurrentThread.ManagedThreadId;
				w.End.Write(new byte[] { 0x01, 0xAB }, 0, 2);
				Assert.True(Window.Until(() => w.Text("ReceiveBox") == "01 AB "));
				// Controls change on the window's own thread only.
				Assert.Equal(Thread.CurrentThread.ManagedThreadId, thread);
			}
		}

		[Fact]
		public void SupportedModelsNamesTheModelInEitherLanguage()
		{
			using (var w = new Window(module: false))
			{
				string chinese = w.Dialog(() => w.Click("button11"));
				w.Click("en");
				string english = w.Dialog(() => w.Click("button11"));
				Assert.StartsWith("支持的模块: ", chinese);
				Assert.StartsWith("Supported Model: ", english);
				// Dialog returns caption, colon and text; the captions with ": " take 7 and 17
				// characters, so both remainders are the model name.
				Assert.Equal(chinese.Substring(7), english.Substring(17));
				Assert.NotEqual("", english.Substring(17));
			}
		}

		// Every control's text and list items, by control name.
		static Dictionary<string, string> Texts(Control parent)
		{
			var texts = new Dictionary<string, string>();
			foreach (Control c in parent.Controls)
			{
				// Combo boxes add their items after bars, so translated list items are compared
				// too; nested names go in with Add, which throws on a repeated name.
				texts[c.Name] = c.Text + (c is ComboBox ? "|" + string.Join("|", ((ComboBox)c).Items.Cast<object>()) : "");
				foreach (var inner in Texts(c))
					texts.Add(inner.Key, inner.Value);
			}
			return texts;
		}

		[Fact]
		public void EnglishAndChineseSwitchEveryTextAndKeepSelections()
		{
			using (var w = new Window(module: false))
			{
				w.Open();
				w.Get<ComboBox>("state1").SelectedIndex = 1;
				w.Get<ComboBox>("unit2").SelectedIndex = 2;
				var chinese = Texts(w.Form);

				w.Click("en");
				var english = Texts(w.Form);
				// Except on the cn button, no text may hold a CJK ideograph.
				Assert.All(english.Where(t => t.Key != "cn"), t => Assert.DoesNotMatch("[\u4e00-\u9fff]", t.Value));
				Assert.Equal("close", english["button1"].Split('|')[0]);
				Assert.Equal("reversal", w.Text("state1"));
				Assert.Equal("hour", w.Text("unit2"));
				Assert.False(w.Get<Button>("en").Enabled);

				w.Click("cn");
				Assert.Equal(chinese, Texts(w.Form));
				w.Click("button1");
				w.Click("en");
				// Switching after closing shows open, so the English text follows the current port
				// state.
				Assert.Equal("open", w.Text("button1"));
			}
		}
	}
}
