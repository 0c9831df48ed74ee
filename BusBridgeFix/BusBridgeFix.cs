/*
 * Runs the GTA library's island-unlock call again on every script tick, via the Tick handler.
 */
using System;
using GTA;

public class BusBridgeFix : Script {
    public BusBridgeFix() {
        Tick += BusBridgeFix_Tick;
    }

    private void BusBridgeFix_Tick(object sender, EventArgs e) {
        World.UnlockAllIslands();
    }
}
