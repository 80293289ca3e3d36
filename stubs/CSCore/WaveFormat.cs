// Stand-in for CSCore's WaveFormat: the members Form1 calls, kept in NAudio's WaveFormat.
namespace CSCore
{
    public class WaveFormat
    {
        internal readonly NAudio.Wave.WaveFormat Format;

        public WaveFormat(int sampleRate, int bits, int channels)
            : this(new NAudio.Wave.WaveFormat(sampleRate, bits, channels))
        {
        }

        internal WaveFormat(NAudio.Wave.WaveFormat format)
        {
            Format = format;
        }

        public int SampleRate => Format.SampleRate;
        public int BitsPerSample => Format.BitsPerSample;
        public int Channels => Format.Channels;
        public int BlockAlign => Format.BlockAlign;
    }
}
