// Stand-in for SixLabors.ImageSharp.Drawing (not to be used here: its releases charge larger companies a fee).
// Only the member PosterGeneratorService calls: DrawText. SixLabors.Fonts lays the text out; the glyph
// outlines are flattened to line segments and filled in one colour with the non-zero rule, row by row.
using System;
using System.Collections.Generic;
using System.Numerics;
using SixLabors.Fonts;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace SixLabors.ImageSharp.Drawing.Processing
{
    public static class DrawTextExtensions
    {
        /// <summary>
        /// Unlike ImageSharp.Drawing, which anti-aliases by default and applies the context's
        /// drawing options, this fills only the pixels whose centres lie inside the outline, using
        /// the plain colour, so glyph edges come out jagged and options set on the context have no
        /// effect.
        /// </summary>
        public static IImageProcessingContext DrawText(this IImageProcessingContext source, string text, Font font, Color color, PointF location)
        {
            var outlines = new OutlineCollector();
            TextRenderer.RenderTextTo(outlines, text, new TextOptions(font) { Origin = location });
            if (outlines.Edges.Count == 0)
            {
                return source;
            }

            int left = int.MaxValue, top = int.MaxValue, right = int.MinValue, bottom = int.MinValue;
            foreach (var (a, b) in outlines.Edges)
            {
                left = Math.Min(left, (int)MathF.Floor(MathF.Min(a.X, b.X)));
                top = Math.Min(top, (int)MathF.Floor(MathF.Min(a.Y, b.Y)));
                right = Math.Max(right, (int)MathF.Ceiling(MathF.Max(a.X, b.X)));
                bottom = Math.Max(bottom, (int)MathF.Ceiling(MathF.Max(a.Y, b.Y)));
            }

            var pixel = color.ToPixel<Rgba32>();
            using var layer = new Image<Rgba32>(right - left + 1, bottom - top + 1);
            var crossings = new List<(float X, int Winding)>();
            for (int row = 0; row < layer.Height; row++)
            {
                float y = top + row + 0.5f;
                crossings.Clear();
                foreach (var (a, b) in outlines.Edges)
                {
                    if ((a.Y <= y) != (b.Y <= y))
                    {
                        crossings.Add((a.X + (y - a.Y) / (b.Y - a.Y) * (b.X - a.X), b.Y > a.Y ? 1 : -1));
                    }
                }
                crossings.Sort((p, q) => p.X.CompareTo(q.X));

                int winding = 0;
                for (int i = 0; i < crossings.Count - 1; i++)
                {
                    winding += crossings[i].Winding;
                    if (winding == 0)
                    {
                        continue;
                    }
                    int from = Math.Max(0, (int)MathF.Ceiling(crossings[i].X - 0.5f) - left);
                    int to = Math.Min(layer.Width - 1, (int)MathF.Ceiling(crossings[i + 1].X - 0.5f) - 1 - left);
                    for (int x = from; x <= to; x++)
                    {
                        layer[x, row] = pixel;
                    }
                }
            }

            return source.DrawImage(layer, new Point(left, top), 1f);
        }

        private sealed class OutlineCollector : IGlyphRenderer
        {
            private const int CurveSteps = 8;
            private Vector2 start;
            private Vector2 current;

            public List<(Vector2, Vector2)> Edges { get; } = new();

            public void MoveTo(Vector2 point)
            {
                start = current = point;
            }

            public void LineTo(Vector2 point)
            {
                if (point != current)
                {
                    Edges.Add((current, point));
                }
                current = point;
            }

            public void QuadraticBezierTo(Vector2 secondControlPoint, Vector2 point)
            {
                var from = current;
                for (int i = 1; i <= CurveSteps; i++)
                {
                    float t = (float)i / CurveSteps, u = 1 - t;
                    LineTo(u * u * from + 2 * u * t * secondControlPoint + t * t * point);
                }
            }

            public void CubicBezierTo(Vector2 secondControlPoint, Vector2 thirdControlPoint, Vector2 point)
            {
                var from = current;
                for (int i = 1; i <= CurveSteps; i++)
                {
                    float t = (float)i / CurveSteps, u = 1 - t;
                    LineTo(u * u * u * from + 3 * u * u * t * secondControlPoint + 3 * u * t * t * thirdControlPoint + t * t * t * point);
                }
            }

            public void EndFigure()
            {
                LineTo(start);
            }

            public void BeginFigure()
            {
            }

            public bool BeginGlyph(in FontRectangle bounds, in GlyphRendererParameters parameters) => true;

            public void EndGlyph()
            {
            }

            public void BeginText(in FontRectangle bounds)
            {
            }

            public void EndText()
            {
            }

            public TextDecorations EnabledDecorations() => TextDecorations.None;

            public void SetDecoration(TextDecorations textDecorations, Vector2 start, Vector2 end, float thickness)
            {
            }
        }
    }
}
