/*
 * Holds the mod's entry class and a holder that is created once and shared, whose single
 * PlayerSelections map every console command uses to look up a player's selections.
 */
using System.IO;
using SDTM.data;
using UnityEngine;
using File = UnityEngine.Windows.File;

namespace WorldTools
{
    public class API : ModApiAbstract
    {
    }


    public class WorldTools
    {
        private static WorldTools instance;
        public PlayerSelections playerSelections = new PlayerSelections();

        private WorldTools()
        {
        }

        public static WorldTools Instance
        {
            get
            {
                // This is built on first read, so later reads return the same object and the same
                // selections.
                if (instance == null)
                {
                    instance = new WorldTools();
                }
                return instance;
            }
        }
    }
}
