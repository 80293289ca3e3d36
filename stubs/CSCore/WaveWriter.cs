// Stand-in for CSCore's WAV writer: the members Form1 calls, handed on to NAudio's WaveFileWriter.
using System;

namespace CSCore.Codecs.WAV
{
    public class WaveWriter : IDisposable
    {
        private readonly NAudio.Wave.WaveFileWriter writer;

        public WaveWriter(string fileName, WaveFormat waveFormat)
        {
            writer = new NAudio.Wave.WaveFileWriter(fileName, waveFormat.Format);
        }

        // A sample in [-1, 1], written at the format's bit depth.
        public void WriteSample(float sample) => writer.WriteSample(sample);

        // Finishes the file's header.
        public void Dispose() => writer.Dispose();
    }
}
