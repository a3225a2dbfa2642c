/*
 * Places one block, given by name or id, at a world position that is either absolute or relative
 * to the caller. Execute checks the argument count, parses three integers into a target, and
 * passes the target and the block text to BlockUtils.SetBlock, then reports whether that
 * succeeded. A leading "?" switches to relative mode, where the three numbers are offsets added to
 * the caller's position.
 */
using System.Collections.Generic;
using SDTM;
using UnityEngine;

namespace WorldTools.CustomCommands
{
    public class SetBlock : ConsoleCmdAbstract
    {

        public override string GetDescription()
        {
            return "Sets the value of a World Block";
        }

        public override string GetHelp()
        {
            return
@"Usage: 
setblock [?] <x> <y> <z> <blockNameOrId>
    Sets the block at position x,y,z to the block supplied";
        }

        public override string[] GetCommands()
        {
            return new string[]
            {
                "setblock",
                "setblock"
            };
        }

        public override void Execute(List<string> _params, CommandSenderInfo _senderInfo)
        {
            // Four arguments mean absolute x y z and a block. Five mean "?", three offsets and a
            // block.
            if (_params.Count != 4 && _params.Count != 5)
            {
                SdtdConsole.Instance.Output("Invalid Parameter Count");
                return;
            }
            // In the five-argument form the first word must be exactly "?". Any other word is
            // rejected before anything is parsed.
            if (_params.Count == 5 && _params[0] != "?")
            {
                SdtdConsole.Instance.Output("SetBlock: Invalid Parameters");
                return;
            }

            int x;
            int y;
            int z;
            string blockNameOrId;

            if (_params.Count == 4)
            {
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

                if (!int.TryParse(_params[2], out z))
                {
                    SdtdConsole.Instance.Output("Invalid Parameter - 3");
                    return;
                }
                blockNameOrId = _params[3];
            }
            else
            {
                // Relative mode needs the sender's entity. Absolute mode never looks it up.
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
                // The numbers in these messages count from one over the whole list, including "?",
                // so the first offset is reported as parameter 2.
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

                // For example, a caller at (100, 40, -20) who runs "setblock ? 0 -1 5 stone"
                // targets (100, 39, -15).
                x += offX;
                y += offY;
                z += offZ;
                blockNameOrId = _params[4];
            }
            
            // The block text is passed on as given. BlockUtils decides whether it is a name or an
            // id and whether the set worked.
            bool success = BlockUtils.SetBlock(x, y, z, blockNameOrId);
            if (success)
            {
                SdtdConsole.Instance.Output("Block Set");
            }
            else
            {
                SdtdConsole.Instance.Output("Block not Set");
            }
        }

    }
}
