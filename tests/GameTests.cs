/*
 * Starts the game's entry point on a background thread, then sets Small Basic statics directly to
 * check how keys set the heading and how hits change the speed.
 */
using Microsoft.SmallBasic.Library;
using System.Threading;
using Xunit;

public class GameTests
{
    static GameTests()
    {
        // The loop after this waits until the game moves the turtle off the stub's starting Y of
        // 240.
        new Thread(() => typeof(Turtle).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] })) { IsBackground = true }.Start();
        while (Turtle.Y == 240) Thread.Sleep(10);
    }

    [Fact]
    public void KeysSetHeading()
    {
        foreach (var (key, angle) in new[] { ("Left", -90), ("S", 180), ("Space", 180), ("D", 90), ("Up", 0) })
        {
            GraphicsWindow.LastKey = key;
            GraphicsWindow.KeyDown();
            Assert.Equal(angle, Turtle.Angle);
        }
    }

    [Fact]
    public void LandingInSquareSpeedsUp()
    {
        Turtle.Speed = 8;
        Turtle.Angle = 0;
        for (var hit = 0; hit < 2; hit++)
        {
            var straw = GraphicsWindow.ShapeList[0].Bounds;
            Turtle.X = straw.X + 5;
            Turtle.Y = straw.Y + 40;
            // At Angle 0 the turtle's Y decreases, so this waits until the turtle passes the
            // shape's top, for at most about 5 seconds (100 × 50 ms).
            for (var i = 0; i < 100 && Turtle.Y > straw.Y; i++) Thread.Sleep(50);
            Assert.Equal(9, Turtle.Speed);
        }
    }
}
