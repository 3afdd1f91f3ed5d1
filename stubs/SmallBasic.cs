// Stand-in for the Small Basic library, on Windows Forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library;

public struct Primitive
{
    private float number;
    private Dictionary<float, Primitive> items;

    /// <summary>
    /// Holds only numbers, while Small Basic's Primitive can also hold text.
    /// </summary>
    public static implicit operator Primitive(float number) => new() { number = number };
    public static implicit operator float(Primitive value) => value.number;

    public static Primitive SetArrayValue(Primitive value, Primitive array, Primitive index)
    {
        (array.items ??= new())[index] = value;
        return array;
    }

    /// <summary>
    /// A missing index throws here, where Small Basic gives an empty value.
    /// </summary>
    public static Primitive GetArrayValue(Primitive array, Primitive index) => array.items[index];
}

public static class GraphicsWindow
{
    internal static readonly Form form = new() { StartPosition = FormStartPosition.Manual, BackgroundImage = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height) };
    private static readonly Graphics graphics = Graphics.FromImage(form.BackgroundImage);

    public static event Action MouseDown, MouseMove, MouseUp, KeyDown, KeyUp;

    static GraphicsWindow()
    {
        form.MouseDown += (s, e) => MouseDown();
        form.MouseMove += (s, e) => MouseMove();
        form.MouseUp += (s, e) => MouseUp();
        form.KeyDown += (s, e) => KeyDown();
        form.KeyUp += (s, e) => KeyUp();
    }

    public static int Height { set => form.Height = value; }
    public static int Width { set => form.Width = value; }
    public static int Top { set => form.Top = value; }
    public static Primitive MouseX => form.PointToClient(Cursor.Position).X;
    public static Primitive MouseY => form.PointToClient(Cursor.Position).Y;
    public static Color PenColor { get; set; }
    public static Color BrushColor { get; set; }
    public static Color BackgroundColor { set => form.BackColor = value; }

    public static Color GetRandomColor() => Color.FromArgb(255, Color.FromArgb(Math.random.Next()));

    public static void DrawLine(float x1, float y1, float x2, float y2)
    {
        graphics.DrawLine(new Pen(PenColor), x1, y1, x2, y2);
        form.Invalidate();
    }

    public static void FillTriangle(float x1, float y1, float x2, float y2, float x3, float y3)
    {
        graphics.FillPolygon(new SolidBrush(BrushColor), new PointF[] { new(x1, y1), new(x2, y2), new(x3, y3) });
        form.Invalidate();
    }
}

public static class Mouse
{
    public static bool IsLeftButtonDown => Control.MouseButtons.HasFlag(MouseButtons.Left);
}

public static class Math
{
    internal static readonly Random random = new();

    public static Primitive GetRandomNumber(Primitive max) => random.Next((int)max) + 1;
}

public static class TextWindow
{
    /// <summary>
    /// Runs the window's message loop until it closes, where Small Basic waits for a key only if
    /// the text window shows.
    /// </summary>
    public static void PauseIfVisible() => Application.Run(GraphicsWindow.form);
}
