/*
 * Synthesizes an 8-bit mono tone signal for a text into a sample buffer that the caller owns, and
 * plays it. Play picks the characters from one of three sources. For each symbol it calls
 * AddSymbol to write the tone elements and BeginPlus to move the write position past them, so the
 * two must agree on how many samples a symbol takes. The oscillator phase returned by each
 * AddSymbol call is passed into the next one, which keeps the waveform continuous across symbols.
 * Play also stores each symbol's start time in milliseconds and the total sample count, which
 * GetLengthSoundInSampleRate returns; PlayWave and StopWave play and stop a filled buffer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

class SoundPlay
{
    /// <summary>
    /// Writes one symbol at begin and returns the updated phase. A space writes time*pause1 samples
    /// and an underscore time*pause2 samples, each holding the previous level. Any other symbol
    /// gets seven element lengths from ConvertChar, and each nonzero element is written as
    /// time*length tone samples followed by time samples holding its last sample. The caller must
    /// leave room in buf for all of these.
    /// </summary>
    internal unsafe double AddSymbol(byte* buf, int begin, string symbol, int time, int down, int pause1, int pause2, double volume,
        double now, double frequency, bool shortZero, int volumeRise, int volumeDecline, int* descriptionSignal)
    {
        double pi = 3.141592653;
        // Phase step per sample: 0.090703/1000 is 2/22050, so by is 2π·frequency/22050 radians,
        // matching the 22050 Hz rate PlayWave plays at. For 1000 Hz the step is about 0.285.
        double by;
        by = pi * (0.090703 * frequency / 1000);
        // Silence repeats the last written sample instead of writing a fixed value, so the level
        // does not jump. At begin 0 there is no sample yet, and the 130 midline is written.
        byte last = begin > 0 ? buf[begin - 1] : (byte)130;
        if (symbol == " ")
        {
            for (int j = begin; j < begin + time * pause1; j++)
            {
                buf[j] = last;
            }
        }
        else if (symbol=="_")
        {
            for (int j = begin; j < begin + time * pause2; j++)
            {
                buf[j] = last;
            }
        }
        else
        {
            int* lengthTIGs = convertChar.GetLengthTIGs(symbol, shortZero);//set lenghtTIG
            for (int i = 0; i < 7; i++)//for symbol
            {
                for (int j = begin; j < begin + time * lengthTIGs[i]; j++)
                {
                //состовляем звук тига
                    now += by;
                    // Wrapping keeps now within 0..2π for steps below 2π, so the table index
                    // (int)(now*100) stays at most 628 and descriptionSignal needs at least 629
                    // entries.
                    if (now > pi * 2)
                    {
                        now -= pi * 2;
                    }
                //если звук в начале посимвольного проигрывания
                    if ((100.0 * (j - begin) / (time * lengthTIGs[i])) < volumeRise)
                    {
                        // Fade-in over the first volumeRise percent of the element: the deviation
                        // from the 130 midline is scaled by the fraction of the ramp done, then by
                        // volume percent. With 1000 samples and volumeRise 10, sample 50 gets half
                        // the deviation. A volumeRise of 0 never enters this branch, so it never
                        // divides by zero.
                        buf[j] = (byte)((int)(130 + (double)((descriptionSignal[(int)(now * 100)]) - 130)
                            * (j - begin)
                            / (volumeRise * (double)(time * lengthTIGs[i]) / 100)
                            * volume / 100)
                            & 0xff);
                    }
                //если звук в конце посимвольного проигрывания
                    else if ((100.0 * (j - begin) / (time * lengthTIGs[i])) > (100 - volumeDecline))
                    {
                        // Fade-out over the last volumeDecline percent, scaled by the samples left
                        // to the element's end, so the last sample lands on the midline. A
                        // volumeDecline of 0 never enters this branch because the percentage stays
                        // below 100.
                        buf[j] = (byte)((int)(130 + (double)((descriptionSignal[(int)(now * 100)]) - 130)
                            * (begin + time * lengthTIGs[i] - 1 - j)
                            / (volumeDecline * (double)(time * lengthTIGs[i]) / 100)
                            * volume / 100)
                            & 0xff);
                    }
                    else
                    {
                        // Steady part: the full table deviation scaled by volume percent; the &
                        // 0xff wraps any result outside 0..255 rather than clamping it.
                        buf[j] = (byte)((int)(130 + ((descriptionSignal[(int)(now * 100)]) - 130)
                            * volume / 100)
                            & 0xff);
                    }
                }
                // Moves the local begin past the element so the next element starts right after
                // it; the caller tracks its own position with BeginPlus.
                begin += time * lengthTIGs[i];
                if (lengthTIGs[i] > 0)
                {
                    // Each nonzero element is followed by one unit holding its last sample,
                    // including after the final element, which is why Play reserves extra room
                    // past each symbol.
                    for (int j = begin; j < begin + time; j++)//потеря средней амплитуды
                    {
                        buf[j] = buf[begin - 1];
                    }
                    begin += time;
                }
            }
        }
        // Feeding the returned phase into the next call lets the tone resume where it stopped; the
        // silence branches return it unchanged.
        return now;
    }
    /// <summary>
    /// Returns begin advanced by time times the symbol's length in units from ConvertChar; Play
    /// calls it after each AddSymbol to find where the next write starts.
    /// </summary>
    internal unsafe int BeginPlus(int begin, string symbol, int time, int pause1, int pause2, bool shortZero)
    {
        begin += time * convertChar.GetLengthSymbol(symbol, shortZero, pause1, pause2);
        return begin;
    }

    /// <summary>
    /// Shared by all instances to draw random characters in the first input mode.
    /// </summary>
    private static Random random = new Random();

    private ConvertType convertType; private ConvertChar convertChar;
    private SettingsSound settingsSound;

    /// <summary>
    /// Used only to turn sample positions into milliseconds for timeSymbol.
    /// </summary>
    private uint sampleRate;
    private uint dataSize;
    /// <summary>
    /// Samples centred on 130; Play writes up to dataSize of them.
    /// </summary>
    private unsafe byte* buf; // not signed 
    /// <summary>
    /// Start time in milliseconds of each played symbol, followed by the end time.
    /// </summary>
    private unsafe int* timeSymbol;

    /// <summary>
    /// The buffers are the caller's: buf holds dataSize samples at sampleRate, timeSymbol one int
    /// for each character that fits in them, plus one.
    /// </summary>
    public unsafe SoundPlay(SettingsSound inputSettingsSound, byte* inputBuf, int* inputTimeSymbol, uint inputSampleRate, uint inputDataSize)
    {
        settingsSound = inputSettingsSound;
        buf = inputBuf;
        timeSymbol = inputTimeSymbol;
        sampleRate = inputSampleRate;
        dataSize = inputDataSize;

        convertType = new ConvertType();
        convertChar = new ConvertChar();
    }

    /// <summary>
    /// Plays count 8-bit mono samples at 22050 Hz, wrapped as a WAV, and returns at once with the
    /// GCHandle of the player, which StopWave takes.
    /// </summary>
    public static unsafe nint PlayWave(byte* samples, long count)
    {
        // Mono's player starts only once its half-second buffer is full and drops the last part
        // of a chunk, so one second of the last level follows the samples.
        int tail = 22050;
        System.IO.MemoryStream stream = new System.IO.MemoryStream();
        System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
        writer.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
        // RIFF chunk size: the 36 header bytes after this field plus the data and the tail.
        writer.Write((int)(36 + count + tail));
        writer.Write(System.Text.Encoding.ASCII.GetBytes("WAVEfmt "));
        writer.Write(16);
        writer.Write((short)1); // PCM
        writer.Write((short)1); // mono
        writer.Write(22050);
        writer.Write(22050);    // bytes a second
        // Block align of one byte, for one 8-bit channel.
        writer.Write((short)1);
        writer.Write((short)8);
        writer.Write(System.Text.Encoding.ASCII.GetBytes("data"));
        writer.Write((int)(count + tail));
        // The raw samples follow the 44-byte header unchanged.
        new System.IO.UnmanagedMemoryStream(samples, count).CopyTo(stream);
        for (int i = 0; i < tail; i++)
        {
            // The tail repeats the final sample, so count must be at least 1.
            stream.WriteByte(samples[count - 1]);
        }
        // Rewinds so the player reads from the RIFF header.
        stream.Position = 0;

        System.Media.SoundPlayer player = new System.Media.SoundPlayer(stream);
        player.Play();
        // SoundPlayer.Play returns while playback goes on, so a GCHandle keeps the player
        // reachable until StopWave frees it.
        return System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(player));
    }

    /// <summary>
    /// Stops what PlayWave started and sets its handle to 0; a handle of 0 is left alone.
    /// </summary>
    public static void StopWave(ref nint player)
    {
        if (player != 0)
        {
            System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(player);
            ((System.Media.SoundPlayer)handle.Target).Stop();
            // Freeing lets the player be collected; zeroing the ref keeps a second call from
            // freeing it again.
            handle.Free();
            player = 0;
        }
    }

    public unsafe string Play(bool checkInputLine1, bool checkInputLine2, bool checkInputLine3,
        System.Drawing.Color backColorInputLine1, System.Drawing.Color backColorInputLine2, System.Drawing.Color backColorInputLine3,
        string textInputLine1, string textInputLine2, string textInputLine3,
        bool checkShortZero, bool checkRepetitionInText, bool checkDivideTextIntoGroups,
        int volumeRise, int volumeDecline, int* descriptionSignal,
        string markStart, string markEnd,
        bool checkMarkStart, bool checkMarkEnd)
    {
        // A red background is the invalid-input mark that SourceTextForSound sets, so a checked
        // red source aborts before anything is written.
        if (((checkInputLine1 == true && backColorInputLine1 == Color.Red)|| 
             (checkInputLine2 == true && backColorInputLine2 == Color.Red) ||
             (checkInputLine3 == true && backColorInputLine3 == Color.Red)))
        {
             if (checkInputLine1 == true && backColorInputLine1 == Color.Red && textInputLine1.Length == 0)
                    MessageBox.Show("Невозможно сгенерировать текст из пустого набора");
             if (checkInputLine1 == true && backColorInputLine1 == Color.Red && textInputLine1.Length != 0)
                    MessageBox.Show("Ни один из введенных вами символов не может быть проигран с помощью азбуки Морзе");
             if (checkInputLine2 == true && backColorInputLine2 == Color.Red && textInputLine2.Length == 0)
                    MessageBox.Show("Невозможно проиграть отсутствующий текст");
             if (checkInputLine2 == true && backColorInputLine2 == Color.Red && textInputLine2.Length != 0)
                    MessageBox.Show("Ни один из введенных вами символов не может быть проигран с помощью азбуки Морзе");
             if (checkInputLine3 == true && backColorInputLine3 == Color.Red)            
                    MessageBox.Show("Файл не указан или в нем нет символов которые можно проиграть");
                // Reached after one message per checked red source; nothing is written to buf.
                return "";
        }

        bool errorTimeIsUp = false;
        string addedString = "";
        // Mode 1 keeps each character with a nonzero length, duplicates included, so the random
        // draws below favour repeated characters: from "aab", 'a' comes up two times in three.
        if (checkInputLine1 == true)
        {
            bool onlyOneSymbol = false;
            addedString = "";
            for (int i = 0; i < textInputLine1.Length; i++)
            {
                if (convertChar.GetLengthSymbol(textInputLine1.Substring(i, 1), true, 0, 0) > 0)
                {
                    addedString += textInputLine1.Substring(i, 1);
                }
            }

            // When every character is equal, or there is only one or none, onlyOneSymbol is set;
            // with no-repeat on, the redraw loop below would never end.
            if (checkRepetitionInText == true)
            {
                onlyOneSymbol = true;
                for (int i = 1; i < addedString.Length; i++)
                {
                    if (addedString.Substring(i - 1, 1) != addedString.Substring(i, 1))
                    {
                        onlyOneSymbol = false;
                    }
                }
            }
            if (onlyOneSymbol == true)
            {
                MessageBox.Show("Нельзя составить из одного символа текст без повторов");
                return "";
            }
        }
        else
            if (checkInputLine2 == true)
            {
                // Underscores become '+' so that '_' can mark word gaps, which AddSymbol writes as
                // time*pause2 of silence; spaces and newlines become '_'.
                textInputLine2 = textInputLine2.Replace('_', '+');
                textInputLine2 = textInputLine2.Replace(' ', '_');
                textInputLine2 = textInputLine2.Replace('\n', '_');
                addedString = "";
                for (int i = 0; i < textInputLine2.Length; i++)
                {
                    // The pause arguments decide whether separators are kept: with grouping the
                    // check uses zero pauses, otherwise pauses of 1.
                    if (checkDivideTextIntoGroups == true)
                    {
                        if (convertChar.GetLengthSymbol(textInputLine2.Substring(i, 1),
                                true, 0, 0) > 0)
                        {
                            addedString += textInputLine2.Substring(i, 1);
                        }
                    }
                    else
                        if (convertChar.GetLengthSymbol(textInputLine2.Substring(i, 1),
                                true, 1, 1) > 0)
                        {
                            addedString += textInputLine2.Substring(i, 1);
                        }
                }
            }
            else
            {
                textInputLine3 = textInputLine3.Replace('_', '+');
                textInputLine3 = textInputLine3.Replace(' ', '_');
                textInputLine3 = textInputLine3.Replace('\n', '_');
                addedString = "";
                for (int i = 0; i < textInputLine3.Length; i++)
                {
                    if (checkDivideTextIntoGroups == true)
                    {
                        if (convertChar.GetLengthSymbol(textInputLine3.Substring(i, 1),
                                true, 0, 0) > 0)
                        {
                            addedString += textInputLine3.Substring(i, 1);
                        }
                    }
                    else
                        if (convertChar.GetLengthSymbol(textInputLine3.Substring(i, 1),
                                true, 1, 1) > 0)
                        {
                            addedString += textInputLine3.Substring(i, 1);
                        }
                }
            }
        double volume = settingsSound.Volume();
        int speed = settingsSound.Speed(true);
        int repetition = settingsSound.Repetition();
        int pause1 = settingsSound.ConsideringTypePause1();
        int pause2 = settingsSound.ConsideringTypePause2();
        double now = 0;
        double frequency = settingsSound.Frequency();

        int num = 0;

        int lengthSound = settingsSound.ConsideringTypeLengthSound();
        if ((checkInputLine3 == true) || (checkInputLine2 == true)) 
            lengthSound = addedString.Length;

        // Samples per unit; speed must be nonzero.
        int time = 81695/speed; 
        int begin = 0;

        string symbol;

        // From here on textInputLine1 collects the symbols actually written, which Play returns.
        textInputLine1 = "";
        // Start mark: spaces become '_'. Each character is checked against the buffer end before
        // it is skipped or written, and each written character is followed by a pause1 gap.
        if (checkMarkStart == true)
        {
            string startPause;
            startPause = markStart.Replace(' ', '_');
            for (int i1 = 0; i1 < startPause.Length; i1++)
            {
                // The pause1 gap after the symbol also covers the trailing gap that AddSymbol
                // writes after the last element. The uint cast makes a negative index count as
                // overflow too.
                int outLimit = BeginPlus(begin, startPause.Substring(i1, 1), time, pause1, pause2, checkShortZero) + time * pause1;
                if ((uint)outLimit >= dataSize) //limits
                {
                    MessageBox.Show("Введенные вами данные будут проигрываться более, чем 30 минут!!!" + "\n" +
                        "\"начальная комбинация\" не уместилась в 30 минут" + "\n" +
                        "введите более короткую \"начальную комбинацию\"");
                    return "";
                }

                if (convertChar.GetLengthSymbol(startPause.Substring(i1, 1), true, 1, 1) > 0)
                {
                    now = AddSymbol(buf, begin, startPause.Substring(i1, 1), time, 0, pause1, pause2, volume, now,
                        frequency, checkShortZero, volumeRise, volumeDecline, descriptionSignal);

                    begin=BeginPlus(begin, startPause.Substring(i1, 1), time, pause1, pause2, checkShortZero);
                    now = AddSymbol(buf, begin, " ", time, buf[begin - 1], pause1, pause2, volume, now, frequency, checkShortZero, volumeRise, volumeDecline, descriptionSignal);

                    begin=BeginPlus(begin, " ", time, pause1, pause2, checkShortZero);
                }
            }
        }
        for (int i = 0; i < lengthSound; i++)
        {
            // Milliseconds from the start of buf; the long product avoids int overflow, since
            // 40,000,000 samples times 1000 is past int.MaxValue.
            timeSymbol[i] = (int)((long)begin * 1000 / sampleRate);
            if ((checkInputLine3 == true) || (checkInputLine2 == true))
            {
                symbol = addedString.Substring(i, 1);                        
            }
            else 
            {
                // Random draw from the filtered pool.
                symbol = addedString.Substring(random.Next() % addedString.Length, 1);
                if (checkRepetitionInText == true)
                {
                    if (textInputLine1.Length > 0)
                    {
                        // Redraws until the symbol differs from the last one written.
                        while (textInputLine1.Substring(textInputLine1.Length - 1, 1) == symbol)
                        {
                            symbol = addedString.Substring(random.Next() % addedString.Length, 1);
                        }
                    }
                }
            }
            // Every copy, the pause1 gaps between them and the trailing gap after the last one
            // must fit.
            int outLimit = begin + repetition * (BeginPlus(0, symbol, time, pause1, pause2, checkShortZero) + time * pause1) - time * pause1 + time;
            if ((uint)outLimit >= dataSize) //limits
            {
                errorTimeIsUp = true;
                // num is the index of the symbol that did not fit, reported as the count that did.
                num = i; 
                break;
            }
            textInputLine1 += symbol;
            now = AddSymbol(buf, begin, symbol, time, 0, pause1, pause2, volume, now, frequency, checkShortZero, volumeRise, volumeDecline, descriptionSignal);

            begin=BeginPlus(begin, symbol, time, pause1, pause2, checkShortZero);
             // Each further copy starts after a gap of time*pause1 samples, and begin is moved by
             // that amount directly.
             for (int j = 1; j < repetition; j++)
             {
                now = AddSymbol(buf, begin, " ", time, buf[begin - 1], pause1, pause2, volume, now, frequency, checkShortZero, volumeRise, volumeDecline, descriptionSignal);
                begin += time * pause1;
                now = AddSymbol(buf, begin, symbol, time, 0, pause1, pause2, volume, now, frequency, checkShortZero, volumeRise, volumeDecline, descriptionSignal);

                begin=BeginPlus(begin, symbol, time, pause1, pause2, checkShortZero);
             }
             // With grouping, every fifth symbol (i = 4, 9, ...) is followed by the longer '_' gap
             // of pause2 units, which closes a group of five.
             if ((i % 5 == 4) && (checkDivideTextIntoGroups == true))
                 symbol = "_";
             else symbol = " ";
             // Only the separator's own length is checked here.
             outLimit = BeginPlus(begin, symbol, time, pause1, pause2, checkShortZero);
            if ((uint)outLimit >= dataSize) //limits
            {
                errorTimeIsUp = true;
                num = i;
                break;
            }
            now = AddSymbol(buf, begin, symbol, time, buf[begin - 1], pause1, pause2, volume, now, frequency, checkShortZero, volumeRise, volumeDecline, descriptionSignal);

            begin=BeginPlus(begin, symbol, time, pause1, pause2, checkShortZero);
        }            
        if (errorTimeIsUp == true)
        {
            // Groups are rounded up: 12 symbols give (12+4)/5 = 3 groups.
            if (settingsSound.TypeLengthSound() == "в группах")
            {
                 MessageBox.Show("Введенные вами данные будут проигрываться более, чем 30 минут!!!" + "\n" +
                     "В 30 минут уместилось только   " + System.Convert.ToString((num+4)/5) + " из " + System.Convert.ToString((lengthSound+4)/5) + "   групп" + "\n" +
                     "Введите более короткий текст");
            }
            else
            {
                MessageBox.Show("Введенные вами данные будут проигрываться более, чем 30 минут!!!" + "\n" +
                     "В 30 минут уместилось только   " + System.Convert.ToString(num) + " из " + System.Convert.ToString(lengthSound) + "   символов" + "\n" +
                     "Введите более короткий текст");
            }
            return "";
        }
        // End of the last separator, before the end mark; timeSymbol needs lengthSound + 1
        // entries.
        timeSymbol[lengthSound] = (int)((long)begin * 1000 / sampleRate); //правая граница звука

        string endPause;
        // The end mark follows the same rules as the start mark; a character that does not fit
        // ends the loop, and the message below aborts Play.
        if (checkMarkEnd == true)
        {
            endPause = markEnd.Replace(' ', '_');
            for (int i1 = 0; i1 < endPause.Length; i1++)
            {
                int outLimit = BeginPlus(begin, endPause.Substring(i1, 1), time, pause1, pause2, checkShortZero) + time * pause1;
                if ((uint)outLimit >= dataSize) //limits
                {
                    errorTimeIsUp = true;
                    break;
                }
                if (convertChar.GetLengthSymbol(endPause.Substring(i1, 1), true, 1, 1) > 0)
                {
                    now = AddSymbol(buf, begin, endPause.Substring(i1, 1), time, buf[begin - 1], pause1, pause2, volume, now,
                        frequency, checkShortZero, volumeRise, volumeDecline, descriptionSignal);
                    begin=BeginPlus(begin, endPause.Substring(i1, 1), time, pause1, pause2, checkShortZero);
                    now = AddSymbol(buf, begin, " ", time, buf[begin - 1], pause1, pause2, volume, now, frequency, checkShortZero, volumeRise, volumeDecline, descriptionSignal);

                    begin=BeginPlus(begin, " ", time, pause1, pause2, checkShortZero);
                }
            }
        }
        if (errorTimeIsUp == true)
        {
            MessageBox.Show("Введенные вами данные будут проигрываться более, чем 30 минут!!!" + "\n" +
                     "\"конечная комбинация\" не уместилась в 30 минут");
            return "";
        }

        // Holds the final level through to the end of buf.
        for (int n = begin; (uint)n < dataSize; n++) //last point
        {
            buf[n] = buf[begin - 1];
        }

        // Sample count up to the end of the end mark; GetLengthSoundInSampleRate returns 0 before
        // the first complete Play and keeps the last value after an aborted one.
        lengthSoundInSampleRate = begin;

        // Typed "a_b c" was played as "a+b_c" and comes back as "a+b c".
        return textInputLine1.Replace('_', ' ');
    }
    long lengthSoundInSampleRate;
    public long GetLengthSoundInSampleRate()
    {
        return lengthSoundInSampleRate;
    }
}
