using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BetterSpeedBagCounterAnalysisTool.Tests
{
	// Drives Form1 as a user does: the real Browse dialog, the boxes, check boxes and slider,
	// with the 100 ms timer pumped on the test's own thread.
	public class Form1Tests : IDisposable
	{
		private readonly Form1 form = new Form1();
		// A folder of its own: Mono's open-file dialog blocks on the runtime's pipes in the temp folder.
		private readonly string path = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName, "recording.txt");

		public Form1Tests()
		{
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
			Directory.Delete(Path.GetDirectoryName(path), true);
		}

		// Three header lines, then a quiet baseline with a 40-sample burst of ±50 on each axis
		// at every start given.
		private static List<string> Recording(int rows, params int[] bursts)
		{
			var lines = new List<string> { "header", "header", "header" };
			for (int i = 0; i < rows; i++)
			{
				int v = bursts.Any(b => i >= b && i < b + 40) ? (i % 2 == 0 ? 50 : -50) : 0;
				lines.Add(i * 10 + "," + v + "," + v + "," + v);
			}
			return lines;
		}

		private T Get<T>(string name)
		{
			return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private int Hits => Get<bool[]>("hits").Count(h => h);

		private Image Plot => Get<PictureBox>("pictureBox1").BackgroundImage;

		private static void Pump()
		{
			var watch = Stopwatch.StartNew();
			while (watch.ElapsedMilliseconds < 400)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		private static IEnumerable<Control> All(Control parent)
		{
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
		}

		// Clicks Browse and answers the open-file dialog with the recording's path.
		private void Browse(List<string> lines)
		{
			File.WriteAllLines(path, lines);
			var answer = new Timer { Interval = 200 };
			answer.Tick += (s, e) =>
			{
				foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
				{
					var name = All(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
					var open = All(dialog).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
					if (dialog != form && name != null && open != null)
					{
						answer.Stop();
						name.Text = path;
						open.PerformClick();
					}
				}
			};
			answer.Start();
			Get<OpenFileDialog>("openFileDialog").InitialDirectory = Path.GetDirectoryName(path);
			Get<Button>("browseButton").PerformClick();
			answer.Dispose();
			Pump();
		}

		[Fact]
		public void LoadCountsOneHitPerBurstAndSkipsBadRows()
		{
			// A recording shorter than the 950 + 1100 samples the first window spans still loads.
			Browse(Recording(500, 250));
			Assert.Equal(1, Hits);
			Assert.NotNull(Plot);

			var lines = Recording(4000, Enumerable.Range(1, 13).Select(k => k * 300).ToArray());
			lines.Insert(2000, "1,2,3");
			Browse(lines);

			Assert.Equal(13, Hits);
			Assert.Equal(950, Get<int>("startIndex"));
			Assert.NotNull(Plot);
		}

		[Fact]
		public void SettingsRerunDetectionAndBadBoxesKeepTheLastPlot()
		{
			Browse(Recording(2500, 1000, 1500));
			Assert.Equal(2, Hits);

			Get<TextBox>("magThreshold_textBox").Text = "200";
			Pump();
			Assert.Equal(0, Hits);
			var plot = Plot;

			Get<TextBox>("magThreshold_textBox").Text = "50";
			foreach (var text in new[] { "", "abc" })
			{
				Get<TextBox>("minThreshold_textBox").Text = text;
				Pump();
				Assert.Equal(0, Hits);
				Assert.Same(plot, Plot);
			}

			// A long window of 2, passed through while retyping 220, still draws.
			Get<TextBox>("lrgAvgSize_textBox").Text = "2";
			Get<TextBox>("minThreshold_textBox").Text = "100";
			Pump();
			Assert.NotSame(plot, Plot);
		}

		[Fact]
		public void TickingASeriesRedraws()
		{
			Browse(Recording(2500, 1000));
			var plot = Plot;

			Get<CheckBox>("xAxis_checkBox").Checked = true;
			Pump();
			Assert.NotSame(plot, Plot);
			// The replaced plot is released.
			Assert.Throws<ArgumentException>(() => plot.Width);
		}

		[Fact]
		public void SliderAtItsEndShowsTheLast1100Samples()
		{
			var trackBar = Get<TrackBar>("trackBar");
			Action scroll = () => typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(trackBar, new object[] { EventArgs.Empty });
			// Moving the slider before any file is open draws nothing.
			trackBar.Value = 50000;
			scroll();
			Pump();
			Assert.Null(Plot);

			var lines = Recording(3000, 1000);
			Browse(lines);
			var plot = Plot;

			trackBar.Value = trackBar.Maximum;
			scroll();
			Pump();
			Assert.Equal(lines.Count - 1100, Get<int>("startIndex"));
			Assert.NotSame(plot, Plot);
		}

		[Fact]
		public void BurstsCloserThanMinHitSpacingCountOnce()
		{
			Browse(Recording(2500, 1000, 1120));
			Assert.Equal(2, Hits);

			Get<TextBox>("roundSpacing_textBox").Text = "200";
			Pump();
			Assert.Equal(1, Hits);
		}
	}
}
