/*
 * Draws on a supplied Graphics after converting integer coordinates to graphic units. Negative
 * values are made positive and then divided by 15.4, so 154 becomes 10. The pen and font must be
 * set before drawing. A polyline is built with repeated AddPoint calls, and DrawLine then draws it
 * and empties the shared buffer.
 */
using System;
using System.Drawing;

namespace NorleRio
{
internal class Canvas  // class that handles a board (canvas) that we can paint on
{
    private Pen fPen;
    private Font fFont;
    Graphics g;
    PointF[] points = new PointF[0];
    float fxScale = 15.4f, fyScale = 15.4f;        // number of pixels per graphic unit

    public Canvas(Graphics graphics)
    {
        g = graphics;
    }

    public float xS(int i)           // scaleX
    { if (i < 0) i = -i; 
      return i/fxScale; } 

    public float yS(int i)           // scaleY
    {  if(i<0) i = -i;
       return i / fyScale; } 

    public Pen pen { set { fPen = value; } }

    public Font font { set { fFont = value; } }

    public float fontSize(int i)
    {
        if (i < 0) i = -i;
        // Magnitudes below 1, including zero, are raised to 1, so the result is never below 1/22.
        if (i < 1) i = 1;

        return i / 22.0f;
    } 

    public float penSize(int i)
    {
        if (i < 0) i = -i;
        if (i < 1) i = 1;

        return i / 14.0f;
    } 

    public void AddPoint(int x, int y)
    {
        Array.Resize(ref points, points.Length + 1);
        points[points.Length - 1] = new PointF(xS(x), yS(y));
    }

    public void DrawLine()
    {
        g.DrawLines(fPen, points);
        Array.Resize(ref points, 0);
    }

    public void RectScaled(int left, int top, int right, int bottom)
    {
        // The fifth point repeats the first so that DrawLines closes the outline. This local array
        // hides the shared buffer, leaving it untouched.
        PointF[] points = new PointF[5];

        points[0].X = xS(left);
        points[0].Y = yS(top);
        points[1].X = xS(right);
        points[1].Y = yS(top);
        points[2].X = xS(right);
        points[2].Y = yS(bottom);
        points[3].X = xS(left);
        points[3].Y = yS(bottom);
        points[4].X = xS(left);
        points[4].Y = yS(top);

        g.DrawLines(fPen, points);
    }

    public void FillRectScaled(int left, int top, int right, int bottom)
    {
        g.FillRectangle(fPen.Brush, xS(left), yS(top),
                                xS(right)-xS(left), yS(bottom)-yS(top));

    }

    public void DrawString(int x, int y, string Text)
    {
        g.DrawString(Text, fFont, Brushes.Black, new PointF(xS(x), yS(y)));
    }
}
}
