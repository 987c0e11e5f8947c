using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Mono's Windows Forms is single-threaded: the test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The controls and buffers that the window joins to its classes, and a way through the messages
/// that Play shows.
/// </summary>
internal unsafe class Window : IDisposable
{
    public NumericUpDown lengthSound = Number(10), speed = Number(100), repetition = Number(1), pause1 = Number(3), pause2 = Number(7),
        frequency = Number(800), volume = Number(100);
    public ComboBox typeLengthSound = new ComboBox { Text = "в символах" }, typePause = new ComboBox { Text = "в точках" };
    public SettingsSound settingsSound;
    public byte* buf;
    public int* timeSymbol;
    public int* descriptionSignal;
    public SoundPlay soundPlay;
    /// <summary>
    /// Bytes past dataSize, kept at 0x55, that Play must not write.
    /// </summary>
    const uint Guard = 65536;
    uint dataSize;

    public Window(uint dataSize = 30 * 60 * 22050)
    {
        settingsSound = new SettingsSound(lengthSound, speed, repetition, pause1, pause2, frequency, volume, typeLengthSound, typePause);
        this.dataSize = dataSize;
        buf = (byte*)Module1.@new(dataSize + Guard);
        for (uint i = 0; i < Guard; i++) buf[dataSize + i] = 0x55;
        timeSymbol = (int*)Module1.@new((dataSize / 50 + 1) * 4);
        descriptionSignal = (int*)Module1.@new(629 * 4);
        new FormationSingleOscillation().DescriptionSignalSin(descriptionSignal);
        soundPlay = new SoundPlay(settingsSound, buf, timeSymbol, 22050, dataSize);
    }

    static NumericUpDown Number(int value) => new NumericUpDown { Maximum = 100000, Value = value };

    public int Time => 81695 / settingsSound.Speed(true);

    public bool GuardKept => Enumerable.Range(0, (int)Guard).All(i => buf[dataSize + i] == 0x55);

    public string Play(int source, string text, bool repetitionBan = false, bool groups = false, string markStart = null, string markEnd = null, bool red = false)
    {
        Color color = red ? Color.Red : Color.White;
        return soundPlay.Play(source == 1, source == 2, source == 3, color, color, color, text, text, text,
            false, repetitionBan, groups, 10, 10, descriptionSignal, markStart ?? "", markEnd ?? "", markStart != null, markEnd != null);
    }

    /// <summary>
    /// Runs the call, closing and counting each message box that it shows.
    /// </summary>
    public static int CountMessages(Action call)
    {
        int shown = 0;
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
                shown++;
            }
        };
        timer.Start();
        call();
        timer.Stop();
        return shown;
    }

    public void Dispose()
    {
        Module1.delete(buf);
        Module1.delete(timeSymbol);
        Module1.delete(descriptionSignal);
    }
}
