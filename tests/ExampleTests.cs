using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using CharacterSelector.Scripts;
using UnityEngine;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ExampleTests
{
    // Starts the example on a new scene, feeds it the commands and returns all that it printed.
    static string Play(string commands, string platform = "Android")
    {
        EngineHost.Clear();
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader(commands));
        Example.Main(new[] { platform });
        return output.ToString();
    }

    static object LiveJavaReferences()
    {
        return typeof(AndroidJavaObject).GetField("live", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
    }

    [Fact]
    public void AdsStartUpSetsTheListenerInitialisesTheSdkAndHidesActivation()
    {
        string output = Play("show");
        Assert.Contains("SDK: listener set to SuperADSDK", output);
        Assert.Contains("SDK: initialised", output);
        Assert.Contains("Activation hidden", output);
    }

    [Fact]
    public void AdButtonsReachTheSdk()
    {
        string output = Play("click PlayVideo\nclick PlayInsVideo\nclick Banner");
        Assert.Contains("SDK: shown a video\nVideoAdsLoadSuccess\nVideoAdsCallBack", output);
        Assert.Contains("SDK: shown an interstitial", output);
        Assert.Contains("SDK: shown a banner", output);
        Assert.Equal(0, LiveJavaReferences());
    }

    [Fact]
    public void AdButtonsDoNothingOffAndroid()
    {
        Assert.DoesNotContain("SDK:", Play("click PlayVideo\nclick PlayInsVideo\nclick Banner", "LinuxPlayer"));
    }

    [Fact]
    public void IncreasemoneyAddsAHundredGoldACall()
    {
        Assert.Contains("Money active (0, 0, 0) Gold:300", Play("send ADManager Increasemoney\nsend ADManager Increasemoney\nsend ADManager Increasemoney\nshow"));
    }

    [Fact]
    public void DisableButtonAndActivationSwapTheTwoButtons()
    {
        string output = Play("send ADManager DisableButton\nshow\nclick PlayVideo\nclick Activation\nshow");
        Assert.Matches("(?s)PlayVideo hidden.*Activation active.*PlayVideo is hidden and can't be clicked.*PlayVideo active.*Activation hidden", output);
        Assert.DoesNotContain("SDK: shown a video", output);
    }

    [Fact]
    public void ShowMoreGameReachesTheSdk()
    {
        Assert.Contains("SDK: shown the more-games page", Play("send SuperADSDK ShowMoreGame"));
    }

    [Fact]
    public void PauseAndResumeReachTheSdk()
    {
        Assert.Matches("(?s)SDK: paused.*SDK: resumed", Play("pause\nresume"));
        Assert.Equal(0, LiveJavaReferences());
        Assert.DoesNotContain("SDK:", Play("pause\nresume", "LinuxPlayer"));
    }

    [Fact]
    public void CharacterButtonsShowTheChosenTypeOnly()
    {
        Assert.Matches("(?s)Warrior hidden.*Mage active.*Warrior active.*Mage hidden", Play("click MageButton\nshow\nclick WarriorButton\nshow"));

        CharacterManager.Instance.SetCurrentCharacterType("Rogue");
        Assert.NotNull(GameObject.Find("Warrior"));
        Assert.Null(GameObject.Find("Mage"));
    }

    [Fact]
    public void CreateButtonNamesTheChosenCharacterOnlyWithAName()
    {
        string output = Play("click CreateButton\nclick WarriorButton\nclick CreateButton\ntype NameInput Ayla\nclick CreateButton\nshow");
        Assert.Contains("Choose a character type before creating a character", output);
        Assert.Contains("Enter a name before creating a character", output);
        Assert.Contains("Warrior active (0, 0, 0) Warrior Ayla", output);
    }

    [Fact]
    public void TheSingletonIsReleasedOnQuitAndFoundAgain()
    {
        Play("quit");
        Assert.Null(typeof(SingletonBase<CharacterManager>).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
        Assert.Same(GameObject.Find("CharacterManager").GetComponent<CharacterManager>(), CharacterManager.Instance);
    }

    [Fact]
    public void TheDecalIsGoneAfterItsLifetime()
    {
        string[] shows = Play("wait 4.9\nshow\nwait 0.1\nshow").Split("ADManager active");
        Assert.Contains("Decal", shows[1]);
        Assert.DoesNotContain("Decal", shows[2]);
    }

    [Fact]
    public void ParticleHitsPutOutTheFireButNotTheWall()
    {
        string output = Play("spray Hose Wall\nshow\nspray Hose Fire\nspray Hose Fire\nshow");
        Assert.Matches(@"(?s)Fire active \(0, 0, 0\) playing.*Fire active \(0, 0, 0\) stopped", output);
        Assert.Single(Regex.Matches(output, "Fire is out"));
    }

    [Fact]
    public void TheCarIsForcedToTheCentre()
    {
        Assert.Contains("Car active (0, 0, 7)", Play("show"));
    }

    [Fact]
    public void UnreadableLinesAndUnknownNamesAreAnsweredAndPlayGoesOn()
    {
        string output = Play("bogus\nclick Nobody\nclick Banner");
        Assert.Contains("Can't read: bogus\nNo object is named Nobody\n", output);
        Assert.Contains("SDK: shown a banner", output);
    }
}
