// Stand-in for the GraphABC graphics unit, which no package registry serves: a Windows Forms
// window showing one canvas, with the two drawing calls that src/Program.cs makes.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace GraphABC
{
	public static class GraphABC
	{
		// Room for the field at 1..500, the text column from x 512 and the memory panel at
		// x 621..720. Every call locks it, as the program draws from its own thread.
		internal static readonly Bitmap Canvas = new Bitmap(730, 510);
		
		static GraphABC()
		{
			using (var g = Graphics.FromImage(Canvas))
				g.Clear(Color.White);
		}
		
		public static void SetPixel(int x, int y, Color color)
		{
			lock (Canvas)
				Canvas.SetPixel(x, y, color);
		}
		
		// Black text on white, its top left corner at (x, y). The white box is one pixel wider
		// than measured, as the drawn text reaches one pixel past it.
		public static void TextOut(int x, int y, string s)
		{
			lock (Canvas)
				using (var g = Graphics.FromImage(Canvas))
				{
					var size = g.MeasureString(s, Control.DefaultFont);
					g.FillRectangle(Brushes.White, x, y, size.Width + 1, size.Height);
					g.DrawString(s, Control.DefaultFont, Brushes.Black, x, y);
				}
		}
	}
	
	class Window : Form
	{
		public Window()
		{
			DoubleBuffered = true;
			ClientSize = GraphABC.Canvas.Size;
			Text = Application.ProductName;
			var timer = new System.Windows.Forms.Timer { Interval = 40, Enabled = true };
			timer.Tick += (sender, e) => Invalidate();
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			lock (GraphABC.Canvas)
				e.Graphics.DrawImageUnscaled(GraphABC.Canvas, 0, 0);
		}
	}
}

namespace GraphABCHelper_implementation______
{
	public static class GraphABCHelper_implementation______
	{
		public static void __InitModule__() { }
	}
}

namespace GraphABC_implementation______
{
	public static class GraphABC_implementation______
	{
		// Opens the window on a UI thread of its own, as the program's thread stays in its
		// drawing loop, and returns once the window is shown. Closing it ends the program.
		public static void __InitModule__()
		{
			var shown = new ManualResetEvent(false);
			var ui = new Thread(() =>
			{
				var window = new global::GraphABC.Window();
				window.Shown += (sender, e) => shown.Set();
				Application.Run(window);
				Environment.Exit(0);
			});
			ui.IsBackground = true;
			ui.SetApartmentState(ApartmentState.STA);
			ui.Start();
			shown.WaitOne();
		}
		
		public static void __FinalizeModule__() { }
	}
}
