using System.Runtime.InteropServices;

/// <summary>
/// Native settings and playback state of key play. RefCharKeyPlay writes the settings before
/// each string; player and soundPlay are GCHandles (gcroot), 0 when unset.
/// </summary>
unsafe internal struct CharKeyPlay
{
    public nint player;
    public nint soundPlay;
    public bool shortZero;
    public int speed;
    public int pause1;
    public int pause2;
    public int volumeRise;
    public int volumeDecline;
    public double frequency;
    public double volume;
    public ConvertChar convertChar;
    public int* graph;
}

internal partial class Module1
{
    /// <summary>
    /// Sets key play up: nothing plays yet, and a SoundPlay builds the samples.
    /// </summary>
    internal static unsafe void Init(CharKeyPlay* self)
    {
        self->player = 0;
        self->soundPlay = GCHandle.ToIntPtr(GCHandle.Alloc(new SoundPlay(null, null, null, 22050, 0)));
    }

    /// <summary>
    /// Stops what the previous string is still playing.
    /// </summary>
    internal static unsafe void Stop(CharKeyPlay* self)
    {
        SoundPlay.StopWave(ref self->player);
    }

    /// <summary>
    /// Sounds the text's symbols, a pause1 gap between two, with the settings in the struct and
    /// its tone shape; a time unit is 81695/speed samples at 22050 a second.
    /// </summary>
    internal static unsafe void Play(CharKeyPlay* self, string text)
    {
        SoundPlay soundPlay = (SoundPlay)GCHandle.FromIntPtr(self->soundPlay).Target;
        int time = 81695 / self->speed;

        string symbols = "";
        int units = 0;
        for (int i = 0; i < text.Length; i++)
        {
            int length = GetLengthSymbol(&self->convertChar, text.Substring(i, 1), self->shortZero, 0, 0);
            if (length > 0)
            {
                // A space, a pause1 gap, stands between two symbols.
                symbols += (symbols.Length > 0 ? " " : "") + text.Substring(i, 1);
                // The symbol, the gap before the next one and the gap AddSymbol holds after it.
                units += length + self->pause1 + 1;
            }
        }
        if (symbols.Length == 0)
        {
            return;
        }

        byte* samples = (byte*)@new((uint)(units * time));
        double now = 0;
        int begin = 0;
        for (int i = 0; i < symbols.Length; i++)
        {
            now = soundPlay.AddSymbol(samples, begin, symbols.Substring(i, 1), time, 0, self->pause1, self->pause2, self->volume, now,
                self->frequency, self->shortZero, self->volumeRise, self->volumeDecline, self->graph);
            begin = soundPlay.BeginPlus(begin, symbols.Substring(i, 1), time, self->pause1, self->pause2, self->shortZero);
        }

        self->player = SoundPlay.PlayWave(samples, begin);
        delete(samples);
    }

    /// <summary>
    /// Releases key play; flag 1 frees the struct too.
    /// </summary>
    internal static unsafe void Release(CharKeyPlay* self, uint flags)
    {
        Stop(self);
        if (self->soundPlay != 0)
        {
            GCHandle.FromIntPtr(self->soundPlay).Free();
            self->soundPlay = 0;
        }
        if ((flags & 1) != 0)
        {
            delete(self);
        }
    }
}
