// Plays the host's part, the loader's and the game's: guns in the hands, then a frame a letter.
using System;
using ModThatIsNotMod;
using StressLevelZero.Props.Weapons;

var main = new ForceFireMode.Main();
Player.leftHand.gun = MakeGun(args[0]);
Player.rightHand.gun = MakeGun(args[1]);
foreach (char frame in args[2])
{
    Player.rightController._thumbstickDown = frame == 'd';
    Player.rightController._thumbstickUp = frame == 'u';
    main.OnUpdate();
    Console.WriteLine(frame + " " + Mode(Player.leftHand.gun) + " " + Mode(Player.rightHand.gun));
}

static Gun MakeGun(string mode)
{
    return mode == "none" ? null : new Gun { isManual = mode == "manual", isAutomatic = mode == "automatic" };
}

static string Mode(Gun gun)
{
    return gun == null ? "none" : gun.isManual ? "manual" : gun.isAutomatic ? "automatic" : "single";
}
