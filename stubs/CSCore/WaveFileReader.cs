// Stand-in for CSCore's WAV reader: the members Form1 calls, handed on to NAudio's WaveFileReader.
using System;

namespace CSCore.Codecs.WAV
{
    public class WaveFileReader : IDisposable
    {
        private readonly NAudio.Wave.WaveFileReader reader;

        public WaveFileReader(string fileName)
        {
            reader = new NAudio.Wave.WaveFileReader(fileName);
            WaveFormat = new WaveFormat(reader.WaveFormat);
        }

        public WaveFormat WaveFormat { get; }

        // Bytes of sample data.
        public long Length => reader.Length;

        public int Read(byte[] buffer, int offset, int count) => reader.Read(buffer, offset, count);

        public void Dispose() => reader.Dispose();
    }
}
