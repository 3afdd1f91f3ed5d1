/*
 * Lets the user draw freehand lines, colored triangles and color changes in a 1500 by 1000 window.
 * Pressing the mouse records the pointer position in locx and locy and picks a random pen color.
 * Moving with the left button down draws segments from that stored point. Releasing the mouse or a
 * key recolors the background, and releasing a key also fills a random triangle.
 */
using System;
using Microsoft.SmallBasic.Library;
using Microsoft.SmallBasic.Library.Internal;

#pragma warning disable
internal sealed class _SmallBasicProgram
{
    private static Primitive locx;

    private static Primitive x;

    private static Primitive tricor;

    private static Primitive r;

    private static Primitive locy;

    private static Primitive y;

    internal static void _Main()
    {
        SmallBasicApplication.BeginProgram();
        GraphicsWindow.Height = 1000;
        GraphicsWindow.Width = 1500;
        GraphicsWindow.Top = 0;
        // These handlers fire only after setup, so loc's press point seeds the first segment of
        // each drag.
        GraphicsWindow.MouseDown += loc;
        GraphicsWindow.MouseMove += draw;
        GraphicsWindow.MouseUp += colorchange;
        GraphicsWindow.KeyDown += pencolor;
        GraphicsWindow.KeyUp += placetriangle;
        GraphicsWindow.PenColor = GraphicsWindow.GetRandomColor();
        TextWindow.PauseIfVisible();
        SmallBasicApplication.EndProgram();
    }
    
    internal static void loc()
    {
        locx = GraphicsWindow.MouseX;
        locy = GraphicsWindow.MouseY;
        GraphicsWindow.PenColor = GraphicsWindow.GetRandomColor();
    }
    
    internal static void draw()
    {
        x = GraphicsWindow.MouseX;
        y = GraphicsWindow.MouseY;
        if (Mouse.IsLeftButtonDown)
        {
            GraphicsWindow.DrawLine(locx, locy, x, y);
        }
        
        // The stored point moves even when no button is held, so each segment joins the previous
        // one into a continuous path.
        locx = x;
        locy = y;
    }
    
    internal static void pencolor()
    {
        GraphicsWindow.PenColor = GraphicsWindow.GetRandomColor();
    }
    
    internal static void placetriangle()
    {
        // r is static and shared, so it must be reset before every fill of tricor.
        r = 1;
        while (r <= 6)
        {
            // Six random values from 1 to 1000 fill slots 1 to 6 as x1,y1,x2,y2,x3,y3; x is capped
            // at 1000 although the window is 1500 wide, so triangles stay in the left two thirds.
            tricor = Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Math.GetRandomNumber(1000), tricor, r);
            r = (r + 1);
        }
        
        GraphicsWindow.BrushColor = GraphicsWindow.GetRandomColor();
        GraphicsWindow.FillTriangle(Primitive.GetArrayValue(tricor, 1), Primitive.GetArrayValue(tricor, 2), Primitive.GetArrayValue(tricor, 3), Primitive.GetArrayValue(tricor, 4), Primitive.GetArrayValue(tricor, 5), Primitive.GetArrayValue(tricor, 6));
        GraphicsWindow.BackgroundColor = GraphicsWindow.GetRandomColor();
    }
    
    internal static void colorchange()
    {
        GraphicsWindow.BackgroundColor = GraphicsWindow.GetRandomColor();
    }
}
#pragma warning restore
