/*
 * Keeps one selection-data object per player, keyed by Steam ID. The object is created the first
 * time a player is looked up, so later commands see the same regions and history for as long as
 * this instance lives.
 */
using System.Collections.Generic;
using SDTM;
using SDTM.data;
using UnityEngine;

namespace WorldTools
{
    public class PlayerSelections
    {
        private Dictionary<string, global::WorldTools.data.PlayerSelections> selections = new Dictionary<string, global::WorldTools.data.PlayerSelections>();

        public global::WorldTools.data.PlayerSelections this[EntityPlayer player]
        {
            get
            {
                string steamId = PlayerUtils.GetSteamID(player.entityId.ToString());
                // When no Steam ID resolves for the entity id, the indexer returns null and stores
                // nothing.
                if (string.IsNullOrEmpty(steamId))
                {
                    return null;
                }
                if (selections.ContainsKey(steamId))
                {
                    return selections[steamId];
                }
                // The new object is only constructed, not loaded from disk. Its regions start
                // empty.
                global::WorldTools.data.PlayerSelections selection =
                    new global::WorldTools.data.PlayerSelections(player);
                selections.Add(steamId, selection);
                return selection;
            }
        }
    }
}
