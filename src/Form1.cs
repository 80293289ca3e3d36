/*
 * Converts dropped 44.1 kHz 16-bit stereo WAV files into oversampled 24-bit stereo WAV files using
 * cubic spline interpolation. Dropping files calls GenSuperSamplingFile once per file on the UI
 * thread. That method reads every frame, pads each channel with zeros and filters it into spline
 * coefficients. It then evaluates ss_ratio points per input interval and writes the result to an
 * SS_OUTPUT folder beside the source file. The radio button handlers set the shared ss_ratio
 * field, which is read at conversion time for the file name, the point count and the output rate.
 */
using CSCore;
using CSCore.Codecs.WAV;

namespace WinFormsApp1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Upsampling factor of 2, 4, 8 or 16, set by the radio buttons; its starting value of 2
        /// matches the first button.
        /// </summary>
        int ss_ratio = 2;
        public Form1()
        {
            InitializeComponent();
            // AllowDrop must be true before the form receives any drag events; DragEnter is
            // attached here and DragDrop in the designer code.
            this.AllowDrop = true;
            DragEnter += new DragEventHandler(Form1_DragEnter);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            label2.ForeColor = Color.Green;
            label2.Text = " Ready.";
            label3.Text = "";
        }

        //ばらばらに飛んでくるファイルを処理
        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            string[] files =
                (string[])e.Data.GetData(DataFormats.FileDrop);

            // Files are converted one at a time in drop order; a refused file shows its message
            // and the loop goes on to the next file.
            foreach (var file in files)
            {
                string inputPath = System.IO.Path.GetDirectoryName(file);
                string inputFile = System.IO.Path.GetFileName(file);
                try
                {
                    // Only InvalidOperationException is caught, so any other exception from the
                    // conversion leaves this handler.
                    GenSuperSamplingFile(inputPath, inputFile);
                }
                catch (InvalidOperationException ex)
                {
                    // 対象外のファイルを知らせ、残りのファイルの処理を続ける
                    label2.Text = " Error.";
                    MessageBox.Show(ex.Message);
                }
            }
        }

        //ドロップされたファイルのフィルタ
        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            // Only a file list is offered the Copy effect; any other data gets None, so DragDrop
            // is reached only with file paths.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        //メインの処理
        private void GenSuperSamplingFile(string inputPath, string inputFile)
        {
            // For example, "song.wav" with ss_ratio 8 becomes "song_SS8x.wav".
            string outputFileName = Path.GetFileNameWithoutExtension(inputFile) + "_SS" + ss_ratio.ToString() + "x.wav";

            // alpha = √3 − 2 ≈ −0.2679; its powers shrink quickly, so the 14 terms used below end
            // at |alpha|^13 ≈ 3.7e-8.
            double alpha = -2 + Math.Pow(3, (1.0 / 2));

            //出力ディレクトリの作成
            string outputPath = inputPath + @"\SS_OUTPUT";
            if (!Directory.Exists(outputPath))
            {
                // フォルダが存在しないので、フォルダを新規作成
                Directory.CreateDirectory(outputPath);
            }

            label2.ForeColor = Color.Red;
            label2.Text = "In Progress.";
            label3.Text = "";
            // The conversion blocks the UI thread, so Refresh repaints the labels now rather than
            // after the work ends.
            this.label2.Refresh();
            this.label3.Refresh();

            string saveFileName = outputPath + @"\" + outputFileName;

            // The using block closes the reader even when the format check below throws.
            using (WaveFileReader waveReader = new WaveFileReader(inputPath + @"\" + inputFile))
            {
                // 44.1kHz 16bit ステレオのWAVファイルか確認
                if (waveReader.WaveFormat.Channels != 2 || waveReader.WaveFormat.BitsPerSample != 16 || waveReader.WaveFormat.SampleRate != 44100)
                {
                    throw new InvalidOperationException("44.1kHz 16bit ステレオWAVファイルが必要です。");
                }

                // 一サンプルのバイト数(2byte)
                int bytesPerSample = waveReader.WaveFormat.BitsPerSample / 8;
                // ブロックサイズ(4byte)
                int blockAlign = waveReader.WaveFormat.BlockAlign;
                // サンプリングレート(44.1kHz)
                int samplingFreq = waveReader.WaveFormat.SampleRate;

                // 読み込んだサウンドデータの一時領域
                byte[] readData = new byte[waveReader.Length];

                // 左チャンネルのサウンドデータ
                short[] leftSoundData = new short[waveReader.Length / blockAlign];
                // 右チャンネルのサウンドデータ
                short[] rightSoundData = new short[waveReader.Length / blockAlign];

                // sampleNum counts frames across all Read calls and indexes both channel arrays.
                int sampleNum = 0;
                short[] l1, r1;
                double[] f1left, f2left, f1right, f2right, s1left, s1right, s3left, s3right, a1left, a1right;
                float[] r32_1, r32_2;
                int count;
                while (waveReader.Read(readData, 0, readData.Length) > 0)
                {
                    // Each step decodes one 4-byte frame: left at offset i, right at i + 2.
                    for (int i = 0; i < readData.Length;)
                    {
                        // サウンドデータ(16bit)の取得
                        leftSoundData[sampleNum] = BitConverter.ToInt16(readData, i);
                        // サウンドデータ(16bit)の取得
                        rightSoundData[sampleNum] = BitConverter.ToInt16(readData, i + bytesPerSample);

                        sampleNum++;
                        i += blockAlign;
                    }

                }

                //前後に13サンプルの余白を追加
                int d = (leftSoundData.Length + 26);
                // Input sample k lands at index 13 + k, leaving 13 zeros at each end.
                l1 = new short[d];
                r1 = new short[d];
                Array.Copy(leftSoundData, 0, l1, 13, leftSoundData.Length);
                Array.Copy(rightSoundData, 0, r1, 13, rightSoundData.Length);

                f1left = new double[l1.Length];
                f2left = new double[r1.Length];
                f1right = new double[l1.Length];
                f2right = new double[r1.Length];
                // Causal (f1) and anti-causal (f2) exponential sums with alpha, per channel.
                for (int i = 13; i < l1.Length - 13; i++)
                {
                    // The loop bounds keep i − 13 ≥ 0 and i + 13 ≤ length − 1, so every read stays
                    // inside the padded arrays.
                    for (int j = 0; j < 14; j++)
                    {
                        f1left[i] += Math.Pow(alpha, j) * l1[i - j];
                        f2left[i] += Math.Pow(alpha, j) * l1[i + j];
                        f1right[i] += Math.Pow(alpha, j) * r1[i - j];
                        f2right[i] += Math.Pow(alpha, j) * r1[i + j];
                    }
                }
                // The first knot reads f1[12] and the last knot reads f2[length − 13]; these stay
                // zero, so neither end gets a filtered neighbour outside the data.
                f1left[12] = 0;
                f1right[12] = 0;
                f2left[l1.Length - 13] = 0;
                f2right[r1.Length - 13] = 0;

                s1left = new double[r1.Length];
                s1right = new double[r1.Length];
                s3left = new double[r1.Length];
                s3right = new double[r1.Length];
                a1left = new double[r1.Length];
                a1right = new double[r1.Length];
                for (int i = 13; i < l1.Length - 13; i++)
                {
                    // Second-derivative-style coefficient per knot from the two filtered sums.
                    s1left[i] = (-3 * (Math.Pow(3, (1.0 / 2)) - 1) * l1[i] + 3 * (2 * Math.Pow(3, (1.0 / 2)) - 3) * (f2left[i + 1] + f1left[i - 1]));
                    s1right[i] = (-3 * (Math.Pow(3, (1.0 / 2)) - 1) * r1[i] + 3 * (2 * Math.Pow(3, (1.0 / 2)) - 3) * (f2right[i + 1] + f1right[i - 1]));
                }
                for (int i = 13; i < l1.Length - 13; i++)
                {
                    // Per-interval cubic coefficients: a1 cubic, s1 quadratic, s3 linear, l1/r1
                    // constant term.
                    a1left[i] = (s1left[i + 1] - s1left[i]) / 3;
                    // At the last knot this reads s1[length − 13], which the previous loop never
                    // sets and so stays 0, plus the zero padding sample after it.
                    a1right[i] = (s1right[i + 1] - s1right[i]) / 3;
                    s3left[i] = (-s1left[i + 1] / 3 - 2 * s1left[i] / 3 + l1[i + 1] - l1[i]);
                    s3right[i] = (-s1right[i + 1] / 3 - 2 * s1right[i] / 3 + r1[i + 1] - r1[i]);
                }

                // The length is (N − 1)·ss_ratio + 1: with N = 3 and a ratio of 2 there are 5
                // points, two for each interval plus the final sample.
                r32_1 = new float[leftSoundData.Length + (leftSoundData.Length - 1) * (ss_ratio - 1)];
                r32_2 = new float[rightSoundData.Length + (leftSoundData.Length - 1) * (ss_ratio - 1)];

                count = 0;
                // Runs over every input sample; the last one gives only its own point, as the
                // arrays end there.
                for (int i = 13; i < l1.Length - 13; i++)
                {
                    for (int j = 0; j < ss_ratio && count < r32_1.Length; j++)
                    {
                        // t = j/ss_ratio runs from 0 up to (ss_ratio − 1)/ss_ratio; at t = 0 the
                        // value is the sample itself, divided by 32767 and scaled by 8/11, so
                        // 16384 becomes about 0.3637.
                        r32_1[count] = (float)((a1left[i] * Math.Pow((float)j / ss_ratio, 3) + s1left[i] * Math.Pow((float)j / ss_ratio, 2) + s3left[i] * ((float)j / ss_ratio) + l1[i]) / 32767 * 8 / 11);
                        r32_2[count] = (float)((a1right[i] * Math.Pow((float)j / ss_ratio, 3) + s1right[i] * Math.Pow((float)j / ss_ratio, 2) + s3right[i] * ((float)j / ss_ratio) + r1[i]) / 32767 * 8 / 11);
                        count++;
                    }
                }

                // The output rate is ss_ratio × 44100 (a ratio of 4 gives 176400 Hz), at 24 bits
                // with 2 channels.
                using (WaveWriter waveWriter = new WaveWriter(saveFileName, new WaveFormat(ss_ratio * samplingFreq, 24, 2)))
                {
                    for (int i = 0; i < r32_1.GetLength(0); i++)
                    {
                        // Left then right are written for each frame, giving interleaved stereo.
                        waveWriter.WriteSample(r32_1[i]);
                        waveWriter.WriteSample(r32_2[i]);
                    }
                }
                // These messages go to the console, not to the form.
                Console.WriteLine("音声データを調整して新しいWAVファイルを出力しました。");
                Console.WriteLine(alpha);
                
            }

            // A refused file leaves "In Progress." here; Form1_DragDrop then shows " Error.".
            label2.ForeColor = Color.Blue;
            label3.ForeColor = Color.Green;
            // This is reached only after the output file has been written and closed.
            label2.Text = " Done.";
            label3.Text = " Ready.";
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Each handler sets the factor whenever its button's Checked state changes.
            ss_ratio = 2;
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            ss_ratio = 4;
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            ss_ratio = 8;
        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            ss_ratio = 16;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks this form until the about box closes.
            var newForm = new aboutForm();
            newForm.ShowDialog();
        }
    }
}
