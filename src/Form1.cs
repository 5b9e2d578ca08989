/*
 * Loads a CSV of timestamped three-axis accelerometer readings, runs a streaming hit detector over
 * every sample and plots a chosen set of signals for a 1100-sample window. browseButton_Click
 * fills the per-sample arrays, sets fileRead and sets prevStartIndex to -99. A 100 ms timer then
 * reads the text boxes and check boxes. Only when a value differs from the snapshot of the last
 * drawn plot does it rerun processAccelerometerData over all samples from index 0, call
 * UpdateMinMax and draw a new bitmap. processAccelerometerData keeps its running state in fields
 * that are reset only when sampleNum is 0, and the slider only moves startIndex, with the redraw
 * following on the next tick.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace BetterSpeedBagCounterAnalysisTool
{
	public partial class Form1 : Form
	{
		private const int outerCircleRadius = 320;

		/// <summary>
		/// One reading, or one per-axis difference between readings, as signed 16-bit values.
		/// </summary>
		private struct AccelDataSample
		{
			public short x, y, z;
		}

		/// <summary>
		/// The timer and the slider do nothing until a file has been loaded.
		/// </summary>
		private bool fileRead = false;

		//Collection Points to plot
		private Point[] xPlotPositions;
		private Point[] yPlotPositions;
		private Point[] zPlotPositions;
		private Point[] xDeltaPlotPositions;
		private Point[] yDeltaPlotPositions;
		private Point[] zDeltaPlotPositions;
		private Point[] summedPlotPositions;
		private Point[] summedLrgPlotPositions;
		private Point[] absDeltaSumPlotPositions;
		private Point[] thresholdPositions;

		/// <summary>
		/// Indexed like the averages, half a long window behind the sample that produced them:
		/// exceedance marks outputs where the short average beat the threshold, hits those that
		/// also counted as a new hit.
		/// </summary>
		private bool[] exceedance;
		private bool[] hits;

		//Collections of data samples
		private AccelDataSample[] rawAccelSamples;
		/// <summary>
		/// Per-axis difference from the previous sample; sample 0 gets zeros.
		/// </summary>
		private AccelDataSample[] accelSampleDeltas;
		private AccelDataSample[] lrgAvgAccelSamples;
		/// <summary>
		/// Sum of absolute axis differences, stored at the sample's own index, not shifted like the
		/// averages.
		/// </summary>
		private int[] absDeltaSumsBuffer;
		/// <summary>
		/// Short and long window averages of the absolute delta sums, written at the centre of the
		/// long window.
		/// </summary>
		private int[] summedSmAvgAccelSamples;
		private int[] summedLrgAvgAccelSamples;
		private int[] thresholdSamples;
		private int[] savedAbsDeltaSums;
		private double[] summedAbsAccelSamples;
		private int[] sampleTimes;

		//Drawing Utilities
		private Bitmap bmp;
		private Graphics pbGraphics;
		private Stopwatch stopwatch;
		/// <summary>
		/// Set from the stopwatch at start-up, but the redraw loop reuses it to hold the current
		/// hundred-sample bucket for time ticks.
		/// </summary>
		private long prevTime;
		private long currentTime;
		private Pen xPen;
		private Pen yPen;
		private Pen zPen;
		private Pen blackPen;
		private Pen greyPen;
		private Pen redPen;
		private Pen redPen3;

		//Analysis Variables
		private uint minThreshold = 100;
		/// <summary>
		/// Leftmost plotted sample; every redraw reads startIndex through startIndex + 1099.
		/// </summary>
		private int startIndex = 1000;
		private uint numShortSamplesToAvg = 80;
		private uint numLongSamplesToAvg = 160;

		private Boolean displayXAxis = false;
		private Boolean displayYAxis = false;
		private Boolean displayZAxis = false;
		private Boolean displayXDeltas = false;
		private Boolean displayYDeltas = false;
		private Boolean displayZDeltas = false;
		private Boolean displayMag = false;
		private Boolean displayLowPass = false;
		private Boolean displayThreshold = false;
		private Boolean displayAbsDeltaSums = false;

		/// <summary>
		/// Each tick sets this to 1, so one pixel column shows one sample.
		/// </summary>
		private uint zoomFactor = 0;

		//Previous Values
		private int prevStartIndex = 0;
		/// <summary>
		/// Snapshot of the settings behind the last drawn plot. The timer compares against it and
		/// redraws only on a difference.
		/// </summary>
		private uint prevNumShortSamplesToAvg = 100;
		private uint prevNumLongSamplesToAvg = 160;
		private uint prevMinThreshold = 100;
		private uint prevZoomFactor = 1;
		private Boolean prevDisplayXAxis = false;
		private Boolean prevDisplayYAxis = false;
		private Boolean prevDisplayZAxis = false;
		private Boolean prevDisplayXDeltas = false;
		private Boolean prevDisplayYDeltas = false;
		private Boolean prevDisplayZDeltas = false;
		private Boolean prevDisplayMag = false;
		private Boolean prevDisplayLowPass = false;
		private Boolean prevDisplayThreshold = false;
		private Boolean prevDisplayAbsDeltaSums = false;

		//Hit Detection
		private byte initSampleCount = 0;
		/// <summary>
		/// Starts at 255, so with any spacing below 255 the first exceedance after a reset counts
		/// as a hit.
		/// </summary>
		private byte samplesSinceLastHit = 255;
		/// <summary>
		/// A new hit needs more than this many outputs since the last one. The counter stops at
		/// 255, so a spacing of 255 or more blocks every hit.
		/// </summary>
		private uint hitSpacing;
		private uint prevHitSpacing;
		/// <summary>
		/// Margin the short average must reach above the long average before the long average
		/// becomes the threshold.
		/// </summary>
		private uint magThreshold;
		private float prevMagThreshold;

		//Data Processing
		private int minValue, maxValue;
		/// <summary>
		/// Length of every per-sample array, never less than 2050.
		/// </summary>
		private int numAccelSamples;
		/// <summary>
		/// Byte copies of the window sizes. A size over 255 keeps only its low byte (300 becomes
		/// 44), so every window fits the 256-slot ring buffer.
		/// </summary>
		private byte NUM_SHORT_SAMPLES_TO_AVG;
		private byte NUM_LONG_SAMPLES_TO_AVG;
		/// <summary>
		/// Long size minus short size: how many samples pass before the short window starts
		/// summing.
		/// </summary>
		private byte SHORT_SAMPLE_DELAY;

		private byte absDeltaSumsIndex = 0;
		/// <summary>
		/// Ring buffer of recent absolute delta sums. Every index into it is a byte, so stepping
		/// past 255 wraps to 0 with no modulo.
		/// </summary>
		private ushort[] absDeltaSums = new ushort[256];
		/// <summary>
		/// The end index is the next slot to add and the start index the next to drop, so each
		/// accumulator holds the sum of the slots between them.
		/// </summary>
		private byte shortAvgStartIndex = 0;
		private byte shortAvgEndIndex = 0;
		private ushort shortAvgAccum = 0;
		private byte longAvgStartIndex = 0;
		private byte longAvgEndIndex = 0;
		private uint longAvgAccum = 0;

		/// <summary>
		/// Last sample seen, kept for the next call's differences.
		/// </summary>
		private AccelDataSample prevAccelData;
		/// <summary>
		/// Slot the current sample was written to, captured before the write index advances.
		/// </summary>
		private byte tempAbsDeltaSumIndex;

		public Form1()
		{
			InitializeComponent();

			// One point per pixel column of the 1100-pixel-wide plot.
			xPlotPositions = new Point[1100];
			yPlotPositions = new Point[1100];
			zPlotPositions = new Point[1100];
			xDeltaPlotPositions = new Point[1100];
			yDeltaPlotPositions = new Point[1100];
			zDeltaPlotPositions = new Point[1100];
			summedPlotPositions = new Point[1100];
			summedLrgPlotPositions = new Point[1100];
			absDeltaSumPlotPositions = new Point[1100];
			thresholdPositions = new Point[1100];

			// X never changes after this; each redraw rewrites only Y.
			for (int i = 0; i < 1100; i++)
			{
				xPlotPositions[i].X = i;
				yPlotPositions[i].X = i;
				zPlotPositions[i].X = i;
				xDeltaPlotPositions[i].X = i;
				yDeltaPlotPositions[i].X = i;
				zDeltaPlotPositions[i].X = i;
				summedPlotPositions[i].X = i;
				thresholdPositions[i].X = i;
				summedLrgPlotPositions[i].X = i;
				absDeltaSumPlotPositions[i].X = i;
			}

			stopwatch = Stopwatch.StartNew();

			currentTime = stopwatch.ElapsedTicks;
			prevTime = currentTime;
			// Default detection settings, parsed by the first tick after a file loads.
			smAvgSize_textBox.Text = "80";
			lrgAvgSize_textBox.Text = "220";
			roundSpacing_textBox.Text = "90";
			magThreshold_textBox.Text = "50";
			minThreshold_textBox.Text = "100";
			xAxis_checkBox.Checked = false;
			yAxis_checkBox.Checked = false;
			zAxis_checkBox.Checked = false;
			absDeltaSums_checkBox.Checked = false;
			// The short average, long average and threshold are shown by default.
			mag_checkBox.Checked = true;
			lowPass_checkBox.Checked = true;
			threshold_checkBox.Checked = true;

			xPen = new Pen(Color.DarkRed, 1f);
			yPen = new Pen(Color.DarkBlue, 1f);
			zPen = new Pen(Color.DarkGreen, 1f);
			blackPen = new Pen(Color.Black, 1f);
			greyPen = new Pen(Color.LightGray, 1f);
			redPen = new Pen(Color.Red, 1f);
			redPen3 = new Pen(Color.Red, 3f);

			// Slider positions run 0 to 100000 and are mapped proportionally onto start indices in
			// trackBar_Scroll.
			trackBar.SetRange(0, 100000);

			// Ticks run on the UI thread, so a redraw never overlaps a file load or a scroll.
			timer1.Interval = 100;
			timer1.Start();
		}

		/// <summary>
		/// Finds the extremes of every checked series over the 1100 displayed samples, into
		/// minValue and maxValue. An unchecked series keeps the sentinels 99999999 and -99999999,
		/// which lose every Min and Max below. It reads the check boxes directly, not the display
		/// flags.
		/// </summary>
		private void UpdateMinMax()
		{
			//find min and max values for current plot px range
			int localMin_x = 99999999;
			int localMax_x = -99999999;
			int localMin_y = 99999999;
			int localMax_y = -99999999;
			int localMin_z = 99999999;
			int localMax_z = -99999999;
			int localMin_xD = 99999999;
			int localMax_xD = -99999999;
			int localMin_yD = 99999999;
			int localMax_yD = -99999999;
			int localMin_zD = 99999999;
			int localMax_zD = -99999999;
			int localMin_sum = 99999999;
			int localMax_sum = -99999999;
			int localMin_sumLrg = 99999999;
			int localMax_sumLrg = -99999999;
			int localMin_thresh = 99999999;
			int localMax_thresh = -99999999;
			int localMin_absDeltaSums = 99999999;
			int localMax_absDeltaSums = -99999999;

			for (int i = 0; i < 1100; i++)
			{
				// Stays in range because startIndex is at most numAccelSamples - 1100.
				int sampleIndex = (int)(startIndex + zoomFactor * i);
				if (xAxis_checkBox.Checked)
				{
					localMin_x = Math.Min(rawAccelSamples[sampleIndex].x, localMin_x);
					localMax_x = Math.Max(rawAccelSamples[sampleIndex].x, localMax_x);
				}
				else
				{
					// Reset on each iteration, so an unchecked series ends the loop holding only
					// the sentinels.
					localMin_x = 99999999;
					localMax_x = -99999999;
				}

				if (yAxis_checkBox.Checked)
				{
					localMin_y = Math.Min(rawAccelSamples[sampleIndex].y, localMin_y);
					localMax_y = Math.Max(rawAccelSamples[sampleIndex].y, localMax_y);
				}
				else
				{
					localMin_y = 99999999;
					localMax_y = -99999999;
				}

				if (zAxis_checkBox.Checked)
				{
					localMin_z = Math.Min(rawAccelSamples[sampleIndex].z, localMin_z);
					localMax_z = Math.Max(rawAccelSamples[sampleIndex].z, localMax_z);
				}
				else
				{
					localMin_z = 99999999;
					localMax_z = -99999999;
				}

				if (xDelta_checkBox.Checked)
				{
					localMin_xD = Math.Min(accelSampleDeltas[sampleIndex].x, localMin_xD);
					localMax_xD = Math.Max(accelSampleDeltas[sampleIndex].x, localMax_xD);
				}
				else
				{
					localMin_xD = 99999999;
					localMax_xD = -99999999;
				}

				if (yDelta_checkBox.Checked)
				{
					localMin_yD = Math.Min(accelSampleDeltas[sampleIndex].y, localMin_yD);
					localMax_yD = Math.Max(accelSampleDeltas[sampleIndex].y, localMax_yD);
				}
				else
				{
					localMin_yD = 99999999;
					localMax_yD = -99999999;
				}

				if (zDelta_checkBox.Checked)
				{
					localMin_zD = Math.Min(accelSampleDeltas[sampleIndex].z, localMin_zD);
					localMax_zD = Math.Max(accelSampleDeltas[sampleIndex].z, localMax_zD);
				}
				else
				{
					localMin_zD = 99999999;
					localMax_zD = -99999999;
				}

				if (mag_checkBox.Checked)
				{
					localMin_sum = Math.Min(summedSmAvgAccelSamples[sampleIndex], localMin_sum);
					localMax_sum = Math.Max(summedSmAvgAccelSamples[sampleIndex], localMax_sum);
				}
				else
				{
					localMin_sum = 99999999;
					localMax_sum = -99999999;
				}

				if (lowPass_checkBox.Checked)
				{
					localMin_sumLrg = Math.Min(summedLrgAvgAccelSamples[sampleIndex], localMin_sumLrg);
					localMax_sumLrg = Math.Max(summedLrgAvgAccelSamples[sampleIndex], localMax_sumLrg);
				}
				else
				{
					localMin_sumLrg = 99999999;
					localMax_sumLrg = -99999999;
				}

				if (threshold_checkBox.Checked)
				{
					localMin_thresh = Math.Min(thresholdSamples[sampleIndex], localMin_thresh);
					localMax_thresh = Math.Max(thresholdSamples[sampleIndex], localMax_thresh);
				}
				else
				{
					localMin_thresh = 99999999;
					localMax_thresh = -99999999;
				}

				if (absDeltaSums_checkBox.Checked)
				{
					localMin_absDeltaSums = Math.Min(absDeltaSumsBuffer[sampleIndex], localMin_absDeltaSums);
					localMax_absDeltaSums = Math.Max(absDeltaSumsBuffer[sampleIndex], localMax_absDeltaSums);
				}
				else
				{
					localMin_absDeltaSums = 99999999;
					localMax_absDeltaSums = -99999999;
				}
			}

			// Folds the per-series extremes together, giving the range the vertical axis must
			// cover.
			minValue = Math.Min(Math.Min(Math.Min(Math.Min(Math.Min(Math.Min(Math.Min(Math.Min(Math.Min(localMin_x, localMin_y), localMin_z), localMin_xD), localMin_yD), localMin_zD), localMin_sum), localMin_sumLrg), localMin_thresh), localMin_absDeltaSums);
			maxValue = Math.Max(Math.Max(Math.Max(Math.Max(Math.Max(Math.Max(Math.Max(Math.Max(Math.Max(localMax_x, localMax_y), localMax_z), localMax_xD), localMax_yD), localMax_zD), localMax_sum), localMax_sumLrg), localMax_thresh), localMax_absDeltaSums);
		}

		/// <summary>
		/// Feeds one sample into a streaming detector and returns true when it yields a new hit.
		/// All state lives in fields that are cleared only when sampleNum is 0, so calls must go 0,
		/// 1, 2 and so on in order. Each output is written at sampleNum minus half the long window.
		/// </summary>
		private bool processAccelerometerData(AccelDataSample accelData, int sampleNum)
		{
			bool rv = false;

			// These casts are redone on every call, so the sizes always follow the latest parsed
			// text.
			NUM_SHORT_SAMPLES_TO_AVG = (byte)numShortSamplesToAvg;
			NUM_LONG_SAMPLES_TO_AVG = (byte)numLongSamplesToAvg;

			if (sampleNum == 0)
			{
				//Init
				absDeltaSumsIndex = 0;
				// With long 220 and short 80 this gives start 70 and delay 140. Short summing
				// begins at sample 140 reading slot 70. By sample 219 it covers slots 70 to 149
				// while the long window covers 0 to 219, both centred on 109.5.
				shortAvgStartIndex = (byte)((NUM_LONG_SAMPLES_TO_AVG / 2) - (NUM_SHORT_SAMPLES_TO_AVG / 2));
				shortAvgEndIndex = shortAvgStartIndex;
				longAvgStartIndex = 0;
				longAvgEndIndex = longAvgStartIndex;
				initSampleCount = 0;
				shortAvgAccum = 0;
				longAvgAccum = 0;
				samplesSinceLastHit = 255;
				SHORT_SAMPLE_DELAY = (byte)(NUM_LONG_SAMPLES_TO_AVG - NUM_SHORT_SAMPLES_TO_AVG);

				// Clears the ring buffer so a rerun does not add sums left by the previous pass.
				for (int i = 0; i < 256; i++)
				{
					absDeltaSums[i] = 0;
				}
			}

			short x_diff, y_diff, z_diff;
			// Zero only on the first sample after a reset, which has no predecessor.
			if (initSampleCount == 0)
			{
				//dont know what previous value is so mag out of this value should be 0.
				x_diff = 0;
				y_diff = 0;
				z_diff = 0;
			}
			else
			{
				x_diff = (short)(accelData.x - prevAccelData.x);
				y_diff = (short)(accelData.y - prevAccelData.y);
				z_diff = (short)(accelData.z - prevAccelData.z);
			}

			accelSampleDeltas[sampleNum].x = x_diff;
			accelSampleDeltas[sampleNum].y = y_diff;
			accelSampleDeltas[sampleNum].z = z_diff;

			tempAbsDeltaSumIndex = absDeltaSumsIndex;
			// Writes the current sum into the ring and advances the write index; the ushort cast
			// keeps the low 16 bits.
			absDeltaSums[absDeltaSumsIndex++] = (ushort)(Math.Abs(x_diff) + Math.Abs(y_diff) + Math.Abs(z_diff));
			absDeltaSumsBuffer[sampleNum] = Math.Abs(x_diff) + Math.Abs(y_diff) + Math.Abs(z_diff);

			// Must come after the differences above, which need the previous sample.
			prevAccelData = accelData;

			// For the first NUM_LONG samples the window only grows; after that each sample drops
			// the oldest slot and adds the newest. longAvgEndIndex moves in step with
			// absDeltaSumsIndex, so it always adds the slot just written.
			if (initSampleCount < NUM_LONG_SAMPLES_TO_AVG)
			{
				longAvgAccum += absDeltaSums[longAvgEndIndex++];
			}
			else
			{
				longAvgAccum -= absDeltaSums[longAvgStartIndex++];
				longAvgAccum += absDeltaSums[longAvgEndIndex++];
			}

			// The short window trails the newest slot by long/2 - short/2 slots (70 for 220 and
			// 80), which centres it inside the long window.
			if (initSampleCount >= SHORT_SAMPLE_DELAY)
			{
				if (initSampleCount < (SHORT_SAMPLE_DELAY + NUM_SHORT_SAMPLES_TO_AVG))
				{
					shortAvgAccum += absDeltaSums[shortAvgEndIndex++];
				}
				else
				{
					shortAvgAccum -= absDeltaSums[shortAvgStartIndex++];
					shortAvgAccum += absDeltaSums[shortAvgEndIndex++];

				}

			}

			// The cap stops the byte wrapping to 0, which would restart the windows.
			if (initSampleCount < 255)
				initSampleCount++;
			// Averages only start once the long window is about full. The results are written half
			// a long window back (sampleNum - 80 for a window of 160), so they line up with the
			// centre of the window and not its newest edge; a window of 2 waits for that sample.
			if (initSampleCount >= (NUM_LONG_SAMPLES_TO_AVG - 1) && sampleNum >= NUM_LONG_SAMPLES_TO_AVG / 2)
			{
				// Rounded to nearest: a sum of 9000 over 80 gives 112.5, which becomes 113.
				ushort smAvg = (ushort)((shortAvgAccum / ((float)NUM_SHORT_SAMPLES_TO_AVG)) + 0.5);
				ushort lrgAvg = (ushort)((longAvgAccum / ((float)NUM_LONG_SAMPLES_TO_AVG)) + 0.5);

				summedSmAvgAccelSamples[(sampleNum - (NUM_LONG_SAMPLES_TO_AVG / 2))] = smAvg;
				summedLrgAvgAccelSamples[(sampleNum - (NUM_LONG_SAMPLES_TO_AVG / 2))] = lrgAvg;

				//Use saved abs delta sum to not disturb the ring buffer
				savedAbsDeltaSums[(sampleNum - (NUM_LONG_SAMPLES_TO_AVG / 2))] = absDeltaSums[tempAbsDeltaSumIndex];

				//Hit Detection
				ushort threshold = lrgAvg;
				// With lrgAvg 120 and margin 50, a short average of 160 becomes its own threshold
				// and cannot exceed it, while 170 or more is tested against 120.
				if (smAvg < lrgAvg + magThreshold)
					threshold = smAvg;

				// After this clamp the short average must also exceed minThreshold to count.
				if (threshold < minThreshold)
					threshold = (ushort)minThreshold;

				thresholdSamples[(sampleNum - (NUM_LONG_SAMPLES_TO_AVG / 2))] = threshold;
				// Both flags are cleared first because every pass reuses the same arrays.
				exceedance[(sampleNum - (NUM_LONG_SAMPLES_TO_AVG / 2))] = false;
				hits[(sampleNum - (NUM_LONG_SAMPLES_TO_AVG / 2))] = false;


				//Only increment it to keep from overflowing
				if (samplesSinceLastHit < 255)
					samplesSinceLastHit++;

				// Every output above the threshold is an exceedance, whether or not it becomes a
				// hit.
				if (smAvg > threshold)
				{
					// With spacing 90, a hit at output k blocks outputs k+1 to k+90; the counter
					// reaches 91 at k+91.
					if (samplesSinceLastHit > hitSpacing)
					{
						rv = true;
						samplesSinceLastHit = 0;
						hits[(sampleNum - (NUM_LONG_SAMPLES_TO_AVG / 2))] = true;
					}

					exceedance[(sampleNum - (NUM_LONG_SAMPLES_TO_AVG / 2))] = true;
				}

			}



			return rv;
		}

		/// <summary>
		/// Polls the settings every 100 ms and, when any differs from the snapshot, reruns
		/// detection over the whole file and draws a new 1100 by 700 bitmap.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			if (fileRead)
			{
				//Check for new values
				try
				{
					// Convert.ToUInt32 throws on empty, negative or non-numeric text. The catch
					// then returns before the snapshot is touched, so the next valid edit still
					// triggers a redraw.
					numShortSamplesToAvg = Convert.ToUInt32(smAvgSize_textBox.Text);
					numLongSamplesToAvg = Convert.ToUInt32(lrgAvgSize_textBox.Text);
					zoomFactor = 1;
					hitSpacing = Convert.ToUInt32(roundSpacing_textBox.Text);
					magThreshold = Convert.ToUInt32(magThreshold_textBox.Text);
					minThreshold = Convert.ToUInt32(minThreshold_textBox.Text);

					displayXAxis = xAxis_checkBox.Checked;
					displayYAxis = yAxis_checkBox.Checked;
					displayZAxis = zAxis_checkBox.Checked;
					displayXDeltas = xDelta_checkBox.Checked;
					displayYDeltas = yDelta_checkBox.Checked;
					displayZDeltas = zDelta_checkBox.Checked;
					displayMag = mag_checkBox.Checked;
					displayLowPass = lowPass_checkBox.Checked;
					displayThreshold = threshold_checkBox.Checked;
					displayAbsDeltaSums = absDeltaSums_checkBox.Checked;
				}
				catch
				{
					return;
				}

				//Only update plot if parameters changed
				if (startIndex != prevStartIndex ||
					numShortSamplesToAvg != prevNumShortSamplesToAvg ||
					numLongSamplesToAvg != prevNumLongSamplesToAvg ||
					minThreshold != prevMinThreshold ||
					zoomFactor != prevZoomFactor ||
					hitSpacing != prevHitSpacing ||
					magThreshold != prevMagThreshold ||
					displayXAxis != prevDisplayXAxis ||
					displayYAxis != prevDisplayYAxis ||
					displayZAxis != prevDisplayZAxis ||
					displayXDeltas != prevDisplayXDeltas ||
					displayYDeltas != prevDisplayYDeltas ||
					displayZDeltas != prevDisplayZDeltas ||
					displayMag != prevDisplayMag ||
					displayLowPass != prevDisplayLowPass ||
					displayThreshold != prevDisplayThreshold ||
					displayAbsDeltaSums != prevDisplayAbsDeltaSums)
				{
					// The snapshot is updated before drawing, so the same settings are not redrawn
					// on the next tick.
					prevNumShortSamplesToAvg = numShortSamplesToAvg;
					prevNumLongSamplesToAvg = numLongSamplesToAvg;
					prevMinThreshold = minThreshold;
					prevStartIndex = startIndex;
					prevZoomFactor = zoomFactor;
					prevHitSpacing = hitSpacing;
					prevMagThreshold = magThreshold;

					prevDisplayXAxis = displayXAxis;
					prevDisplayYAxis = displayYAxis;
					prevDisplayZAxis = displayZAxis;
					prevDisplayXDeltas = displayXDeltas;
					prevDisplayYDeltas = displayYDeltas;
					prevDisplayZDeltas = displayZDeltas;
					prevDisplayMag = displayMag;
					prevDisplayLowPass = displayLowPass;
					prevDisplayThreshold = displayThreshold;
					prevDisplayAbsDeltaSums = displayAbsDeltaSums;

					bmp = new Bitmap(1100, 700);
					pbGraphics = Graphics.FromImage(bmp);
					pbGraphics.Clear(Color.White);

					int hitCount = 0;
					// Runs over every entry, including the zero-filled tail, starting at 0 as
					// processAccelerometerData requires.
					for (int i = 0; i < numAccelSamples; i++)
					{
						if (processAccelerometerData(rawAccelSamples[i], i))
							hitCount++;
					}

					//Gather maximum and minimum values of data that exist
					UpdateMinMax();

					//Scale graph to maximu and minimum upword and downwards within factors of 100
					int plotMaxValue;
					int plotMinValue;

					// Rounds outward in steps of 100. A minimum of -250 gives -300, while 250
					// gives 200 and 0 gives 0.
					if (minValue < 0)
					{
						plotMinValue = -100;
						while (plotMinValue > minValue)
						{
							plotMinValue -= 100;
						}
					}
					else
					{
						plotMinValue = 100;
						while (plotMinValue < minValue)
						{
							plotMinValue += 100;
						}
						plotMinValue -= 100;
					}

					// A maximum of 250 gives 300 and 0 gives 100; a negative maximum rounds down,
					// so -250 gives -300.
					if (maxValue < 0)
					{
						plotMaxValue = -100;
						while (plotMaxValue > maxValue)
						{
							plotMaxValue -= 100;
						}
					}
					else
					{
						plotMaxValue = 100;
						while (plotMaxValue < maxValue)
						{
							plotMaxValue += 100;
						}
					}

					//Adjust y-axis position 
					int extremeValue = Math.Max(Math.Abs(plotMaxValue), Math.Abs(plotMinValue));
					double plotFactor;
					int zeroPosition;
					// All-positive data puts zero near the bottom, all-negative near the top, and
					// mixed data in the middle. For example, -300 and 500 give extreme 500, factor
					// 0.65 and zero at 335, so 500 lands at y 10 and -500 at y 660.
					if (plotMinValue >= 0)
					{
						plotFactor = 650 / (double)extremeValue;
						zeroPosition = 660;
					}
					else if (plotMaxValue <= 0)
					{
						plotFactor = 640 / (double)extremeValue;
						zeroPosition = 40;
					}
					else
					{
						plotFactor = 325 / (double)extremeValue;
						zeroPosition = 335;
					}

					//Display Number of hits detected
					Font titleFont = new Font("Courier", 10, FontStyle.Bold);
					SolidBrush titleBrush = new SolidBrush(Color.Red);
					pbGraphics.DrawString("Hits Detected = " + hitCount.ToString(), titleFont, titleBrush, 50, 20);
					//Set font for legend
					SolidBrush blackBrush = new SolidBrush(Color.Black);
					Font legendFont = new Font("Courier", 10, FontStyle.Regular);
					SolidBrush greySolidBrush = new SolidBrush(Color.LightGray);

					//Draw Zero Line
					pbGraphics.DrawLine(blackPen, new Point(0, zeroPosition), new Point(1100, zeroPosition));
					pbGraphics.DrawString("0", legendFont, blackBrush, 10, zeroPosition + 5);

					//Draw positive values
					if (plotMaxValue > 0)
					{
						// Four grid lines at quarters of extremeValue, each labelled with its
						// value.
						for (int i = 0; i < 4; i++)
						{
							pbGraphics.DrawLine(greyPen, new Point(0, zeroPosition - (int)(plotFactor * ((extremeValue * ((i + 1) / 4.0))))), new Point(1100, zeroPosition - (int)(plotFactor * ((extremeValue * ((i + 1) / 4.0))))));
							pbGraphics.DrawString((extremeValue * ((i + 1) / 4.0)).ToString(), legendFont, greySolidBrush, 10, zeroPosition - (int)(plotFactor * (extremeValue * ((i + 1) / 4.0))) + 2);
						}
					}

					//Draw negative Values
					if (plotMinValue < 0)
					{
						for (int i = 0; i < 4; i++)
						{
							pbGraphics.DrawLine(greyPen, new Point(0, zeroPosition + (int)(plotFactor * ((extremeValue * ((i + 1) / 4.0))))), new Point(1100, zeroPosition + (int)(plotFactor * ((extremeValue * ((i + 1) / 4.0))))));
							pbGraphics.DrawString((-extremeValue * ((i + 1) / 4.0)).ToString(), legendFont, greySolidBrush, 10, zeroPosition + (int)(plotFactor * (extremeValue * ((i + 1) / 4.0))) + 2);
						}
					}

					//Update position lists
					for (int i = 0; i < 1100; i++)
					{
						// Fills every series whether it is shown or not.
						int sampleIndex = (int)(startIndex + zoomFactor * i);
						// Screen Y grows downward, so values are subtracted from the zero line.
						xPlotPositions[i].Y = zeroPosition - Convert.ToInt32(rawAccelSamples[sampleIndex].x * plotFactor);
						yPlotPositions[i].Y = zeroPosition - Convert.ToInt32(rawAccelSamples[sampleIndex].y * plotFactor);
						zPlotPositions[i].Y = zeroPosition - Convert.ToInt32(rawAccelSamples[sampleIndex].z * plotFactor);
						xDeltaPlotPositions[i].Y = zeroPosition - Convert.ToInt32(accelSampleDeltas[sampleIndex].x * plotFactor);
						yDeltaPlotPositions[i].Y = zeroPosition - Convert.ToInt32(accelSampleDeltas[sampleIndex].y * plotFactor);
						zDeltaPlotPositions[i].Y = zeroPosition - Convert.ToInt32(accelSampleDeltas[sampleIndex].z * plotFactor);
						summedPlotPositions[i].Y = zeroPosition - Convert.ToInt32(summedSmAvgAccelSamples[sampleIndex] * plotFactor);
						summedLrgPlotPositions[i].Y = zeroPosition - Convert.ToInt32(summedLrgAvgAccelSamples[sampleIndex] * plotFactor);
						absDeltaSumPlotPositions[i].Y = zeroPosition - Convert.ToInt32(absDeltaSumsBuffer[sampleIndex] * plotFactor);
						thresholdPositions[i].Y = zeroPosition - Convert.ToInt32(thresholdSamples[sampleIndex] * plotFactor);
					}

					//Draw Graph with relavant points
					for (int i = 0; i < 1100 - 1; i++)
					{
						//Draw line chart
						if (displayXAxis)
							pbGraphics.DrawLine(xPen, xPlotPositions[i], xPlotPositions[i + 1]);
						if (displayYAxis)
							pbGraphics.DrawLine(yPen, yPlotPositions[i], yPlotPositions[i + 1]);
						if (displayZAxis)
							pbGraphics.DrawLine(zPen, zPlotPositions[i], zPlotPositions[i + 1]);
						if (displayXDeltas)
							pbGraphics.DrawLine(xPen, xDeltaPlotPositions[i], xDeltaPlotPositions[i + 1]);
						if (displayYDeltas)
							pbGraphics.DrawLine(yPen, yDeltaPlotPositions[i], yDeltaPlotPositions[i + 1]);
						if (displayZDeltas)
							pbGraphics.DrawLine(zPen, zDeltaPlotPositions[i], zDeltaPlotPositions[i + 1]);
						if (displayAbsDeltaSums)
							pbGraphics.DrawLine(blackPen, absDeltaSumPlotPositions[i], absDeltaSumPlotPositions[i + 1]);
						if (displayMag)
						{
							// A segment is red when the sample at its left end exceeded the
							// threshold.
							if (exceedance[startIndex + zoomFactor * i] == false)
								pbGraphics.DrawLine(blackPen, summedPlotPositions[i], summedPlotPositions[i + 1]);
							else
								pbGraphics.DrawLine(redPen, summedPlotPositions[i], summedPlotPositions[i + 1]);
						}
						if (displayLowPass)
							pbGraphics.DrawLine(yPen, summedLrgPlotPositions[i], summedLrgPlotPositions[i + 1]);
						if (displayThreshold)
							pbGraphics.DrawLine(zPen, thresholdPositions[i], thresholdPositions[i + 1]);

						// A tick is drawn whenever n crosses a multiple of 100, labelled with the
						// sample index rather than the file's time column. Starting at 950, the
						// first tick is at column 50, labelled 1000.
						int n = (int)(startIndex + zoomFactor * i);
						if (i == 0)
							prevTime = n / 100;
						if (n / 100 != prevTime)
						{
							prevTime = n / 100;
							//Draw Time Line
							Point point1 = new Point(i, zeroPosition);
							Point point2 = new Point(i, zeroPosition + 5);
							pbGraphics.DrawLine(blackPen, point1, point2);
							//Draw Time
							Font timeFont = new Font("Courier", 10, FontStyle.Regular);
							SolidBrush blackSolidBrush = new SolidBrush(Color.Black);
							pbGraphics.DrawString(n.ToString(), timeFont, blackSolidBrush, point2.X - 20, point2.Y + 4);
							timeFont.Dispose();
							blackSolidBrush.Dispose();
						}
						// Hit markers straddle the zero line, 6 pixels either side.
						if (hits[n] == true)
						{
							//Draw Hit Marker
							Point point1 = new Point(summedPlotPositions[i].X, zeroPosition - 6);
							Point point2 = new Point(summedPlotPositions[i].X, zeroPosition + 6);
							pbGraphics.DrawLine(redPen3, point1, point2);
						}
					}

					titleFont.Dispose();
					titleBrush.Dispose();
					blackBrush.Dispose();
					legendFont.Dispose();
					greySolidBrush.Dispose();
					pbGraphics.Dispose();

					//Update PictureBox1
					pictureBox1.BackgroundImage?.Dispose();
					pictureBox1.BackgroundImage = bmp;
				}
			}
		}

		/// <summary>
		/// Every per-sample array is sized to the line count, which includes the header lines and
		/// any bad lines, but to at least 950 + 1100 so that the first window fits. Entries after
		/// the last parsed row stay zero.
		/// </summary>
		private void browseButton_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				inputFilename_textBox.Text = openFileDialog.FileName;

				//Read in Accelerometer Data
				string[] accelReading = System.IO.File.ReadAllLines(inputFilename_textBox.Text);
				// 950 + 1100 makes the default start of 950 plus one full window fit.
				numAccelSamples = Math.Max(accelReading.Length, 950 + 1100);
				sampleTimes = new int[numAccelSamples];
				rawAccelSamples = new AccelDataSample[numAccelSamples];
				accelSampleDeltas = new AccelDataSample[numAccelSamples];
				lrgAvgAccelSamples = new AccelDataSample[numAccelSamples];
				absDeltaSumsBuffer = new int[numAccelSamples];
				summedSmAvgAccelSamples = new int[numAccelSamples];
				summedLrgAvgAccelSamples = new int[numAccelSamples];
				savedAbsDeltaSums = new int[numAccelSamples];
				thresholdSamples = new int[numAccelSamples];
				summedAbsAccelSamples = new double[numAccelSamples];
				exceedance = new Boolean[numAccelSamples];
				hits = new Boolean[numAccelSamples];
				int j = 0;
				// The first three lines are skipped. A row counts only with exactly four
				// comma-separated fields (time, x, y, z), and x, y and z must be integers from
				// -32768 to 32767.
				for (int i = 3; i < accelReading.Length; i++)
				{
					string[] temp_split_array = accelReading[i].Split(',');
					if (temp_split_array.Length == 4)
					{
						sampleTimes[j] = Convert.ToInt32(temp_split_array[0]);
						rawAccelSamples[j].x = Convert.ToInt16(temp_split_array[1]);
						rawAccelSamples[j].y = Convert.ToInt16(temp_split_array[2]);
						rawAccelSamples[j].z = Convert.ToInt16(temp_split_array[3]);

						exceedance[j] = false;
						hits[j] = false;
						j++;
					}

				}

				// The slider is set to the same fraction of its range, so 20000 samples give 4750.
				startIndex = 950;
				trackBar.Value = (int)(950 * (100000 / (double)numAccelSamples));

				fileRead = true;
				// -99 never equals a real start, so the next tick always redraws.
				prevStartIndex = -99; //Ensure new details are plotted

			}
		}

		private void trackBar_Scroll(object sender, EventArgs e)
		{
			// With no file open there is nothing to scroll through.
			if (!fileRead)
				return;
			int newSliderPosition = trackBar.Value;
			// Zoom stays at 1, the same value each tick sets.
			zoomFactor = 1;
			// Maps the slider range onto start positions so that a full 1100-sample window always
			// fits. For example, 20000 samples at slider 50000 starts at (20000 - 1100) * 0.5 =
			// 9450.
			startIndex = (int)((float)((numAccelSamples - 1100 * zoomFactor)) * (float)(newSliderPosition / (double)100000));
			fileRead = true;
			// Forces a redraw on the next tick even if the computed start equals the old one.
			prevStartIndex = -99;
		}
	}
}
