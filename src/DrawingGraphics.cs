/*
 * Draws waveform plots and a volume envelope onto the Image the caller passes, in place, on a
 * 628-pixel-wide grid with its origin at (10, 120). DrawingGraphGivenType picks one of four plot
 * methods by the first flag that is set. Each plot method paints the shared axes, has
 * FormationSingleOscillation fill the shared int buffer with one period of samples centred on 130,
 * and draws that buffer. GraphVolume paints only the upper half and draws a rise, flat top and
 * fall. The buffer pointer comes from the constructor and must point to at least 629 ints for
 * every plot call.
 */
using System.Drawing;

unsafe internal class DrawingGraphics
{
    FormationSingleOscillation formationSingleOscillation;
    Pen penAxes, penGrid, penGraph;
    /// <summary>
    /// Sample buffer owned by the caller; the fill methods write indices 0 to 628 and the plot
    /// loops read indices 0 to 627.
    /// </summary>
    int* descriptionSignal;

    /// <summary>
    /// Clears a 628 by 202 white area, then draws dashed grid lines and arrowed axes around (x0,
    /// y0), leaving 100 pixels above and below y0 for the plot.
    /// </summary>
    private void DrawingCoordinateAxis(Graphics graphics1, int x0, int y0)
    {
        graphics1.FillRectangle(Brushes.White, x0 + 1, y0 - 101, 628, 202);

        // Vertical dashed lines every 157 pixels, one per quarter of the 628-pixel period, made of
        // 2-pixel dashes spaced 4 pixels apart.
        for (int cx = 157; cx <= 628; cx += 157)
        {
            for (int cy = -96; cy <= 100; cy += 4)
            {
                graphics1.DrawLine(penGrid, x0 + cx, y0 + cy, x0 + cx, y0 + cy - 2);
            }
        }

        // Horizontal dashed lines at -100, -50, 0, 50 and 100 pixels from the centre line.
        for (int cy = -100; cy <= 100; cy += 50)
        {
            for (int cx = 4; cx <= 628; cx += 4)
            {
                graphics1.DrawLine(penGrid, x0 + cx, y0 + cy, x0 + cx - 2, y0 + cy);
            }
        }

        // Vertical axis reaching 115 pixels each side of y0 with an arrowhead at the top; the
        // horizontal axis then runs 643 pixels to the right, ending in an arrowhead.
        graphics1.DrawLine(penAxes, x0, y0 - 115, x0, y0 + 115);
        graphics1.DrawLine(penAxes, x0 - 1, y0 - 115, x0 - 1 + 5, y0 - 110);
        graphics1.DrawLine(penAxes, x0, y0 - 115, x0 - 5, y0 - 110);

        graphics1.DrawLine(penAxes, x0, y0, x0 + 643, y0);
        graphics1.DrawLine(penAxes, x0 + 643, y0, x0 + 638, y0 - 5);
        graphics1.DrawLine(penAxes, x0 + 643, y0, x0 + 638, y0 + 5);
    }


    private Image GraphType1(Image imageFile, int trackBarValue)
    {
        int x0, y0;
        Graphics graphics1 = Graphics.FromImage(imageFile);

        x0 = 10;
        y0 = 120;

        DrawingCoordinateAxis(graphics1, x0, y0);

        // The buffer is refilled on every call, so the plot always shows the shape for the current
        // trackBarValue.
        formationSingleOscillation.DescriptionSignal1(descriptionSignal, trackBarValue);
        for (int c = 2; c < 628; c++)
        {
            // Joins sample c-2 to sample c. Sample s maps to y0 - (s - 130) / 1.2, so 130 lies on
            // the axis and 130 ± 120 reaches ±100 pixels: 250 gives y 20 and 10 gives y 220.
            graphics1.DrawLine(penGraph, x0 + c - 2, (int)(y0 - (*(descriptionSignal + c - 2) - 130) / 1.2), x0 + c, (int)(y0 - (*(descriptionSignal + c) - 130) / 1.2));
        }

        // Only the Graphics is disposed; the drawing stays in imageFile, which is the same object
        // handed back.
        graphics1.Dispose();
        return imageFile;
    }

    private Image GraphType2(Image imageFile, int trackBarValue)
    {
        int x0, y0;
        Graphics graphics1 = Graphics.FromImage(imageFile);

        x0 = 10;
        y0 = 120;

        DrawingCoordinateAxis(graphics1, x0, y0);

        // Drawing is the same as in GraphType1; only the buffer fill differs, here using
        // trackBarValue as an exponent after scaling it by 1/10.
        formationSingleOscillation.DescriptionSignal2(descriptionSignal, trackBarValue);
        for (int c = 2; c < 628; c++)
        {
            graphics1.DrawLine(penGraph, x0 + c - 2, (int)(y0 - (*(descriptionSignal + c - 2) - 130) / 1.2), x0 + c, (int)(y0 - (*(descriptionSignal + c) - 130) / 1.2));
        }

        graphics1.Dispose();
        return imageFile;
    }

    private Image GraphType3(Image imageFile, int trackBarValue)
    {
        int x0, y0;
        Graphics graphics1 = Graphics.FromImage(imageFile);

        x0 = 10;
        y0 = 120;

        DrawingCoordinateAxis(graphics1, x0, y0);

        // Drawing is the same again; here trackBarValue sets where the peak of the waveform falls.
        formationSingleOscillation.DescriptionSignal3(descriptionSignal, trackBarValue);
        for (int c = 2; c < 628; c++)
        {
            graphics1.DrawLine(penGraph, x0 + c - 2, (int)(y0 - (*(descriptionSignal + c - 2) - 130) / 1.2), x0 + c, (int)(y0 - (*(descriptionSignal + c) - 130) / 1.2));
        }

        graphics1.Dispose();
        return imageFile;
    }

    private Image GraphTypeSin(Image imageFile, int trackBarValue)
    {
        int x0, y0;
        Graphics graphics1 = Graphics.FromImage(imageFile);

        x0 = 10;
        y0 = 120;

        DrawingCoordinateAxis(graphics1, x0, y0);

        // The sine fill takes no parameter, so trackBarValue has no effect on this plot.
        formationSingleOscillation.DescriptionSignalSin(descriptionSignal);
        for (int c = 2; c < 628; c++)
        {
            graphics1.DrawLine(penGraph, x0 + c - 2, (int)(y0 - (*(descriptionSignal + c - 2) - 130) / 1.2), x0 + c, (int)(y0 - (*(descriptionSignal + c) - 130) / 1.2));
        }

        graphics1.Dispose();
        return imageFile;
    }

    public DrawingGraphics(int* inputDescriptionSignal)
    {
        formationSingleOscillation = new FormationSingleOscillation();

        // Only the pointer is kept: the buffer stays owned by the caller and is overwritten by
        // every plot call.
        descriptionSignal = inputDescriptionSignal;

        Color colorAxes = Color.Black, colorGrid = Color.FromArgb(150, 150, 150);
        penAxes = new Pen(colorAxes, 2);
        penGrid = new Pen(colorGrid, 1);

        Color colorGraph = Color.Red;
        penGraph = new Pen(colorGraph, 2);
    }

    /// <summary>
    /// Flags are tested in the order type1, type2, type3, typeSin, and the first true one wins;
    /// with none set the image comes back untouched.
    /// </summary>
    public Image DrawingGraphGivenType(Image imageFile, int trackBarValue, bool type1, bool type2, bool type3, bool typeSin)
    {
        if (type1)
        {
            return GraphType1(imageFile, trackBarValue);
        }
        else if (type2)
        {
            return GraphType2(imageFile, trackBarValue);
        }
        else if (type3)
        {
            return GraphType3(imageFile, trackBarValue);
        }
        else if (typeSin)
        {
            return GraphTypeSin(imageFile, trackBarValue);
        }
        else
        {
            return imageFile;
        }
    }

    /// <summary>
    /// Volume rise and decline are percentages of the 628-pixel width. Rise 25 and decline 10 give
    /// a rise ending at x 167, a flat top at full height up to x 575 (10 + 565.2, truncated), and a
    /// fall to x 638.
    /// </summary>
    public Image GraphVolume(Image imageFile, int volumeRise, int volumeDecline)
    {
        int x0, y0;
        Graphics graphics1 = Graphics.FromImage(imageFile);

        x0 = 10;
        y0 = 120;        

        // The white area is 102 pixels tall instead of 202, because nothing is drawn below the
        // axis here.
        graphics1.FillRectangle(Brushes.White, x0 + 1, y0 - 101, 628, 102);

        for (int cx = 157; cx <= 628; cx += 157)
        {
            for (int cy = -96; cy <= 0; cy += 4)
            {
                graphics1.DrawLine(penGrid, x0 + cx, y0 + cy, x0 + cx, y0 + cy - 2);
            }
        }

        for (int cy = -100; cy <= 0; cy += 50)
        {
            for (int cx = 4; cx <= 628; cx += 4)
            {
                graphics1.DrawLine(penGrid, x0 + cx, y0 + cy, x0 + cx - 2, y0 + cy);
            }
        }

        graphics1.DrawLine(penAxes, x0, y0 - 115, x0, y0);
        graphics1.DrawLine(penAxes, x0 - 1, y0 - 115, x0 - 1 + 5, y0 - 110);
        graphics1.DrawLine(penAxes, x0, y0 - 115, x0 - 5, y0 - 110);
        graphics1.DrawLine(penAxes, x0, y0, x0 + 643, y0);
        graphics1.DrawLine(penAxes, x0 + 643, y0, x0 + 638, y0 - 5);
        graphics1.DrawLine(penAxes, x0 + 643, y0, x0 + 638, y0 + 5);

        // A zero rise would give a vertical line on the y axis, so it is skipped and the flat top
        // starts right at the axis.
        if(volumeRise != 0 )
            graphics1.DrawLine(penGraph, x0, y0, (int)(x0 + 6.28 * volumeRise), y0 - 100);

        graphics1.DrawLine(penGraph, (int)(x0 + 6.28 * volumeRise), y0 - 100, (int)(x0 + 6.28 * (100 - volumeDecline)), y0 - 100);

        // Likewise, a zero decline skips the fall, so the flat top runs to x0 + 628 with no
        // falling edge.
        if(volumeDecline != 0 )
            graphics1.DrawLine(penGraph, (int)(x0 + 6.28 * (100 - volumeDecline)), y0 - 100, x0 + 628, y0);

        graphics1.Dispose();
        return imageFile;
    }
}
