/// <summary>
/// The worker loop spins without sleeping. Each non-empty string is taken and cleared, then played
/// once, so a string assigned while it plays is played next.
/// </summary>
unsafe internal class RefCharKeyPlay : System.IDisposable
{
    public CharKeyPlay* char_play_0;

    public string char_play;
    public bool stop, short_zero;
    public int speed, pause1, pause2, volume_rise, volume_decline;
    public double frequency, volume;
    public int* graph;

    private void ReleaseCharKeyPlay()
    {
        if (this.char_play_0 != null)
        {
            Module1.iho(this.char_play_0, 1U);
        }
    }

    public void running()
    {
        Module1.fyc(char_play_0);

        stop = true;
        while (true)
        {
            // Settings are written into the native object at fixed byte offsets just before each
            // playback, so changes apply from the next string onward.
            if (char_play != "")
            {
                Module1.fyg(char_play_0);

                *(bool*)((nint)char_play_0 + 16) = short_zero;
                *(double*)((nint)char_play_0 + 40) = frequency;
                *(double*)((nint)char_play_0 + 48) = volume;

                *(int*)((nint)char_play_0 + 20) = speed;
                *(int*)((nint)char_play_0 + 24) = pause1;
                *(int*)((nint)char_play_0 + 28) = pause2;

                *(int*)((nint)char_play_0 + 32) = volume_rise;
                *(int*)((nint)char_play_0 + 36) = volume_decline;

                *(int**)((nint)char_play_0 + 80) = graph;

                Module1.fyf(char_play_0, System.Threading.Interlocked.Exchange(ref char_play, ""));
            }
        }
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseCharKeyPlay();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
