using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests read what is on the (virtual) screen, so they must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Shows a control alone at the screen's top-left and reads its pixels back from the screen.</summary>
static class Ui
{
    public static Form Show(Control c)
    {
        var form = new Form { StartPosition = FormStartPosition.Manual, Location = Point.Empty, ClientSize = c.Size };
        form.Controls.Add(c);
        form.Show();
        Pump();
        return form;
    }

    // Lets paints and timer ticks run.
    public static void Pump()
    {
        for (int i = 0; i < 30; i++) { Application.DoEvents(); Thread.Sleep(10); }
    }

    public static Bitmap Shot(Control c, Action beforeShot = null)
    {
        Pump();
        beforeShot?.Invoke();
        var bitmap = new Bitmap(c.Width, c.Height);
        using (var g = Graphics.FromImage(bitmap))
            g.CopyFromScreen(c.PointToScreen(Point.Empty), Point.Empty, c.Size);
        return bitmap;
    }

    public static int Argb(this Bitmap b, int x, int y) => b.GetPixel(x, y).ToArgb();

    // Count of dark pixels in rows [top, bottom).
    public static int Ink(Bitmap b, int top, int bottom)
    {
        int n = 0;
        for (int y = top; y < bottom; y++)
            for (int x = 0; x < b.Width; x++)
                if (b.GetPixel(x, y).GetBrightness() < 0.5) n++;
        return n;
    }
}
