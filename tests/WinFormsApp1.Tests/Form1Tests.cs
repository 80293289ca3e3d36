/*
 * Drives Form1 through its drag-and-drop and About paths, writing real 16-bit WAV inputs into a
 * fresh temp folder and reading converted output back with NAudio. DropForm calls the protected
 * OnDragEnter and OnDragDrop, so Form1's wired handlers finish before each call returns and the
 * test can check results at once. Where the form opens a modal window, a WinForms timer ticks
 * inside that window's message loop to inspect or close it, so the blocking call can return.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NAudio.Wave;
using WinFormsApp1;
using Xunit;

// One class, so that no two tests drive WinForms at once.
public class Form1Tests
{
    // Raises the drag events that Form1 wires, as the window does for a drop.
    class DropForm : Form1
    {
        public DragDropEffects RaiseDragEnter(IDataObject data)
        {
            // Copy is the only allowed effect and the effect starts as None, so the returned value
            // shows what Form1's handler set.
            var e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            OnDragEnter(e);
            return e.Effect;
        }

        public void RaiseDragDrop(params string[] files) =>
            OnDragDrop(new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None));

        /// <summary>
        /// Searches nested containers too, and a missing name throws on the empty result.
        /// </summary>
        public string LabelText(string name) => Controls.Find(name, true)[0].Text;
    }

    static string NewDir()
    {
        // A GUID-named folder per test keeps each test's SS_OUTPUT folder apart.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    static short[] WriteWav(string path, int channels, int frames, int seed, int rate = 44100)
    {
        // Interleaved samples with a phase set by seed, every third at full size and the rest
        // halved and negated, so channels and files differ.
        var samples = Enumerable.Range(0, frames * channels)
            .Select(i => (short)(30000 * Math.Sin(i * 0.37 + seed) * (i % 3 == 0 ? 1 : -0.5))).ToArray();
        using (var writer = new WaveFileWriter(path, new WaveFormat(rate, 16, channels)))
            writer.WriteSamples(samples, 0, samples.Length);
        return samples;
    }

    [Fact]
    public void ChosenRatioConvertsEveryDroppedFileKeepingEachInputSample()
    {
        string dir = NewDir();
        // Seeds are the names' first characters, so the two files hold different samples.
        var inputs = new[] { "a", "b" }.ToDictionary(n => n, n => WriteWav(Path.Combine(dir, n + ".wav"), 2, 50, n[0]));
        using (var form = new DropForm())
        {
            ((RadioButton)form.Controls.Find("radioButton2", true)[0]).Checked = true;
            form.RaiseDragDrop(inputs.Keys.Select(n => Path.Combine(dir, n + ".wav")).ToArray());
            Assert.Equal(" Done.", form.LabelText("label2"));
            Assert.Equal(" Ready.", form.LabelText("label3"));
        }
        foreach (var input in inputs)
        {
            using (var reader = new WaveFileReader(Path.Combine(dir, "SS_OUTPUT", input.Key + "_SS4x.wav")))
            {
                // Ratio 4 on 44100 Hz gives 176400 Hz.
                Assert.Equal((176400, 24, 2), (reader.WaveFormat.SampleRate, reader.WaveFormat.BitsPerSample, reader.WaveFormat.Channels));
                var data = new byte[reader.Length];
                reader.Read(data, 0, data.Length);
                // Six bytes per 24-bit stereo frame; 50 input frames give 4 * 49 + 1 = 197 frames,
                // one per input frame plus three between each neighbouring pair.
                Assert.Equal(4 * 50 - 3, data.Length / 6);
                for (int k = 0; k < 50; k++)
                    for (int c = 0; c < 2; c++)
                    {
                        // Output frame 4k should hold input frame k, and channel c starts 3 bytes
                        // into the frame.
                        int at = k * 4 * 6 + c * 3;
                        // Puts the three little-endian bytes at the top of an int so the sign
                        // carries, then divides by 2^31 to land in [-1, 1).
                        double written = (data[at] << 8 | data[at + 1] << 16 | data[at + 2] << 24) / 2147483648.0;
                        // Each input, as a fraction of 32767, must return scaled by 8/11 within
                        // one 16-bit step: 32767 should read about 0.727.
                        Assert.InRange(written - input.Value[k * 2 + c] / 32767.0 * 8 / 11, -1 / 32768.0, 1 / 32768.0);
                    }
            }
        }
    }

    [Fact]
    public void MonoOr48kHzFileIsRefusedWithoutOutput()
    {
        string dir = NewDir();
        // One file fails on channel count, the other on sample rate.
        WriteWav(Path.Combine(dir, "m.wav"), 1, 50, 0);
        WriteWav(Path.Combine(dir, "r.wav"), 2, 50, 0, 48000);
        using (var form = new DropForm())
        using (var timer = new Timer { Interval = 100 })
        {
            // Closes the message box that each refusal opens.
            timer.Tick += (s, e) => Application.OpenForms.OfType<Form>().FirstOrDefault(f => f != form)?.Close();
            timer.Start();
            form.RaiseDragDrop(Path.Combine(dir, "m.wav"), Path.Combine(dir, "r.wav"));
            Assert.Equal(" Error.", form.LabelText("label2"));
        }
        // No ratio button is touched here, so these names rest on the ratio Form1 starts with.
        Assert.False(File.Exists(Path.Combine(dir, "SS_OUTPUT", "m_SS2x.wav")));
        Assert.False(File.Exists(Path.Combine(dir, "SS_OUTPUT", "r_SS2x.wav")));
    }

    [Fact]
    public void DragEnterCopiesFilesOnly()
    {
        using (var form = new DropForm())
        {
            Assert.Equal(DragDropEffects.Copy, form.RaiseDragEnter(new DataObject(DataFormats.FileDrop, new[] { "x.wav" })));
            Assert.Equal(DragDropEffects.None, form.RaiseDragEnter(new DataObject(DataFormats.Text, "x")));
        }
    }

    [Fact]
    public void AboutDialogShowsItsTextsAndOkClosesIt()
    {
        using (var form = new Form1())
        using (var timer = new Timer { Interval = 100 })
        {
            string texts = null;
            aboutForm about = null;
            timer.Tick += (s, e) =>
            {
                // Before the dialog appears this finds nothing and waits for the next tick.
                about = Application.OpenForms.OfType<aboutForm>().FirstOrDefault();
                if (about == null || texts != null)
                {
                    // OK did not close it: end the dialog another way, so the test fails instead of hanging.
                    if (about != null) about.DialogResult = DialogResult.Abort;
                    return;
                }
                texts = string.Join("|", about.Controls.OfType<Label>().Select(l => l.Text));
                about.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            };
            // Shown so the About button can be selected, since PerformClick does nothing
            // otherwise.
            form.Show();
            timer.Start();
            // Blocks in the modal dialog until a tick closes it.
            form.Controls.OfType<Button>().Single(b => b.Text == "About").PerformClick();
            timer.Stop();
            Assert.Contains("cubic spline", texts);
            Assert.Contains("(C)", texts);
            Assert.Contains("Ver.", texts);
            // Abort would mean the fallback, not OK, ended the dialog.
            Assert.NotEqual(DialogResult.Abort, about.DialogResult);
            Assert.False(about.Visible);
        }
    }
}
