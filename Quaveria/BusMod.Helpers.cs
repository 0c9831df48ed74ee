/*
 * Helpers that end the mod's bomb, frenzy and race modes, and that turn screen fractions into
 * pixel sizes. Each end method shows a message for 5000 ms and clears the shared flags that keep
 * its mode running. The bomb ends either by exploding the player's current vehicle or by paying
 * DisarmReward.
 */
using System.Windows.Forms;
using GTA; //Import base namespace from ScriptHookDotNet
using GTA.Native; // Not required

namespace Quaveria
{
    public partial class BusMod : Script // Our class must inherit from the parent class "Script"
    {
        private void ExplodeVehicle() // This function has no return value, the "void" keyword means that it will do something but not return anything specific
        {
            Vehicle v = Player.Character.CurrentVehicle;
            v.Explode();

            Game.DisplayText("KAAABOOOOOOOMMMMMM!!!!  Unlucky you didnt make it", 5000);
            // Both flags are cleared together; DeactivateBomb clears the same pair, so the bomb
            // mode ends the same way whichever path finishes it.
            Bomb_Armed = false;
            App1_On = false;

        }


        private void DeactivateBomb()
        {
            Game.DisplayText("Well Done!! You Have Succesfully Deactivated The Device", 5000);
            // The reward is added to the current balance rather than replacing it.
            Player.Money += DisarmReward;
            Bomb_Armed = false;
            App1_On = false;
        }


        private void EndFrenzy()
        {
            Vehicle v = Player.Character.CurrentVehicle;
            Game.DisplayText("Frenzy Ended Driving Too Slow", 5000);
            // Turning off the hazard lights and clearing the wanted level undoes what the frenzy
            // left on the vehicle and the player.
            v.HazardLightsOn = false;
            Player.WantedLevel = 0;
            Frenzy_On = false;
            App2_On = false;
            
        }

        private void Finished()
        {
            Vehicle v = Player.Character.CurrentVehicle;
            // Each driver has event reactions blocked and its tasks cleared before it is released,
            // and its car is released along with it.
            pedDriver1.BlockPermanentEvents = true;
            pedDriver1.Task.ClearAllImmediately();
            pedDriver1.NoLongerNeeded();
            veh1.NoLongerNeeded();

            pedDriver2.BlockPermanentEvents = true;
            pedDriver2.Task.ClearAllImmediately();
            pedDriver2.NoLongerNeeded();
            veh2.NoLongerNeeded();

            pedDriver3.BlockPermanentEvents = true;
            pedDriver3.Task.ClearAllImmediately();
            pedDriver3.NoLongerNeeded();
            veh3.NoLongerNeeded();

            v.NoLongerNeeded();

            // Every per-race flag and RaceOn are cleared, so no race stays active, whichever one
            // was running.
            Race1_On = false;
            Race2_On = false;
            Race3_On = false;
            Race4_On = false;
            Race5_On = false;
            Race6_On = false;
            Race7_On = false;
            Race8_On = false;
            Race9_On = false;
            Race10_On = false;
            RaceOn = false;
        }

        /// <summary>
        /// bvert picks the axis: true scales the height, false the width. For example, 0.5 on a
        /// screen 720 pixels high gives 360.
        /// </summary>
        private float GetResF(float inRes, bool bvert)
        {
            if (bvert)
            {
                return Game.Resolution.Height * inRes;
            }
            else
            {
                return Game.Resolution.Width * inRes;
            }
        }
    }
}
