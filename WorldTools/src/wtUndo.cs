/*
 * Console command "wtundo"/"wtun" restores a saved copy from the calling player's selection
 * history. It takes the history entry at index 0 and pastes it back at its own Start position. It
 * removes that entry only when Paste returns a region. An empty history or a null entry stops the
 * command without changing anything.
 */
using System.Collections.Generic;
using SDTM.extentions;

namespace WorldTools
{
    /// <summary>
    /// Undoes the last change the player made to the selection
    /// </summary>
    public class wtUndo : ConsoleCmdAbstract
    {
        public override string GetDescription()
        {
            return "Undoes the last change the player made to the selection";
        }
        public override string GetHelp()
        {
            return "Usage: \n" +
                    "wtundo\n" +
                    "    Undoes the last change the player made to the selection"; ;
        }

        public override string[] GetCommands()
        {
            return new string[]
            {
                "wtundo",
                "wtun"
            };
        }

        /// <summary>
        /// Arguments are never read, so any extra parameters are ignored.
        /// </summary>
        public override void Execute(List<string> _params, CommandSenderInfo _senderInfo)
        {

            var player = SDTM.PlayerUtils.GetEntityPlayer(_senderInfo.RemoteClientInfo);
            if (player == null)
            {
                SdtdConsole.Instance.Output("[WorldTool Undo] Could not Get Player Object");
                return;
            }
            // An empty history is reported as nothing to undo, before any entry is read.
            if (WorldTools.Instance.playerSelections[player].history.Count == 0)
            {
                SdtdConsole.Instance.Output("[WorldTool Undo] Nothing to Undo");
                return;
            }
            var savedCopy = WorldTools.Instance.playerSelections[player].history[0];
            if (savedCopy == null)
            {
                SdtdConsole.Instance.Output("[WorldTool Import] Could not find Active Selection");
                return;
            }
            // Pasting at the copy's own Start puts the saved blocks back where they were taken
            // from.
            var oldRegion = savedCopy.Paste(savedCopy.Start);
            if (oldRegion != null)
            {
                // The entry is removed only after a successful paste, so a failed undo leaves it
                // in place to be tried again.
                WorldTools.Instance.playerSelections[player].history.RemoveAt(0);
                SdtdConsole.Instance.Output("[WorldTool Undo] Successful");
            }
            else
                SdtdConsole.Instance.Output("[WorldTool Undo] Could not Undo Selection Change");
       }
    }
}
