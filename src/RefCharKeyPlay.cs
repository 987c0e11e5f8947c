/// <summary>
/// The worker loop spins without sleeping. Each non-empty string is taken and cleared, then played
/// once, so a string assigned while it plays is played next.
/// </summary>
unsafe internal class RefCharKeyPlay : System.IDisposable
{
    public CharKeyPlay* char_key_play;

    public string char_play;
    public bool stop, short_zero;
    public int speed, pause1, pause2, volume_rise, volume_decline;
    public double frequency, volume;
    public int* graph;

    private void ReleaseCharKeyPlay()
    {
        if (this.char_key_play != null)
        {
            Module1.Release(this.char_key_play, 1U);
        }
    }

    public void running()
    {
        Module1.Init(char_key_play);

        stop = true;
        while (true)
        {
            // Settings are written into the native object just before each playback, so changes
            // apply from the next string onward.
            if (char_play != "")
            {
                Module1.Stop(char_key_play);

                char_key_play->shortZero = short_zero;
                char_key_play->frequency = frequency;
                char_key_play->volume = volume;

                char_key_play->speed = speed;
                char_key_play->pause1 = pause1;
                char_key_play->pause2 = pause2;

                char_key_play->volumeRise = volume_rise;
                char_key_play->volumeDecline = volume_decline;

                char_key_play->graph = graph;

                Module1.Play(char_key_play, System.Threading.Interlocked.Exchange(ref char_play, ""));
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
