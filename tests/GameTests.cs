using Microsoft.SmallBasic.Library;
using System.Threading;
using Xunit;

public class GameTests
{
    static GameTests()
    {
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
        var speed = Turtle.Speed;
        Turtle.Angle = 0;
        Turtle.X = 205;
        Turtle.Y = 240;
        for (var i = 0; i < 100 && Turtle.Speed == speed; i++) Thread.Sleep(50);
        Assert.Equal(speed + 1, Turtle.Speed);
    }
}
