using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static StartApp.StartAppWrapper;

public class Tests
{
    // Runs the guide on pages A, B, C from a clean state: its lines, and the taps left unread.
    static (string[] lines, string unread) Run(string ads, string taps)
    {
        adReady = adShowing = Application.quitCalled = false;
        var input = new StringReader(taps.Replace(' ', '\n'));
        var output = new StringWriter();
        Console.SetIn(input);
        Console.SetOut(output);
        Program.Main(new[] { ads, "A", "B", "C" });
        return (output.ToString().TrimEnd().Split('\n'), input.ReadToEnd());
    }

    [Fact]
    public void ArrowsTurnPagesWithinTheEnds()
    {
        Assert.Equal(new[] { "start panel", "page 1: A", "page 1: A", "page 2: B", "page 3: C", "page 3: C", "page 2: B" },
            Run("no-ads", "1 start left right right right left").lines);
    }

    [Fact]
    public void BannerThenAnInterstitialAfterEachDelay()
    {
        // The delay is 5 to 9 seconds; a page-turn interstitial may come first.
        Assert.Equal(new[] { "ad: banner at BOTTOM", "ad: splash", "page 1: A", "page 1: A", "page 1: A", "ad: interstitial", "page 1: A", "ad: interstitial" },
            Run("ads", "start start 4 5 9").lines.SkipWhile(line => line == "ad: interstitial").Take(8));
    }

    [Fact]
    public void BackClosesTheShowingAdThenQuits()
    {
        Assert.Equal("right", Run("ads", "start 10 back back right").unread);
    }
}
