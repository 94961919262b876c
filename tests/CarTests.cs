using Xunit;

public class CarTests
{
    static string[] Run(params string[] args)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Program.Main(args);
        // Each frame prints one line, so splitting the trimmed output gives one string per
        // argument, in order.
        return output.ToString().Trim().Split('\n');
    }

    [Fact]
    public void DriveWorksOnlyOnTheGround()
    {
        string[] frames = Run(["D", "D", "D", "W", "W", "S", "W D", "Space", "air W D Space", .. Enumerable.Repeat("W", 300), ""]);
        // Field 3 of a line is the z part of the velocity with its closing bracket, so "0.50>"
        // becomes 0.5.
        float[] speeds = [.. frames.Select(f => float.Parse(f.Split(' ')[3][..^1]))];
        // Frames 2 to 7 are D, W, W, S, W D and Space.
        Assert.Equal([0, 0.5f, 1, 0.5f, 1, 0.9f], speeds[2..8]);
        Assert.Contains("forward <0.00, 0.00, 1.00>", frames[2]);
        Assert.Contains("forward <0.01, 0.00, 1.00>", frames[6]);
        // Frame 8 adds "air" to the keys of frame 7, so equal output shows the keys did nothing.
        Assert.Equal(frames[7], frames[8]);
        Assert.InRange(speeds.Max(), 20, 20.5f);
    }

    [Fact]
    public void ReleasingRFlipsUprightOneUnitHigherAndStopped()
    {
        string[] frames = Run("W D", "W D", "R", "", "air R", "air");
        Assert.NotEqual(frames[2], frames[3]);
        Assert.StartsWith("velocity <0.00, 0.00, 0.00> forward <0.00, 0.00, 1.00> position <0.00, 1.00, 0.00>", frames[3]);
        Assert.Contains("position <0.00, 2.00, 0.00>", frames[5]);
    }

    [Fact]
    public void CSwitchesChaseAndCockpit()
    {
        string[] frames = Run("C", "C", "", "C", "");
        Assert.Contains("camera <0.00, 1.30, 0.10>", frames[1]);
        Assert.Contains("camera <0.00, 4.00, -5.00>", frames[3]);
    }

    [Fact]
    public void RemoteCopyIgnoresKeysWithCameraOff()
    {
        // Distinct merges identical frames, and exactly one of them must end in False, the printed
        // camera flag.
        Assert.Single(Run("remote", "W D", "R", "").Distinct(), f => f.EndsWith("False"));
    }
}
