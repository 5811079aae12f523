/*
 * Draws and fills rounded rectangles on a Graphics with anti-aliasing. The public overloads build
 * a closed GraphicsPath through GenerateRoundedRectangle. That method falls back to a plain
 * rectangle for a non-positive radius and to GenerateCapsule when the corner arcs would meet. The
 * smoothing mode is switched for the single draw or fill call and then restored, and the path is
 * disposed.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RENMETIX.Milestone.ManagementPlugin.Utils
{
	public static class GraphicsExtension
	{
		static private GraphicsPath GenerateRoundedRectangle(this Graphics graphics, RectangleF rectangle, float radius)
		{
			var path = new GraphicsPath();

			// A zero or negative radius gives square corners.
			if (radius <= 0.0F)
			{
				path.AddRectangle(rectangle);
				path.CloseFigure();
				return path;
			}

			// When the radius reaches half the shorter side, the corner arcs would meet or
			// overlap, so a capsule is drawn instead. For example, 100×40 with a radius of 20 or
			// more becomes a capsule, while a radius of 10 gives 20×20 corner arcs.
			if (radius >= (Math.Min(rectangle.Width, rectangle.Height) / 2.0))
			{
				return GenerateCapsule(graphics, rectangle);
			}

			// Calculate the arc points
			var diameter = (radius * 2f);
			// One square arc box of the diameter is moved from corner to corner. AddArc joins each
			// arc to the previous one with a straight line, and these lines form the edges.
			var bounds = new SizeF(diameter, diameter);
			var arc = new RectangleF(rectangle.Location, bounds);

			// top left arc
			path.AddArc(arc, 180, 90);

			// top right arc
			arc.X = rectangle.Right - diameter;
			path.AddArc(arc, 270, 90);

			// bottom right arc
			arc.Y = rectangle.Bottom - diameter;
			path.AddArc(arc, 0, 90);

			// bottom left arc 
			arc.X = rectangle.Left;
			path.AddArc(arc, 90, 90);

			path.CloseFigure();
			return path;
		}

		static private GraphicsPath GenerateCapsule(this Graphics graphics, RectangleF baseRect)
		{
			float diameter;
			GraphicsPath path = new GraphicsPath();
			try
			{
				RectangleF arc;
				// The ends are half-circles whose diameter equals the shorter side. A 100×40
				// rectangle gives a 40-wide left arc starting at 90° and a right arc starting at
				// 270°, each sweeping 180°, joined by the long straight sides.
				if (baseRect.Width > baseRect.Height)
				{
					// Horizontal capsule
					diameter = baseRect.Height;
					var sizeF = new SizeF(diameter, diameter);
					arc = new RectangleF(baseRect.Location, sizeF);
					path.AddArc(arc, 90, 180);
					arc.X = baseRect.Right - diameter;
					path.AddArc(arc, 270, 180);
				}
				else if (baseRect.Width < baseRect.Height)
				{
					// Vertical capsule
					diameter = baseRect.Width;
					var sizeF = new SizeF(diameter, diameter);
					arc = new RectangleF(baseRect.Location, sizeF);
					path.AddArc(arc, 180, 180);
					arc.Y = baseRect.Bottom - diameter;
					path.AddArc(arc, 0, 180);
				}
				else
				{
					// Circle
					path.AddEllipse(baseRect);
				}
			}
			catch
			{
				// Any exception while building the arcs falls back to an ellipse in the same
				// bounds, and the finally block closes the figure either way.
				path.AddEllipse(baseRect);
			}
			finally
			{
				path.CloseFigure();
			}

			return path;
		}

		public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, float x, float y, float width, float height, float radius)
		{
			var rectangle = new RectangleF(x, y, width, height);
			var path = GenerateRoundedRectangle(graphics, rectangle, radius);
			// The smoothing mode is saved and restored, so the caller's Graphics setting is
			// unchanged after the call.
			var state = graphics.SmoothingMode;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			graphics.DrawPath(pen, path);
			graphics.SmoothingMode = state;
			path.Dispose();
		}

		public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, int x, int y, int width, int height, int radius)
		{
			// Integer arguments are converted to float and drawn by the float overload.
			DrawRoundedRectangle(graphics, pen, Convert.ToSingle(x), Convert.ToSingle(y), Convert.ToSingle(width), Convert.ToSingle(height), Convert.ToSingle(radius));
		}

		public static void FillRoundedRectangle(this Graphics graphics, Brush brush, float x, float y, float width, float height, float radius)
		{
			var rectangle = new RectangleF(x, y, width, height);
			var path = GenerateRoundedRectangle(graphics, rectangle, radius);
			var state = graphics.SmoothingMode;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			graphics.FillPath(brush, path);
			graphics.SmoothingMode = state;
			path.Dispose();
		}

		public static void FillRoundedRectangle(this Graphics graphics, Brush brush, int x, int y, int width, int height, int radius)
		{
			FillRoundedRectangle(graphics, brush, Convert.ToSingle(x), Convert.ToSingle(y), Convert.ToSingle(width), Convert.ToSingle(height), Convert.ToSingle(radius));
		}
	}
}
