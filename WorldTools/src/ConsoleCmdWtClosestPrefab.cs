/*
 * Console command "wtclosest" finds the nearest instance of a named prefab to the calling player.
 * It takes exactly one argument, the prefab name, and resolves the sender to a player entity. It
 * then asks the first chunk cluster's dynamic prefab decorator for the closest match to the
 * player's position and prints the found point with its distance.
 */
namespace WorldTools
{
    public class ConsoleCmdWtClosestPrefab : ConsoleCmdAbstract
    {
        public override string[] GetCommands()
        {
            return new [] { "wtclosest" };
        }

        public override string GetDescription()
        {
            return "Returns the location of the closest instance of the supplied prefab.";
        }

        public override string GetHelp()
        {
            return "/wtclosest <prefab_name>";
        }

        public override void Execute(System.Collections.Generic.List<string> _params, CommandSenderInfo _senderInfo)
        {
            if (_params.Count != 1)
            {
                SdtdConsole.Instance.Output("Invalid Parameter Count");
                return;
            }

            // The player is resolved from the sender's remote client info; if none comes back, the
            // command stops before any world lookup.
            var player = SDTM.PlayerUtils.GetEntityPlayer(_senderInfo.RemoteClientInfo);
            if (player == null)
            {
                SdtdConsole.Instance.Output("Could not Get Player Object");
                return;
            }
            var pos = player.GetPosition();
            // Starts at 0 and is overwritten by the search through its ref parameter.
            float dist = 0f;
            // The search runs on the first chunk cluster only. The player's x and z are passed as
            // the 2D map point. dist is filled in by reference.
            var result = GameManager.Instance.World.ChunkClusters[0].ChunkProvider.GetDynamicPrefabDecorator().GetClosestPOIToWorldPos(ref dist, new UnityEngine.Vector2(pos.x, pos.z), _params[0], -1);
            // Printed as "x,y(dist)", for example "120,-45(33.5)".
            SdtdConsole.Instance.Output(result.x + "," + result.y + "(" + dist + ")");
        }
    }
}
