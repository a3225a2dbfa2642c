/*
 * Fills the caller's active selection with one block type, optionally rotated, through
 * Region.Fill. The Region that Fill returns is inserted at the front of the player's history.
 */
using System.Collections.Generic;
using SDTM;
using SDTM.data;
using UnityEngine;


namespace WorldTools
{
	public class wtFill : ConsoleCmdAbstract
	{
        public override string GetDescription()
        {
            return "Fills the current Player Selection with the supplied block";
        }

        public override string GetHelp()
        {
            return
@"Usage: 
wtfill <blockNameOrId> <blockRotation>
    Fills the players current selection with the supplied block, with optional rotation";
        }
		
		public override string[] GetCommands ()
		{
			return new string[] 
			{
				"wtfill",
				"wtfi"
			};
		}

        public override void Execute (List<string> _params, CommandSenderInfo _senderInfo)
		{
			// The command takes one or two parameters: a block name or id, then an optional
			// integer rotation.
			if (_params.Count != 1 && _params.Count != 2)
			{
				SdtdConsole.Instance.Output("Invalid Parameter Count");
				return;
			}
			
			string blockNameOrId = _params[0];
			int blockRotation = 0;
			if (_params.Count == 2)
			{
				// A rotation that does not parse stops the command, whereas wtPaste's offsets fall
				// back to 0.
				if (!int.TryParse(_params[1], out blockRotation))
				{
					SdtdConsole.Instance.Output("[WorldTools Fill] Invalid Rotation Value");
					return;
				}
			}
			// Parameters are checked before the player lookup, so bad input is reported even when
			// the sender has no player entity.
			EntityPlayer player = PlayerUtils.GetEntityPlayer(_senderInfo.RemoteClientInfo);
			if (player == null)
			{
				SdtdConsole.Instance.Output("[WorldTools Fill] Could not Get Player Object");
				return;
			}
			
			Region selection = WorldTools.Instance.playerSelections[player].getActiveSelection();
			if (selection == null)
			{
				SdtdConsole.Instance.Output("[WorldTools Fill] Could not Get Player's Active Selection");
				return;
			}

			// The block text reaches Fill unchanged, and the rotation defaults to 0. A null result
			// records nothing in history and reports failure.
			Region history = selection.Fill(blockNameOrId, blockRotation);
			if (history != null)
			{
                WorldTools.Instance.playerSelections[player].history.Insert(0, history);
				SdtdConsole.Instance.Output("[WorldTools Fill] Selection Filled");
			}
			else
			{
				SdtdConsole.Instance.Output("[WorldTools Fill] Could not Fill Selection");
			}
		}
	}
	
	

}
