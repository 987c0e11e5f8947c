/// <summary>
/// Fills an int buffer with one 628-sample period of a waveform whose samples range over 130 ± 120.
/// Each method first builds the first quarter or half directly. Indices 157 to 313 then mirror
/// indices 156 down to 0, indices 314 to 627 are 260 minus the first half reversed, and index 628
/// repeats index 627. The buffer must hold at least 629 ints.
/// </summary>
unsafe internal class FormationSingleOscillation
{
    double Pi;

    public FormationSingleOscillation()
    {
        Pi = 3.1415926;
    }

    public void DescriptionSignal1(int* descriptionSignal, double value)
    {
        // The value becomes a fraction: 50 gives 0.5, so k = (int)(157 * 0.5) = 78. Samples 0 to
        // 78 climb to 130 + 60 = 190, then samples 79 to 157 climb over 79 steps to 250.
        value = value / 100;

        // Near 1 the first segment's length (int)(157 * (1 - value)) drops to 0, so only sample 0
        // is set to 250 and the flat top follows it.
        if (value < 0.999)
        {
            for (int c = 0; c <= 157 * (1 - value); c++)
            {
                *(descriptionSignal + c) = (int)(130 + 120 * value * c / (int)(157 * (1 - value)));
            }
        }
        else 
        {
            *(descriptionSignal + 0) = 250;
        }

        for (int c = (int)(157 * (1 - value)) + 1; c <= 157; c++)
        {
            *(descriptionSignal + c) = (int)(130 + 120 * value + (120 - 120 * value) * (c - (int)(157 * (1 - value))) / (157 - (int)(157 * (1 - value))));
        }

        // The second quarter is the first one reversed: c = 157 takes sample 156 and c = 313 takes
        // sample 0.
        for (int c = 157; c < 314; c++)
        {
            *(descriptionSignal + c) = *(descriptionSignal + 313 - c);
        }

        // The second half is the first half reversed and reflected about 130 (260 = 2 × 130), so a
        // value of 250 at index 156 becomes 10 at index 471.
        for (int c = 314; c < 628; c++)
        {
            *(descriptionSignal + c) = 260 - *(descriptionSignal + 627 - c);
        }

        *(descriptionSignal + 628) = *(descriptionSignal + 627);
    }

    public void DescriptionSignal2(int* descriptionSignal, double value)
    {
        // The scaled value is an exponent p. Each sample is 130 + 120 · ((π/2)^p − (π/2 −
        // c/100)^p)^(1/p) / (π/2), which is 130 at c = 0 and just under 250 at c = 157.
        value = value / 10;

        for (double c = 0; c <= 157; c++)
        {
            *(descriptionSignal + (int)(c)) = (int)(130 + 120 * Module1.powl(Module1.powl(Pi / 2, value) - Module1.powl(Pi / 2 - c / 100, value), 1 / value) / (Pi / 2));
        }

        for (int c = 157; c < 314; c++)
        {
            *(descriptionSignal + c) = *(descriptionSignal + 313 - c);
        }

        for (int c = 314; c < 628; c++)
        {
            *(descriptionSignal + c) = 260 - *(descriptionSignal + 627 - c);
        }

        *(descriptionSignal + 628) = *(descriptionSignal + 627);
    }

    public void DescriptionSignal3(int* descriptionSignal, double value)
    {
        // With value 0 the rising edge has no length, so sample 0 alone is set to 250 and the fall
        // starts at index 1.
        if (value == 0)
        {
            *(descriptionSignal + 0) = 250;
        }
        else
        {
            // The signal rises linearly to 250 at sample 3.13 · value; value 50 puts the peak at
            // 156.5, so sample 156 gets 249.
            for (double c = 0; c <= 3.13 * value; c++)
            {
                *(descriptionSignal + (int)(c)) = (int)(130 + 120 * c / (3.13 * value));
            }
        }

        // The signal falls back to 130 at index 314. For value 50 the double counter starts at
        // 157.5, so indices 157 to 313 are written, ending at 130.
        for (double c = (3.13 * value) + 1; c < 314; c++)
        {
            *(descriptionSignal + (int)(c)) = (int)(130 + 120 * (314 - c) / (314 - 3.13 * value));
        }

        for (int c = 314; c < 628; c++)
        {
            *(descriptionSignal + c) = 260 - *(descriptionSignal + 627 - c);
        }

        *(descriptionSignal + 628) = *(descriptionSignal + 627);
    }

    public void DescriptionSignalSin(int* descriptionSignal)
    {
        // c / 100 runs up to 1.57, just short of π/2, so the quarter ends at 130 + 120 ·
        // sin(1.57), which truncates to 249.
        for (double c = 0; c <= 157; c++)
        {
            *(descriptionSignal + (int)(c)) = (int)(130 + 120 * Module1.sin(c / 100));
        }

        for (int c = 157; c < 314; c++)
        {
            *(descriptionSignal + c) = *(descriptionSignal + 313 - c);
        }

        for (int c = 314; c < 628; c++)
        {
            *(descriptionSignal + c) = 260 - *(descriptionSignal + 627 - c);
        }

        *(descriptionSignal + 628) = *(descriptionSignal + 627);
    }
}
