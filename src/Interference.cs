using System.Runtime.InteropServices;

/// <summary>
/// Native noise for the interference: its samples and the GCHandle (gcroot) of what plays them.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
unsafe internal struct Interference
{
    public nint player;
    public byte* noise;
    public int count;
}

internal partial class Module1
{
    /// <summary>
    /// Sets the interference up: about 9 seconds of random 8-bit noise around the 130 midline.
    /// </summary>
    internal static unsafe void Init(Interference* self)
    {
        self->player = 0;
        self->count = 9 * 22050;
        self->noise = (byte*)@new((uint)self->count);
        for (int i = 0; i < self->count; i++)
        {
            self->noise[i] = (byte)(10 + rand() % 241);
        }
    }

    /// <summary>
    /// Starts playing the noise.
    /// </summary>
    internal static unsafe void Play(Interference* self)
    {
        self->player = SoundPlay.PlayWave(self->noise, self->count);
    }

    /// <summary>
    /// Stops the noise.
    /// </summary>
    internal static unsafe void Stop(Interference* self)
    {
        SoundPlay.StopWave(ref self->player);
    }

    /// <summary>
    /// Releases the interference; flag 1 frees the struct too.
    /// </summary>
    internal static unsafe void Release(Interference* self, uint flags)
    {
        Stop(self);
        delete(self->noise);
        if ((flags & 1) != 0)
        {
            delete(self);
        }
    }
}
