/*
 * Console command that finds one block position in one of three ways and prints what BlockUtils
 * reports there. Execute first checks how many values were given, then picks a branch. No value or
 * one value looks up a player through PlayerUtils. A leading "?" with four values adds offsets to
 * the sender's position. Any other three or four values are parsed as coordinates. Every branch
 * either fills x, y and z or writes a message and returns, so the read at the end only runs with
 * all three set.
 */
using System.Collections.Generic;
using SDTM;
using UnityEngine;

namespace WorldTools.CustomCommands
{
    /// <summary>
    /// Prints the coordinates, block name and block value of one position. The position comes from
    /// a player, from an offset from the sender, or from absolute coordinates.
    /// </summary>
    public class GetBlock : ConsoleCmdAbstract
    {

        public override string GetDescription()
        {
            return "Returns the ID of the block at the specified position";
        }

        public override string GetHelp()
        {
            return
@"Usage: 
getblock <x> <y> <z>
    Gets the ID of the block at the specified position
getblock <playerName>
    Gets the ID of the block the player is standing on";
        }

        public override string[] GetCommands()
        {
            return new string[]
            {
                "getblock",
                "getblock"
            };
        }

        public override void Execute(List<string> _params, CommandSenderInfo _senderInfo)
        {
            // Only 0, 1, 3 or 4 values are accepted.
            if (_params.Count != 0 && _params.Count != 1 && _params.Count != 3 && _params.Count != 4)
            {
                SdtdConsole.Instance.Output("Invalid Parameter Count");
                return;
            }

            int x;
            int y;
            int z;

            // With no values the sender's own name is used, with one value the named player. The
            // position is taken from GetBlockPlayerLookingAtPos for that player.
            if (_params.Count == 0 || _params.Count == 1)
            {
                string pName;
                if (_params.Count == 0)
                {
                    // Without RemoteClientInfo there is no name to fall back on, so a call with no
                    // values stops here.
                    if (_senderInfo.RemoteClientInfo == null)
                    {
                        SdtdConsole.Instance.Output("Could not Get Player Object");
                        return;
                    }
                    pName = _senderInfo.RemoteClientInfo.playerName;
                }
                else
                {
                    pName = _params[0];
                }
                EntityPlayer player = PlayerUtils.GetEntityPlayer(pName);
                if (player == null)
                {
                    SdtdConsole.Instance.Output("Could not Get Player Object");
                    return;
                }

                // The coordinates come from GetBlockPlayerLookingAtPos, not from the player's own
                // position.
                Vector3i blockPos = PlayerUtils.GetBlockPlayerLookingAtPos(player);
                x = blockPos.x;
                y = blockPos.y;
                z = blockPos.z;
            } 
            else if ( _params[0].Equals("?"))
            {
                // A leading "?" with only three values is rejected here, because the offsets need
                // positions 1 to 3.
                if (_params.Count != 4)
                {
                    SdtdConsole.Instance.Output("Invalid Parameter Count");
                    return;
                }
                // Here the player is found from the sender's RemoteClientInfo, not from a name.
                EntityPlayer sender = PlayerUtils.GetEntityPlayer(_senderInfo.RemoteClientInfo);
                if (sender == null)
                {
                    SdtdConsole.Instance.Output("Could not Get Player Object");
                    return;
                }
                Vector3i pPos = new Vector3i(sender.position.x, sender.position.y, sender.position.z);
                x = pPos.x;
                y = pPos.y;
                z = pPos.z;
                int offX;
                int offY;
                int offZ;
                // The offsets are parsed in order, and the first one that fails is reported by its
                // position, counting the "?" as 1.
                if (!int.TryParse(_params[1], out offX))
                {
                    SdtdConsole.Instance.Output("Invalid Parameter - 2");
                    return;
                }

                if (!int.TryParse(_params[2], out offY))
                {
                    SdtdConsole.Instance.Output("Invalid Parameter - 3");
                    return;
                }

                if (!int.TryParse(_params[3], out offZ))
                {
                    SdtdConsole.Instance.Output("Invalid Parameter - 4");
                    return;
                }

                // For example, a converted position of (100, 64, -20) with "? 2 -1 5" gives
                // 102,63,-15.
                x += offX;
                y += offY;
                z += offZ;
            }
            else
            {
                // Otherwise the three values are absolute coordinates.
                if (!int.TryParse(_params[0], out x))
                {
                    SdtdConsole.Instance.Output("Invalid Parameter - 1");
                    return;
                }

                if (!int.TryParse(_params[1], out y))
                {
                    SdtdConsole.Instance.Output("Invalid Parameter - 2");
                    return;
                }

                // Only the first three values are read on this path, so with four values the last
                // one is ignored.
                if (!int.TryParse(_params[2], out z))
                {
                    SdtdConsole.Instance.Output("Invalid Parameter - 3");
                    return;
                }
            }

            
            
            
            // The block is read once, and the same value supplies both the name and the printed
            // value.
            BlockValue block = BlockUtils.GetBlock(x, y, z);
            
            string line = string.Empty;
            // Output has the form "x,y,z - name - value", for example "10,64,-3 - name - value".
            line += x + "," + y + "," + z + " - " + BlockUtils.GetBlockName(block) + " - " + block;
            SdtdConsole.Instance.Output(line);

        }



    }
}
