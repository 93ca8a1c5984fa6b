using Microsoft.SmallBasic.Library;
using System;

namespace TortuleGame
{
    /// <summary>
    /// Game loop and key handling for a turtle that moves on its own; arrow or WASD keys set its
    /// heading, and touching the red square moves the square and adds one to the turtle's speed, up to 9.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            
            // Key presses only change Turtle.Angle; the endless loop below keeps moving the turtle
            // in that direction.
            GraphicsWindow.KeyDown += GraphicsWindow_KeyDown;
            Turtle.PenUp();
            GraphicsWindow.BrushColor = "red";
            Primitive straw = Shapes.AddRectangle(10, 10);
            int strawx = 200;
            int strawy = 200;
            Shapes.Move(straw, strawx, strawy);
            Random random = new Random();
            while (true)
            {
                Turtle.Move(10);
                // Hit test checks only the turtle's position against the 10x10 square, so it
                // counts only when the turtle lands inside after a 10-unit step.
                if (Turtle.X >= strawx && Turtle.X <= strawx+10 && Turtle.Y >= strawy && Turtle.Y <= strawy+10)
                {
                    strawx = random.Next(0, (int)GraphicsWindow.Width);
                    strawy = random.Next(0, (int)GraphicsWindow.Height);
                    Shapes.Move(straw, strawx, strawy);
                    Turtle.Speed = Math.Min((int)Turtle.Speed + 1, 9);
                }
                
            }

        }

        private static void GraphicsWindow_KeyDown()
        {
            if (GraphicsWindow.LastKey == "Up" || GraphicsWindow.LastKey == "W")
            {
                Turtle.Angle = 0;
            }
            if (GraphicsWindow.LastKey == "Down" || GraphicsWindow.LastKey == "S")
            {
                Turtle.Angle = 180;
            }
            if (GraphicsWindow.LastKey == "Left" || GraphicsWindow.LastKey == "A")
            {
                Turtle.Angle = -90;
            }
            if (GraphicsWindow.LastKey == "Right" || GraphicsWindow.LastKey == "D")
            {
                Turtle.Angle = 90;
            }
        }
    }
}
