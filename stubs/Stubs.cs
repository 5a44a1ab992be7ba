// Stand-ins for MelonLoader, ModThatIsNotMod, the game's Gun and UnityEngine, which no registry serves:
// only the members the mod uses and what a host sets; DryFire() writes a line for the sound.
using System;
using StressLevelZero.Props.Weapons;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }
}

namespace MelonLoader
{
    public abstract class MelonMod
    {
        public virtual void OnUpdate()
        {
        }
    }
}

namespace StressLevelZero.Props.Weapons
{
    public class GunSFX : UnityEngine.MonoBehaviour
    {
        public void DryFire()
        {
            Console.WriteLine("dry fire");
        }
    }

    public class Gun : UnityEngine.MonoBehaviour
    {
        public bool isManual;
        public bool isAutomatic;
        public GunSFX gunSFX = new GunSFX();
    }
}

namespace ModThatIsNotMod
{
    public class Hand
    {
        public Gun gun;
    }

    public class Controller
    {
        public bool _thumbstickDown;
        public bool _thumbstickUp;
    }

    public static class Player
    {
        public static readonly Controller rightController = new Controller();
        public static readonly Hand leftHand = new Hand();
        public static readonly Hand rightHand = new Hand();

        public static Gun GetGunInHand(Hand hand)
        {
            return hand.gun;
        }
    }
}
