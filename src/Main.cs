/*
 * Each frame, a click on the right thumbstick cycles the firing flags of a held gun and plays its
 * dry-fire sound as feedback. Only one gun changes per click, chosen by hand. The press is
 * edge-triggered through a single latch field that the thumbstick's release clears, so holding the
 * stick down changes the mode only once.
 */
using MelonLoader;
using ModThatIsNotMod;
using StressLevelZero.Props.Weapons;
using UnityEngine;

namespace ForceFireMode
{
    public class Main : MelonMod
    {
        /// <summary>
        /// Latch set on press and cleared on release, so a held click is not re-applied on every
        /// frame.
        /// </summary>
        bool thumb_click = false;

        //on update
        public override void OnUpdate()
        {
            // Only the right controller's thumbstick triggers a change, whichever hand holds the
            // gun.
            if (Player.rightController._thumbstickDown && thumb_click == false) { 
                thumb_click = true;
                Gun gun_in_left = Player.GetGunInHand(Player.leftHand);
                Gun gun_in_right = Player.GetGunInHand(Player.rightHand);

                // The left-hand gun takes priority; the right-hand gun is changed only when the
                // left hand holds none.
                if (gun_in_left != null)
                {
                    // Cycle: manual goes to automatic, automatic goes to neither flag set, and
                    // neither goes back to manual.
                    if (gun_in_left.isManual)
                    {
                        gun_in_left.isAutomatic = true;
                        gun_in_left.isManual = false;
                        gun_in_left.gunSFX.DryFire();
                        return;
                    }
                    else if (gun_in_left.isAutomatic)
                    {
                        gun_in_left.isAutomatic = false;
                        gun_in_left.isManual = false;
                        gun_in_left.gunSFX.DryFire();
                        return;
                    }
                    else if (!gun_in_left.isManual && !gun_in_left.isAutomatic)
                    {
                        gun_in_left.isManual = true;
                        gun_in_left.gunSFX.DryFire();
                        return;
                    }
                }
                else if (gun_in_right != null)
                {
                    // Same three-step cycle as the left-hand branch.
                    if (gun_in_right.isManual)
                    {
                        gun_in_right.isAutomatic = true;
                        gun_in_right.isManual = false;
                        gun_in_right.gunSFX.DryFire();
                        return;
                    }
                    else if (gun_in_right.isAutomatic)
                    {
                        gun_in_right.isAutomatic = false;
                        gun_in_right.isManual = false;
                        gun_in_right.gunSFX.DryFire();
                        return;
                    }
                    else if (!gun_in_right.isManual && !gun_in_right.isAutomatic)
                    {
                        gun_in_right.isManual = true;
                        gun_in_right.gunSFX.DryFire();
                        return;
                    }
                }
            }
            if (Player.rightController._thumbstickUp)
            {
                thumb_click = false;
            }
        }
    }
}
