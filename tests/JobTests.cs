using System.Diagnostics;
using Xunit;

public class JobTests
{
    static string[] Run(string flags, string input)
    {
        var process = Process.Start(new ProcessStartInfo("dotnet", "Game.dll " + flags) { RedirectStandardInput = true, RedirectStandardOutput = true });
        process.StandardInput.Write(input);
        process.StandardInput.Close();
        return process.StandardOutput.ReadToEnd().Split('\n');
    }

    [Theory]
    [InlineData("-start-host", "HOST")]
    [InlineData("-start-server", "SERVER")]
    [InlineData("", "CLIENT")]
    [InlineData("-start-server -start-host", "SERVER")]
    public void StartsInTheRoleOfItsFirstFlag(string flags, string role)
    {
        Assert.Equal(new[] { "----------------------------Dentro come " + role, "IPV4 : 127.0.0.1", "PORT : 7777", "" }, Run(flags, ""));
    }

    [Theory]
    [InlineData("-start-host", 1)]
    [InlineData("-start-server", 0)]
    public void CountsPlayersOnline(string flags, int count)
    {
        Assert.Equal("Player Online: " + count, Run(flags, "\n")[3]);
    }

    [Fact]
    public void WalksToTheClickAndStopsForChat()
    {
        var lines = Run("-start-host", "click 3 4\n\n\nclick 0 0\nhello\n");
        // Speed 2 over 50 frames of 0.02 seconds covers 2 units toward (3, 4), which is 5 away, so
        // the player gets 2/5 of the way: (1.2, 1.6).
        Assert.Equal("0 (1.20, 1.60, 0.00)", lines[4]);
        Assert.Equal("0 (3.00, 4.00, 0.00)", lines[8]);
        Assert.Equal("0 (1.78, 2.37, 0.00) hello", lines[12]);
    }

    [Fact]
    public void ShowsOneBubbleForFourSeconds()
    {
        var lines = Run("-start-host", "hello\n<b>hi</b>\n\n\n\n\nagain\n");
        Assert.EndsWith(") hello", lines[4]);
        Assert.EndsWith(") <b>hi</b>", lines[6]);
        Assert.Equal(lines[6], lines[12]);
        Assert.EndsWith(")", lines[14]);
        Assert.EndsWith(") again", lines[16]);
    }
}
