// Stand-in for the Small Basic library, drawn with Windows Forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
    public delegate void SmallBasicCallback();

    public class Primitive
    {
        public Rectangle Bounds;
        public Brush Brush;
    }

    public static class GraphicsWindow
    {
        public static SmallBasicCallback KeyDown;
        public static string LastKey, BrushColor;
        /// <summary>
        /// Fixed here, unlike Small Basic, where the window's Width and Height can be set.
        /// </summary>
        public const int Width = 640, Height = 480;
        public static List<Primitive> ShapeList = new List<Primitive>();

        static GraphicsWindow()
        {
            new Thread(() =>
            {
                var form = new Form { ClientSize = new Size(Width, Height) };
                new System.Windows.Forms.Timer { Interval = 30, Enabled = true }.Tick += (s, e) => form.Invalidate();
                form.Paint += (s, e) =>
                {
                    foreach (var shape in ShapeList) e.Graphics.FillRectangle(shape.Brush, shape.Bounds);
                    e.Graphics.FillEllipse(Brushes.Green, (float)Turtle.X - 4, (float)Turtle.Y - 4, 8, 8);
                };
                form.KeyDown += (s, e) => { LastKey = e.KeyCode.ToString(); KeyDown(); };
                Application.Run(form);
                Environment.Exit(0);
            }).Start();
        }
    }

    public static class Shapes
    {
        public static Primitive AddRectangle(int width, int height)
        {
            var shape = new Primitive { Bounds = new Rectangle(0, 0, width, height), Brush = new SolidBrush(Color.FromName(GraphicsWindow.BrushColor)) };
            GraphicsWindow.ShapeList.Add(shape);
            return shape;
        }

        public static void Move(Primitive shape, int x, int y)
        {
            shape.Bounds.Location = new Point(x, y);
        }
    }

    public static class Turtle
    {
        public static double X = 320, Y = 240, Angle;
        public static int Speed = 5;

        public static void Move(int distance)
        {
            X += distance * Math.Sin(Angle * Math.PI / 180);
            Y -= distance * Math.Cos(Angle * Math.PI / 180);
            if (Speed < 10) Thread.Sleep(500 / Speed);
        }

        /// <summary>
        /// Empty here, unlike Small Basic, where PenUp stops the turtle drawing a line as it moves.
        /// </summary>
        public static void PenUp() { }
    }
}
