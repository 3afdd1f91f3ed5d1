/*
 * Drives the running program with real input from the xdotool command, then checks the window's
 * bitmap and colors. The program starts once for all tests, so drawings and colors carry over
 * between them.
 */
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using static Microsoft.SmallBasic.Library.GraphicsWindow;

public class ProgramTests
{
    static ProgramTests()
    {
        // Runs the program off the test thread, then gives the window three seconds to appear.
        Task.Run(_SmallBasicProgram._Main);
        Task.Delay(3000).Wait();
    }

    private static void User(string actions) => Process.Start("xdotool", actions + " sleep 0.5").WaitForExit();

    /// <summary>
    /// Scans the top-left 1000 by 1000 pixels, so index 1001 is column 1, row 1.
    /// </summary>
    private static int Count(Color color) => Enumerable.Range(0, 1000000).Count(i => ((Bitmap)form.BackgroundImage).GetPixel(i % 1000, i / 1000) == color);

    [Fact]
    public void StartOpensTheWindowAtTheTop() => Assert.Equal(new Rectangle(0, 0, 1500, 1000), form.Bounds);

    [Fact]
    public void DragDrawsLines()
    {
        var pen = PenColor;
        var background = form.BackColor;
        User("mousemove 700 300 mousedown 1 sleep 0.3 mousemove 300 500 mouseup 1");
        Assert.Equal(0, Count(pen));
        Assert.True(Count(PenColor) > 300);
        Assert.NotEqual(background, form.BackColor);
    }

    [Fact]
    public void KeyFillsATriangle()
    {
        var pen = PenColor;
        var background = form.BackColor;
        User("key a");
        Assert.NotEqual(pen, PenColor);
        Assert.True(Count(BrushColor) > 0);
        Assert.NotEqual(background, form.BackColor);
    }
}
