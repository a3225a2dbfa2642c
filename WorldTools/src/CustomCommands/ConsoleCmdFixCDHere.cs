/*
 * Reruns the chunk-density repair command at the caller's own position. It resolves the sender's
 * player entity, builds that command's argument list from the player's x and z plus "fix", and
 * passes the same sender on.
 */
using System.Collections.Generic;
using SDTM;

namespace WorldTools.CustomCommands
{
    public class ConsoleCmdFixCDHere : ConsoleCmdAbstract
    {
        public override string GetDescription()
        {
            return "Calls the FixChunkDensity Command using the Players Current Position";
        }

        public override string GetHelp()
        {
            return
@"fixchunkdensity";
        }

        public override string[] GetCommands()
        {
            return new string[]
            {
                "fixchunkdensity",
                "fcd"
            };
        }

        public override void Execute(List<string> _params, CommandSenderInfo _senderInfo)
        {
            EntityPlayer player = PlayerUtils.GetEntityPlayer(_senderInfo.RemoteClientInfo);
            // Stops when no player entity matches the sender, because the position is needed to
            // build the arguments.
            if (player == null)
            {
                SdtdConsole.Instance.Output("Could not Get Player Object");
                return;
            }
            ConsoleCmdRepairChunkDensity cmd = new ConsoleCmdRepairChunkDensity();
			UnityEngine.Vector3 pPos = player.GetPosition();
			List<string> parms = new List<string>();
			// Only x and z are passed and the height is dropped. float.ToString uses the current
			// culture's number format.
			parms.Add(pPos.x.ToString());
			parms.Add(pPos.z.ToString());
			parms.Add("fix");
			cmd.Execute(parms, _senderInfo);
        }


    }
}
