/*
 * These tests build the window's controls and unmanaged buffers by hand, drive the classes through
 * the calls the window makes, and check colours, sample buffers, WAV headers, noise statistics and
 * the settings file. Buffers come from Module1.@new and go back through Dispose on their owners.
 * Key play runs its endless loop on a background thread, and the test hands it strings through
 * char_play, then waits for the loop to consume them. The settings test writes a temp file, reads
 * it back, then edits single lines to break each check.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The text sources, the graphs, key play, interference and the settings, through the classes as
/// the window joins them.
/// </summary>
public unsafe class WindowTests
{
    [Fact]
    public void InputWithNoMorseIsRedAndOnePlayableCharacterMakesItWhite()
    {
        RadioButton radioButtonInputLine1 = new RadioButton { Checked = true };
        ComboBox comboBoxInputLine1 = new ComboBox { Text = "%%" };
        TextBox textBoxInputLine2 = new TextBox();
        SourceTextForSound sourceTextForSound = new SourceTextForSound(radioButtonInputLine1, new RadioButton(), new RadioButton(),
            comboBoxInputLine1, textBoxInputLine2, new Label());

        sourceTextForSound.SelectRadioButtonInputLine1();
        Assert.Equal(Color.Red, comboBoxInputLine1.BackColor);
        // Adding one playable character and running the change handler turns the box white.
        comboBoxInputLine1.Text = "%%Е";
        sourceTextForSound.ChangedComboBoxInputLine1();
        Assert.Equal(Color.White, comboBoxInputLine1.BackColor);
        // Text that is not chosen stays white, empty or not.
        sourceTextForSound.ChangedTextBoxInputLine2();
        Assert.Equal(Color.White, textBoxInputLine2.BackColor);
    }

    [Fact]
    public void SineFillsTheToneBufferAndDrawsRed()
    {
        int* descriptionSignal = stackalloc int[629];
        Bitmap image = new Bitmap(660, 240);
        new DrawingGraphics(descriptionSignal).DrawingGraphGivenType(image, 50, false, false, false, true);

        // The four indices trace one period of 628 samples about the midline 130. At index 0 it
        // sits near 130, at 157 (628 / 4) it peaks near 249, at 314 it is back near 130, and at
        // 471 (3 × 628 / 4) it bottoms near 11.
        Assert.InRange(descriptionSignal[0], 129, 131);
        Assert.InRange(descriptionSignal[157], 248, 250);
        Assert.InRange(descriptionSignal[471], 10, 12);
        Assert.InRange(descriptionSignal[314], 129, 131);
        // Expects the peak column 157 drawn 10 pixels in from the left, at row 20.
        Assert.Equal(Color.Red.ToArgb(), image.GetPixel(10 + 157, 20).ToArgb());
    }

    [Fact]
    public void ShapesBreakAndPeakWhereTheSliderSaysAndMirrorTheirHalves()
    {
        int* signal = stackalloc int[629];
        FormationSingleOscillation formationSingleOscillation = new FormationSingleOscillation();

        formationSingleOscillation.DescriptionSignal1(signal, 50);
        Assert.Equal(190, signal[78]);
        Assert.InRange(signal[157], 248, 250);
        // The first half is symmetric about its centre, and each point of the second half equals
        // 260 minus its mirror in the first, a reflection about 130.
        for (int c = 0; c < 314; c++)
        {
            Assert.Equal(signal[313 - c], signal[c]);
            Assert.Equal(260 - signal[c], signal[627 - c]);
        }
        formationSingleOscillation.DescriptionSignal1(signal, 100);
        Assert.Equal(250, signal[0]);

        formationSingleOscillation.DescriptionSignal3(signal, 20);
        // The apex is at 3.13 times the slider, and the second half mirrors the first about 130.
        int apex = Enumerable.Range(0, 314).OrderByDescending(c => signal[c]).First();
        // With slider 20 the apex is near 20 × 3.13 = 62.6, so anywhere from 62 to 64 passes.
        Assert.InRange(apex, 62, 64);
        Assert.Equal(260 - signal[apex], signal[627 - apex]);
        formationSingleOscillation.DescriptionSignal3(signal, 0);
        Assert.Equal(250, signal[0]);

        formationSingleOscillation.DescriptionSignal2(signal, 20);
        Assert.Equal(130, signal[0]);
        Assert.InRange(signal[157], 248, 250);
    }

    /// <summary>
    /// The WAV that key play sounds once its loop has taken the string.
    /// </summary>
    static byte[] Played(RefCharKeyPlay refCharKeyPlay)
    {
        // Waits up to five seconds until the loop has emptied char_play and published a player
        // handle.
        System.Threading.SpinWait.SpinUntil(() => refCharKeyPlay.char_play == "" && refCharKeyPlay.char_key_play->player != 0, 5000);
        // player holds a GCHandle as an IntPtr, so FromIntPtr recovers the SoundPlayer the loop
        // built.
        System.Media.SoundPlayer player = (System.Media.SoundPlayer)GCHandle.FromIntPtr(refCharKeyPlay.char_key_play->player).Target;
        // ToArray copies the whole stream whatever its position, giving the full WAV.
        return ((MemoryStream)player.Stream).ToArray();
    }

    [Fact]
    public void KeyPlaySamplesOfOneSymbolSpanWhatGetLengthSymbolSays()
    {
        int* descriptionSignal = (int*)Module1.@new(629 * 4);
        new FormationSingleOscillation().DescriptionSignalSin(descriptionSignal);
        RefCharKeyPlay refCharKeyPlay = new RefCharKeyPlay();
        // The zeroed struct starts player at 0, which Played relies on to tell when a sound
        // exists.
        refCharKeyPlay.char_key_play = (CharKeyPlay*)Module1.@new((uint)sizeof(CharKeyPlay));
        *refCharKeyPlay.char_key_play = default;
        refCharKeyPlay.char_play = "";
        // As the window starts it: the loop never returns.
        new System.Threading.Thread(refCharKeyPlay.running) { IsBackground = true }.Start();
        // Settings are set before char_play, because a non-empty char_play is what starts a sound.
        refCharKeyPlay.speed = 100;
        refCharKeyPlay.pause1 = 3;
        refCharKeyPlay.pause2 = 7;
        refCharKeyPlay.volume_rise = 10;
        refCharKeyPlay.volume_decline = 10;
        refCharKeyPlay.frequency = 800;
        refCharKeyPlay.volume = 100;
        refCharKeyPlay.graph = descriptionSignal;
        refCharKeyPlay.char_play = new ConvertChar().GetSymbol('?');
        byte[] wave = Played(refCharKeyPlay);
        // The WAV's data chunk is the samples and then one second of their last level.
        Assert.Equal(15 * 816 + 22050, System.BitConverter.ToInt32(wave, 40));
        // The first 816 bytes are not flat at 130, so a tone was written.
        Assert.NotEqual(130, wave.Skip(44).Take(816).Max());

        // A key typed while the string before it is being sounded plays next.
        refCharKeyPlay.speed = 10;
        refCharKeyPlay.char_play = "00000000000000000000";
        // Speed 10 makes the twenty-character string long. Waiting for player to fall back to 0
        // shows the loop has taken it, so "Т" is queued while it sounds.
        System.Threading.SpinWait.SpinUntil(() => refCharKeyPlay.char_key_play->player == 0, 5000);
        refCharKeyPlay.speed = 100;
        refCharKeyPlay.char_play = "Т";
        // "Т" gives 3 × 816 + 22050 = 24498 bytes.
        Assert.Equal(3 * 816 + 22050, System.BitConverter.ToInt32(Played(refCharKeyPlay), 40));

        refCharKeyPlay.Dispose();
    }

    [Fact]
    public void InterferenceNoiseVariesAroundTheMidlineForNineSeconds()
    {
        RunningInterference runningInterference = new RunningInterference();
        runningInterference.interference = (Interference*)Module1.@new((uint)sizeof(Interference));
        Module1.Init(runningInterference.interference);
        Interference interference = *runningInterference.interference;

        // Nine seconds at 22050 samples per second is 198450 samples.
        Assert.Equal(9 * 22050, interference.count);
        byte[] noise = Enumerable.Range(0, interference.count).Select(i => interference.noise[i]).ToArray();
        // The mean stays near 130, the range passes below 40 and above 220, and more than 200 byte
        // values occur.
        Assert.InRange(noise.Average(b => b), 125, 135);
        Assert.True(noise.Min() < 40 && noise.Max() > 220);
        Assert.True(noise.Distinct().Count() > 200);

        runningInterference.Dispose();
    }

    [Fact]
    public void WrittenSettingsReadBackAndAChangedLabelOrMarkerFailsItsCheck()
    {
        // A unique temp name keeps each run's file apart.
        string path = Path.Combine(Path.GetTempPath(), "LastSettings" + System.Guid.NewGuid() + ".txt");
        using (Window window = new Window(22050))
        {
            // The file does not exist yet, so it reports not open.
            Assert.False(new LastSettings(window.settingsSound, path).GetLastSettingsIsOpen());
            window.speed.Value = 120;
            new LastSettings(window.settingsSound, path).Write(2, 30, 15, 20, true, false, true, false, true, false, "ЕТ", "ЖЖ", true, "Т", false);

            LastSettings lastSettings = new LastSettings(window.settingsSound, path);
            Assert.True(lastSettings.GetLastSettingsIsOpen());
            Assert.Equal(lastSettings.GetNSettings(), lastSettings.GetNReadLastSettings());
            Assert.True(lastSettings.CheckTestComparison());
            Assert.True(lastSettings.CheckMarkStartEnd());
            // Index 2 reads the speed set on the control, and the start and end marks come back
            // prefixed with "_".
            Assert.Equal(new[] { "120", "2", "30", "True", "False", "ЕТ", "_ЖЖ", "_Т" },
                new[] { 2, 9, 10, 13, 14, 19, 20, 22 }.Select(lastSettings.GetValue));

            string[] lines = File.ReadAllLines(path);
            File.WriteAllLines(path, lines.Select((line, c) => c == 5 ? "Скорость звука" : line));
            Assert.False(new LastSettings(window.settingsSound, path).CheckTestComparison());
            File.WriteAllLines(path, lines.Select((line, c) => c == 46 ? "Т" : line));
            lastSettings = new LastSettings(window.settingsSound, path);
            Assert.True(lastSettings.CheckTestComparison());
            Assert.False(lastSettings.CheckMarkStartEnd());
        }
        File.Delete(path);
    }
}
