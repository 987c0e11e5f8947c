/*
 * The window allocates native buffers for samples, per-character times and a 629-int tone shape,
 * builds the helpers that read its controls, and restores saved settings before drawing the tone
 * and volume graphs. A Play click stops any running sound, lets SoundPlay fill the sample buffer
 * from the chosen text source, shows the played text and, when that text is not empty, plays the
 * filled samples. Two background loops, one for typed characters and one for interference noise,
 * start in the constructor and take their input from the shared RefCharKeyPlay and
 * RunningInterference objects. Closing saves the settings, stops playback and the noise loop, then
 * disposes both loop objects.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The main window. It owns the sample buffer, the character times and the 629-int tone buffer,
/// and joins its controls to the classes that use them.
/// </summary>
unsafe internal partial class Form1 : Form
{
    /// <summary>
    /// Buffer sizes derive from this rate, so dataSize is 30 × 60 × 22050 = 39,690,000 one-byte
    /// samples.
    /// </summary>
    const uint sampleRate = 22050;
    /// <summary>
    /// 30 minutes of samples, the limit that Play's messages name.
    /// </summary>
    const uint dataSize = 30 * 60 * sampleRate;

    /// <summary>
    /// DrawingGraphics receives this pointer in the constructor, and Play and key play read it, so
    /// all three share the one shape the graph last drew.
    /// </summary>
    int* descriptionSignal;
    /// <summary>
    /// SoundPlay writes the samples here and PlayWave plays them from here, so a running player
    /// must be stopped before the buffer is rewritten.
    /// </summary>
    byte* buf;
    /// <summary>
    /// One entry per played character; the tests read these as whole-millisecond times.
    /// </summary>
    int* timeSymbol;
    /// <summary>
    /// The file text that SelectRadioButtonInputLine3 returned.
    /// </summary>
    string textInputLine3;
    /// <summary>
    /// The handle PlayWave returns; StopWave takes it by ref.
    /// </summary>
    nint player;

    ConvertType convertType;
    ConvertChar convertChar;
    SettingsSound settingsSound;
    SourceTextForSound sourceTextForSound;
    SettingComboBox settingComboBox;
    SoundPlay soundPlay;
    DrawingGraphics drawingGraphics;
    LastSettings lastSettings;
    RefCharKeyPlay refCharKeyPlay;
    RunningInterference runningInterference;

    public Form1()
    {
        InitializeComponent();
        pictureBoxGraph.Image = new Bitmap(pictureBoxGraph.Width, pictureBoxGraph.Height);
        pictureBoxVolume.Image = new Bitmap(pictureBoxVolume.Width, pictureBoxVolume.Height);

        // Module1.@new returns native memory that the garbage collector never moves, so these
        // pointers can be handed to helper objects and kept there.
        descriptionSignal = (int*)Module1.@new(629 * sizeof(int));
        // One byte per sample, sized to dataSize.
        buf = (byte*)Module1.@new(dataSize);
        // A character takes at least one time unit, 81695 / Speed(true) samples.
        timeSymbol = (int*)Module1.@new((dataSize / (81695u / (5u * (uint)numericUpDownSpeed.Maximum)) + 1) * sizeof(int));
        // Stays empty until the file source is chosen and its handler stores the file text.
        textInputLine3 = "";

        convertType = new ConvertType();
        convertChar = new ConvertChar();
        settingsSound = new SettingsSound(numericUpDownLengthSound, numericUpDownSpeed, numericUpDownRepetition, numericUpDownPause1, numericUpDownPause2,
            numericUpDownFrequency, numericUpDownVolume, comboBoxTypeLengthSound, comboBoxTypePause);
        sourceTextForSound = new SourceTextForSound(radioButtonInputLine1, radioButtonInputLine2, radioButtonInputLine3,
            comboBoxInputLine1, textBoxInputLine2, labelLoadText);
        settingComboBox = new SettingComboBox(comboBoxInputLine1);
        // SoundPlay gets the raw buffers together with sampleRate and dataSize, so it can measure
        // a text and refuse one that would overflow them.
        soundPlay = new SoundPlay(settingsSound, buf, timeSymbol, sampleRate, dataSize);
        drawingGraphics = new DrawingGraphics(descriptionSignal);

        // The settings file sits next to the executable.
        lastSettings = new LastSettings(settingsSound, System.IO.Path.Combine(Application.StartupPath, "LastSettings.txt"));
        // The conditions are checked left to right, and the saved values are applied only when
        // every check passes; otherwise the designer defaults stay.
        if (lastSettings.GetLastSettingsIsOpen() && lastSettings.GetNReadLastSettings() >= lastSettings.GetNSettings()
            && lastSettings.CheckTestComparison() && lastSettings.CheckMarkStartEnd())
        {
            ApplyLastSettings();
        }
        // The file source checks itself when it is chosen; the other two are checked here.
        if (radioButtonInputLine1.Checked)
            sourceTextForSound.SelectRadioButtonInputLine1();
        else if (radioButtonInputLine2.Checked)
            sourceTextForSound.SelectRadioButtonInputLine2();

        // The tone buffer holds a shape before anything plays.
        RedrawGraph();
        RedrawVolume();

        refCharKeyPlay = new RefCharKeyPlay();
        // The struct is allocated and zeroed, and char_play is set to "", before the loop starts
        // reading them.
        refCharKeyPlay.char_key_play = (CharKeyPlay*)Module1.@new((uint)sizeof(CharKeyPlay));
        *refCharKeyPlay.char_key_play = default;
        refCharKeyPlay.char_play = "";
        // The loop method is passed as a ThreadStart and runs on its own thread from this point
        // on.
        StartBackground(refCharKeyPlay.running);

        runningInterference = new RunningInterference();
        runningInterference.interference = (Interference*)Module1.@new((uint)sizeof(Interference));
        *runningInterference.interference = default;
        StartBackground(runningInterference.running);
    }

    /// <summary>
    /// Background threads do not keep the process alive once the window has closed.
    /// </summary>
    static void StartBackground(System.Threading.ThreadStart loop)
    {
        System.Threading.Thread thread = new System.Threading.Thread(loop);
        thread.IsBackground = true;
        thread.Start();
    }

    /// <summary>
    /// Value indices map to controls in a fixed order that must match what Write saves: 0 to 15 are
    /// sound and graph settings, 19 is the combo text, 20 to 23 are the markers, and 16 to 18 are
    /// the source buttons.
    /// </summary>
    void ApplyLastSettings()
    {
        numericUpDownLengthSound.Value = convertType.StrToInt(lastSettings.GetValue(0));
        comboBoxTypeLengthSound.Text = lastSettings.GetValue(1);
        numericUpDownSpeed.Value = convertType.StrToInt(lastSettings.GetValue(2));
        numericUpDownRepetition.Value = convertType.StrToInt(lastSettings.GetValue(3));
        numericUpDownPause1.Value = convertType.StrToInt(lastSettings.GetValue(4));
        numericUpDownPause2.Value = convertType.StrToInt(lastSettings.GetValue(5));
        comboBoxTypePause.Text = lastSettings.GetValue(6);
        numericUpDownFrequency.Value = convertType.StrToInt(lastSettings.GetValue(7));
        numericUpDownVolume.Value = convertType.StrToInt(lastSettings.GetValue(8));
        // The graph type is stored as 1 to 4, with 4 meaning sine, which is how FormClosing writes
        // it; assigning all four Checked values leaves only the matching button checked.
        int typeGraph = convertType.StrToInt(lastSettings.GetValue(9));
        radioButtonType1.Checked = typeGraph == 1;
        radioButtonType2.Checked = typeGraph == 2;
        radioButtonType3.Checked = typeGraph == 3;
        radioButtonTypeSin.Checked = typeGraph == 4;
        trackBarGraph.Value = convertType.StrToInt(lastSettings.GetValue(10));
        numericUpDownVolumeRise.Value = convertType.StrToInt(lastSettings.GetValue(11));
        numericUpDownVolumeDecline.Value = convertType.StrToInt(lastSettings.GetValue(12));
        checkBoxShortZero.Checked = convertType.StrToBool(lastSettings.GetValue(13));
        checkBoxRepetitionInText.Checked = convertType.StrToBool(lastSettings.GetValue(14));
        checkBoxDivideTextIntoGroups.Checked = convertType.StrToBool(lastSettings.GetValue(15));
        comboBoxInputLine1.Text = lastSettings.GetValue(19);
        // The markers are kept after a '_'.
        textBoxMarkStart.Text = lastSettings.GetValue(20).Substring(1);
        checkBoxMarkStart.Checked = convertType.StrToBool(lastSettings.GetValue(21));
        textBoxMarkEnd.Text = lastSettings.GetValue(22).Substring(1);
        checkBoxMarkEnd.Checked = convertType.StrToBool(lastSettings.GetValue(23));
        // The source buttons are restored last, so the Select handlers they fire see the combo
        // text and markers that were already restored.
        radioButtonInputLine1.Checked = convertType.StrToBool(lastSettings.GetValue(16));
        radioButtonInputLine2.Checked = convertType.StrToBool(lastSettings.GetValue(17));
        radioButtonInputLine3.Checked = convertType.StrToBool(lastSettings.GetValue(18));
    }

    void RedrawGraph()
    {
        // The previous bitmap is passed in and a drawn one comes back, so the Image can be
        // replaced.
        pictureBoxGraph.Image = drawingGraphics.DrawingGraphGivenType(pictureBoxGraph.Image, trackBarGraph.Value,
            radioButtonType1.Checked, radioButtonType2.Checked, radioButtonType3.Checked, radioButtonTypeSin.Checked);
        // Invalidate forces a repaint even when the same bitmap object comes back drawn over.
        pictureBoxGraph.Invalidate();
    }

    void RedrawVolume()
    {
        pictureBoxVolume.Image = drawingGraphics.GraphVolume(pictureBoxVolume.Image, (int)numericUpDownVolumeRise.Value, (int)numericUpDownVolumeDecline.Value);
        pictureBoxVolume.Invalidate();
    }

    /// <summary>
    /// Every edit makes the source check its text again.
    /// </summary>
    void comboBoxInputLine1_TextChanged(object sender, EventArgs e)
    {
        sourceTextForSound.ChangedComboBoxInputLine1();
    }

    void textBoxInputLine2_TextChanged(object sender, EventArgs e)
    {
        sourceTextForSound.ChangedTextBoxInputLine2();
    }

    /// <summary>
    /// CheckedChanged fires for the button losing the check as well as the one gaining it, so only
    /// the newly checked button runs its Select.
    /// </summary>
    void radioButtonInputLine1_CheckedChanged(object sender, EventArgs e)
    {
        if (radioButtonInputLine1.Checked)
            sourceTextForSound.SelectRadioButtonInputLine1();
    }

    void radioButtonInputLine2_CheckedChanged(object sender, EventArgs e)
    {
        if (radioButtonInputLine2.Checked)
            sourceTextForSound.SelectRadioButtonInputLine2();
    }

    /// <summary>
    /// The returned file text is kept for Play, which receives it as its ninth argument.
    /// </summary>
    void radioButtonInputLine3_CheckedChanged(object sender, EventArgs e)
    {
        if (radioButtonInputLine3.Checked)
            textInputLine3 = sourceTextForSound.SelectRadioButtonInputLine3();
    }

    /// <summary>
    /// All four type buttons share this handler; each switch fires it twice, and the Checked test
    /// makes it redraw only once.
    /// </summary>
    void radioButtonType_CheckedChanged(object sender, EventArgs e)
    {
        if (((RadioButton)sender).Checked)
            RedrawGraph();
    }

    void trackBarGraph_ValueChanged(object sender, EventArgs e)
    {
        RedrawGraph();
    }

    /// <summary>
    /// Whichever control raises this event, the graph is redrawn from the current rise and decline
    /// values.
    /// </summary>
    void numericUpDownVolume_ValueChanged(object sender, EventArgs e)
    {
        RedrawVolume();
    }

    void buttonPlay_Click(object sender, EventArgs e)
    {
        // Playback stops first because Play rewrites buf while the old player may still be reading
        // it.
        SoundPlay.StopWave(ref player);
        // Each source's back colour is passed as its verdict on whether that source can be played;
        // Play returns the text it rendered, or "" when it refuses.
        string playedText = soundPlay.Play(radioButtonInputLine1.Checked, radioButtonInputLine2.Checked, radioButtonInputLine3.Checked,
            comboBoxInputLine1.BackColor, textBoxInputLine2.BackColor, labelLoadText.BackColor,
            comboBoxInputLine1.Text, textBoxInputLine2.Text, textInputLine3,
            checkBoxShortZero.Checked, checkBoxRepetitionInText.Checked, checkBoxDivideTextIntoGroups.Checked,
            (int)numericUpDownVolumeRise.Value, (int)numericUpDownVolumeDecline.Value, descriptionSignal,
            textBoxMarkStart.Text, textBoxMarkEnd.Text, checkBoxMarkStart.Checked, checkBoxMarkEnd.Checked);
        textBoxPlayedText.Text = playedText;
        // An empty result means nothing was written, so no sound starts, although the text box is
        // still cleared.
        if (playedText != "")
        {
            // The length is the number of samples Play wrote, not dataSize.
            player = SoundPlay.PlayWave(buf, soundPlay.GetLengthSoundInSampleRate());
        }
    }

    void textBoxCharKeyPlay_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Keys with no symbol give "" and are ignored; e.Handled is not set, so the keystroke
        // still reaches the text box.
        string symbol = convertChar.GetSymbol(e.KeyChar);
        if (symbol != "")
        {
            refCharKeyPlay.short_zero = checkBoxShortZero.Checked;
            refCharKeyPlay.speed = settingsSound.Speed(false);
            refCharKeyPlay.pause1 = settingsSound.ConsideringTypePause1();
            refCharKeyPlay.pause2 = settingsSound.ConsideringTypePause2();
            refCharKeyPlay.volume_rise = (int)numericUpDownVolumeRise.Value;
            refCharKeyPlay.volume_decline = (int)numericUpDownVolumeDecline.Value;
            refCharKeyPlay.frequency = settingsSound.Frequency();
            refCharKeyPlay.volume = settingsSound.Volume();
            refCharKeyPlay.graph = descriptionSignal;
            // char_play is assigned after every setting, so by the time it holds the new symbol,
            // the other fields already hold the current values.
            refCharKeyPlay.char_play = symbol;
        }
    }

    void checkBoxInterference_CheckedChanged(object sender, EventArgs e)
    {
        // The interference loop reads this flag, and unchecking the box sets it to true.
        runningInterference.stop = !checkBoxInterference.Checked;
    }

    void Form1_FormClosing(object sender, FormClosingEventArgs e)
    {
        // The settings are saved before anything is torn down; graph type 4 is written whenever
        // none of types 1 to 3 is checked.
        lastSettings.Write(radioButtonType1.Checked ? 1 : radioButtonType2.Checked ? 2 : radioButtonType3.Checked ? 3 : 4, trackBarGraph.Value,
            (int)numericUpDownVolumeRise.Value, (int)numericUpDownVolumeDecline.Value,
            checkBoxShortZero.Checked, checkBoxRepetitionInText.Checked, checkBoxDivideTextIntoGroups.Checked,
            radioButtonInputLine1.Checked, radioButtonInputLine2.Checked, radioButtonInputLine3.Checked, comboBoxInputLine1.Text,
            textBoxMarkStart.Text, checkBoxMarkStart.Checked, textBoxMarkEnd.Text, checkBoxMarkEnd.Checked);
        SoundPlay.StopWave(ref player);
        // The loop leaves its burst, and stops it, before the noise is released.
        runningInterference.stop = true;
        // This short pause gives the noise loop a chance to see the stop flag before its noise is
        // released.
        Module1.Sleep(10);
        runningInterference.Dispose();
        refCharKeyPlay.Dispose();
    }
}
