/// <summary>
/// Loops forever on its thread. While stop is clear, bursts of interference play one after
/// another, each up to about 9000 one-millisecond sleeps, and setting stop cuts the burst short.
/// </summary>
unsafe internal class RunningInterference : System.IDisposable
{
    public Interference* interference;
    
    public bool stop;

    private void ReleaseInterference()
    {
        if (this.interference != null)
        {
            Module1.Release(this.interference, 1U);
        }
    }

    public void running()
    {
        Module1.Init(interference);

        // The thread starts idle until stop is set to false.
        this.stop = true;

        while (true)
        {
            if (this.stop == false)
            {
                Module1.Play(interference);

                for (int i = 0; i < 9000; ++i)
                {
                    Module1.Sleep(1u);

                    if (this.stop)
                    {
                        break;
                    }
                }

                Module1.Stop(interference);
            }
            else
            {
                Module1.Sleep(1u);
            }
        }
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseInterference();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
