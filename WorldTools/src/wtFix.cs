/*
 * Console command "wtfix"/"wtf" repairs problems inside the calling player's active selection. It
 * resolves the player, takes that player's active Region from
 * WorldTools.Instance.playerSelections, then dispatches on the first argument. Chunk densities are
 * repaired on every chunk the selection uses. Entity fixing goes to Region.FixEntities with an
 * optional block id. Stability goes to Region.FixStability at the player's block position. An
 * unrecognised subcommand matches no case and prints nothing.
 */
using System.Collections.Generic;
using System;
using SDTM.extentions;
using SDTM.data;

namespace WorldTools
{
    /// <summary>
    /// Fixes Issues in the players current selection
    /// </summary>
    public class wtFix : ConsoleCmdAbstract
    {
        public override string GetDescription()
        {
            return "Returns the ID of the block at the specified position";
        }
        public override string GetHelp()
        {
            return "Usage: \n" +
                    "wtfix <stability|entities|chunkdensity\n" +
                    "    Fixes World Issues\n" +
                    "wtfix stability\n" +
                    "    Recalculates the Block Stability" +
                    "wtfix entities\n" +
                    "    Fixes any missing entities" +
                    "wtfix chunkdensity\n" +
                    "    Fixes the Chunk Density"; ;
        }

        public override string[] GetCommands()
        {
            return new string[]
            {
                "wtfix",
                "wtf"
            };
        }

        public override void Execute(List<string> _params, CommandSenderInfo _senderInfo)
        {
            // One or two arguments are allowed; the second is read only by the "ent" subcommand
            // and ignored by the others.
            if (_params.Count != 1 && _params.Count != 2)
            {
                SdtdConsole.Instance.Output("[WorldTool Fix] Invalid Parameters");
                return;
            }
            var player = SDTM.PlayerUtils.GetEntityPlayer(_senderInfo.RemoteClientInfo);
            if (player == null)
            {
                SdtdConsole.Instance.Output("[WorldTool Fix] Could not Get Player Object");
                return;
            }
            var playerSelection = WorldTools.Instance.playerSelections[player].getActiveSelection();
            // A missing active selection stops the command before any subcommand runs.
            if (playerSelection == null)
            {
                SdtdConsole.Instance.Output("[WorldTool Fix] Could not find Active Selection");
                return;
            }

            // Lower-casing makes the subcommands case-insensitive. "cd" and "st" are short forms,
            // while "ent" differs from "entities" by accepting a block id.
            switch(_params[0].ToLower())
            {
                case "cd":
                case "chunkdensity":
                    if (FixChunkDensity(player, playerSelection))
                        SdtdConsole.Instance.Output("[WorldTool Fix] Chunk Densities Fixed");
                    else
                        SdtdConsole.Instance.Output("[WorldTool Fix] Could not fix Chunk Densities");
                    break;
                case "ent":
                    int blockId = -1;
                    if (_params.Count == 2)
                        int.TryParse(_params[1], out blockId);
                    if (FixEntityIssues(player, playerSelection, blockId))
                        SdtdConsole.Instance.Output("[WorldTool Fix] Selection Entities Fixed");
                    else
                        SdtdConsole.Instance.Output("[WorldTool Fix] Could not fix Selection Entities");
                    break;
                case "entities":
                    // Uses the default block id of -1.
                    if (FixEntityIssues(player, playerSelection))
                        SdtdConsole.Instance.Output("[WorldTool Fix] Selection Entities Fixed");
                    else
                        SdtdConsole.Instance.Output("[WorldTool Fix] Could not fix Selection Entities");
                    break;
                case "st":
                case "stability":
                    // Passes the player's block position, whereas FixChunkDensity builds its
                    // position from the float coordinates.
                    if(playerSelection.FixStability(player.GetBlockPosition()))
                        SdtdConsole.Instance.Output("[WorldTool Fix] Selection Stability Fixed");
                    else
                        SdtdConsole.Instance.Output("[WorldTool Fix] Could not Fix Selection Stability");
                    break;
            }
        }
        public bool FixChunkDensity(EntityPlayer player, Region playerSelection)
        {
            Vector3i playerBlockPosition = new Vector3i(player.position.x, player.position.y, player.position.z);
            // The chunks come back keyed in a collection; only the chunk values are visited.
            var usedChunks = playerSelection.GetUsedChunks(playerBlockPosition);
            foreach (var chunk in usedChunks.Values)
            {
                chunk.RepairDensities();
                // Each chunk is flagged as modified after its densities are repaired.
                chunk.isModified = true;
            }
            // Returns true no matter how many chunks were visited, including none.
            return true;
        }
        /// <summary>
        /// Forwards the block id unchanged to the selection's FixEntities and returns its result.
        /// </summary>
        public bool FixEntityIssues(EntityPlayer player, Region playerSelection, int blockId = -1)
        {
            return playerSelection.FixEntities(blockId);
        }
        public void FixStability(EntityPlayer player, Region playerSelection)
        {
            Vector3i playerBlockPosition = new Vector3i(player.position.x, player.position.y, player.position.z);
            var usedChunks = playerSelection.GetUsedChunks(playerBlockPosition);
        }
    }
}
