/*
 * Tests Main's mode switching by setting the static Player hands and right thumbstick, then
 * calling OnUpdate once per simulated frame. Hold places the guns, Frame sets the stick for one
 * frame, and Click is a press then a release.
 */
using System;
using System.IO;
using ForceFireMode;
using ModThatIsNotMod;
using StressLevelZero.Props.Weapons;
using Xunit;

public class MainTests
{
    /// <summary>
    /// Each pair is (isManual, isAutomatic), and single has both flags off.
    /// </summary>
    static readonly (bool, bool) Manual = (true, false), Automatic = (false, true), Single = (false, false);
    /// <summary>
    /// xUnit builds a new instance per test, but Player is static, so each test sets both hands
    /// itself.
    /// </summary>
    readonly Main main = new Main();

    static (bool, bool) Mode(Gun gun) => (gun.isManual, gun.isAutomatic);

    static void Hold(Gun left, Gun right)
    {
        Player.leftHand.gun = left;
        Player.rightHand.gun = right;
    }

    void Frame(bool down)
    {
        Player.rightController._thumbstickDown = down;
        Player.rightController._thumbstickUp = !down;
        main.OnUpdate();
    }

    void Click()
    {
        Frame(true);
        Frame(false);
    }

    [Fact]
    public void ClicksCycleManualAutomaticSingleManualWithADryFireEach()
    {
        var sound = new StringWriter();
        Console.SetOut(sound);
        var gun = new Gun { isManual = true };
        Hold(gun, null);
        Click();
        Assert.Equal(Automatic, Mode(gun));
        Click();
        Assert.Equal(Single, Mode(gun));
        Click();
        Assert.Equal(Manual, Mode(gun));
        // Splitting on the phrase gives one more piece than matches, so three clicks must write
        // three dry-fire lines.
        Assert.Equal(3, sound.ToString().Split("dry fire").Length - 1);
    }

    [Fact]
    public void LeftHandWinsAndBothFlagsGoToAutomatic()
    {
        var left = new Gun { isManual = true, isAutomatic = true };
        var right = new Gun { isManual = true };
        Hold(left, right);
        Click();
        Assert.Equal(Automatic, Mode(left));
        Assert.Equal(Manual, Mode(right));
        // With the left hand empty, the right hand's gun changes.
        Hold(null, right);
        Click();
        Assert.Equal(Automatic, Mode(right));
    }

    [Fact]
    public void HeldStickChangesTheModeOnceUntilReleased()
    {
        var gun = new Gun { isManual = true };
        Hold(gun, null);
        Frame(true);
        Frame(true);
        Frame(true);
        Assert.Equal(Automatic, Mode(gun));
        // Releasing re-arms the stick, so the next press changes the mode again.
        Frame(false);
        Frame(true);
        Assert.Equal(Single, Mode(gun));
    }
}
