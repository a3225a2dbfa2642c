/*
 * Console commands that work on the caller's active selection or on a prefab through Region. They
 * copy the selection, paste it at the player, export it as a prefab, import a prefab into it,
 * paste a prefab directly with an optional rotation, and rotate the selection in place. Each
 * Execute resolves the sender's player entity, fetches the active selection from the shared
 * WorldTools instance, and calls Region methods. wtPaste and wtPastePrefab insert the Region that
 * comes back at the front of the player's history list, so index 0 holds the latest of those
 * changes.
 */
using System.Collections.Generic;
using SDTM;
using SDTM.data;
using UnityEngine;

namespace WorldTools
{
    public class wtCopy : ConsoleCmdAbstract
    {
        public override string GetDescription()
        {
            return "Copies the contents of the Player's Active Selection";
        }

        public override string GetHelp()
        {
            return
@"Usage: 
wtcopy
    Copies the contents of the Player's Active Selection";
        }
		
		public override string[] GetCommands ()
		{
			return new string[] 
			{
				"wtcopy",
				"wtcp"
			};
		}

        public override void Execute (List<string> _params, CommandSenderInfo _senderInfo)
		{            
            EntityPlayer player = PlayerUtils.GetEntityPlayer(_senderInfo.RemoteClientInfo);
            if (player == null)
            {
                SdtdConsole.Instance.Output("[WorldTool Copy] Could not Get Player Object");
                return;
            }
			
			Region selection = WorldTools.Instance.playerSelections[player].getActiveSelection();
			if (selection == null)
			{
				SdtdConsole.Instance.Output("[WorldTool Copy] Could not find Active Selection");
				return;
			}
				
			// Copy returns a block count. A count of 0 or less is reported as a failure.
			int copied = selection.Copy();
			if (copied > 0)
			{
				SdtdConsole.Instance.Output("[WorldTool Copy] " + copied + " Blocks Copied");
			}
			else
			{
				SdtdConsole.Instance.Output("[WorldTool Copy] Could not Copy Selection");
			}
		}
	}
	
	
	
	public class wtPaste : ConsoleCmdAbstract
    {
        public override string GetDescription()
        {
            return "Pastes the contents of the Player's Active Selection at the Player's current position";
        }

        public override string GetHelp()
        {
            return
@"Usage: 
wtpaste
    Pastes the contents of the Player's Active Selection at the Player's current position";
        }
		
		public override string[] GetCommands ()
		{
			return new string[] 
			{
				"wtpaste",
				"wtp"
			};
		}

        public override void Execute (List<string> _params, CommandSenderInfo _senderInfo)
		{
			EntityPlayer player = PlayerUtils.GetEntityPlayer(_senderInfo.RemoteClientInfo);
			if (player == null)
			{
				SdtdConsole.Instance.Output("[WorldTool Paste] Could not Get Player Object");
				return;
			}
						
			Region selection = WorldTools.Instance.playerSelections[player].getActiveSelection();
			if (selection == null)
			{
				SdtdConsole.Instance.Output("[WorldTool Paste] Could not find Active Selection");
				return;
			}
            // Offsets are read only when at least two parameters are given, so a single parameter
            // is ignored. Text that does not parse becomes 0. For example, "wtpaste 3 -2" passes
            // xOffset 3 and zOffset -2.
            int xOffset = 0;
            if (_params.Count > 1)
            {
                int.TryParse(_params[0], out xOffset);
            }
            int zOffset = 0;
            if (_params.Count > 1)
            {
                int.TryParse(_params[1], out zOffset);
            }
            // A null result means the paste failed, and nothing is added to history.
            Region history = selection.Paste(player, xOffset, zOffset);
				
			
			if (history != null)
			{
                // The latest change goes to index 0, ahead of older entries.
                WorldTools.Instance.playerSelections[player].history.Insert(0, history);
				SdtdConsole.Instance.Output("[WorldTool Paste] Paste Complete");
			}
			else
			{
				SdtdConsole.Instance.Output("[WorldTool Paste] Could not Paste Selection");
			}
		}
	}
	
    
    
	public class wtExport : ConsoleCmdAbstract
    {
        public override string GetDescription()
        {
            return "Saves the Player's Active Selection as a Prefab using the supplied Name";
        }

        public override string GetHelp()
        {
            return
@"Usage: 
wtexport <Prefab Name>
    Saves the Player's Active Selection as a Prefab using the supplied Name
wtexport <Prefab Name> <yOffset>
    Saves the Player's Active Selection as a Prefab using the supplied Name and Y Offset
";
        }
		
		public override string[] GetCommands ()
		{
			return new string[] 
			{
				"wtexport",
				"wtex"
			};
		}

        public override void Execute (List<string> _params, CommandSenderInfo _senderInfo)
		{
			
            if (_params.Count == 0)
            {
                SdtdConsole.Instance.Output("[WorldTool Export] Invalid Parameter Count");
                return;
            }
            EntityPlayer player = PlayerUtils.GetEntityPlayer(_senderInfo.RemoteClientInfo);
            if (player == null)
            {
                SdtdConsole.Instance.Output("[WorldTool Export] Could not Get Player Object");
                return;
            }
						
			Region selection = WorldTools.Instance.playerSelections[player].getActiveSelection();
			if (selection == null)
			{
				SdtdConsole.Instance.Output("[WorldTool Export] Could not find Active Selection");
				return;
			}
			// The name is taken as typed and handed to ExportAsPrefab.
			string prefabName = _params[0];
            int yOffset = 0;
			// yOffset is optional, but when it is given it must parse, unlike wtPaste's offsets,
			// which fall back to 0.
			if (_params.Count > 1 && !int.TryParse(_params[1], out yOffset))
			{
                SdtdConsole.Instance.Output("[WorldTool Export] Invalid yOffset: " + _params[1]);
                return;
			}
			if (selection.ExportAsPrefab(prefabName, yOffset))
			{
				SdtdConsole.Instance.Output("[WorldTool Export] Prefab Exported: " + prefabName);
			}
			else
			{
				SdtdConsole.Instance.Output("[WorldTool Export] Could not Export Selection");
			}
		}
	}
	

	
	public class wtImport : ConsoleCmdAbstract
    {
        public override string GetDescription()
        {
            return "Imports the supplied Prefab into the Player's Active Selection";
        }

        public override string GetHelp()
        {
            return
@"Usage: 
wtimport <Prefab Name>
    Imports the supplied Prefab into the Player's Active Selection";
        }
		
		public override string[] GetCommands ()
		{
			return new string[] 
			{
				"wtimport",
				"wtim"
			};
		}

        public override void Execute (List<string> _params, CommandSenderInfo _senderInfo)
		{
			if (_params.Count == 0)
			{
				SdtdConsole.Instance.Output("[WorldTool Import] Invalid Parameter Count");
				return;
			}
			EntityPlayer player = PlayerUtils.GetEntityPlayer(_senderInfo.RemoteClientInfo);
			if (player == null)
			{
				SdtdConsole.Instance.Output("[WorldTool Import] Could not Get Player Object");
				return;
			}
						
			Region selection = WorldTools.Instance.playerSelections[player].getActiveSelection();
			if (selection == null)
			{
				SdtdConsole.Instance.Output("[WorldTool Import] Could not find Active Selection");
				return;
			}
			// Only the first parameter is used as the prefab name. Any extra parameters are
			// ignored.
			string prefabName = _params[0];

			if (selection.ImportFromPrefab(prefabName))
			{
				SdtdConsole.Instance.Output("[WorldTool Import] Prefab Imported into Active Selection: " + prefabName);
			}
			else
			{
				SdtdConsole.Instance.Output("[WorldTool Import] Could not Import Prefab into Selection");
			}
		}
	}
	
	
	

	public class wtReplace
	{
	}
	
	
	
	/// <summary>
	/// Pastes a named prefab at the player, with an optional number of turns about the Y axis.
	/// </summary>
	public class wtPastePrefab : ConsoleCmdAbstract
    {
        public override string GetDescription()
        {
            return "Pastes the supplied prefab at the Player's current position";
        }

        public override string GetHelp()
        {
            return
@"Usage: 
wtpaste <Prefab Name>
    Pastes the supplied prefab at the Player's current position";
        }
		
		public override string[] GetCommands ()
		{
			return new string[] 
			{
				"wtpasteprefab",
				"wtpp"
			};
		}

        public override void Execute (List<string> _params, CommandSenderInfo _senderInfo)
        {
            if (_params.Count == 0)
            {
                SdtdConsole.Instance.Output("[WorldTool PastePrefab] Invalid Parameter Count");
                return;
            }
            EntityPlayer player = PlayerUtils.GetEntityPlayer(_senderInfo.RemoteClientInfo);
            if (player == null)
            {
                SdtdConsole.Instance.Output("[WorldTool PastePrefab] Could not Get Player Object");
                return;
            }
            int rotationAmount = 0;
            

            // The prefab is loaded into a temporary region that is never stored as a player
            // selection, so the active selection is left untouched.
            Region tmpPasteRegion = new Region("WTPastePrefabTemp");
            if (!tmpPasteRegion.ImportFromPrefab(_params[0]))
            {

                SdtdConsole.Instance.Output("[WorldTool PastePrefab] Could not Load Prefab: " + _params[0]);
                return;
            }
            // Rotation applies only when there are exactly two parameters. A value that does not
            // parse is skipped, and the prefab pastes unrotated.
            if (_params.Count == 2)
            {
                if (int.TryParse(_params[1], out rotationAmount))
                {
                    SdtdConsole.Instance.Output("ROTATING: " + _params[1]);
                    tmpPasteRegion.RotateOnY(rotationAmount);
                }
            }
            

            // This overload takes only the player, while wtPaste also passes x and z offsets.
            Region history = tmpPasteRegion.Paste(player);

            if (history != null)
            {
                WorldTools.Instance.playerSelections[player].history.Insert(0, history);
                SdtdConsole.Instance.Output("[WorldTool PastePrefab] Prefab Paste Complete");
            }
            else
            {
                SdtdConsole.Instance.Output("[WorldTool PastePrefab] Could not Paste Prefab");
            }
            // The temporary region is cleared whether or not the paste succeeded.
            tmpPasteRegion.Clear();
            tmpPasteRegion = null;

        }
	}
	
	
	
	public class wtRotate : ConsoleCmdAbstract
    {
        public override string GetDescription()
        {
            return "Pastes the contents of the Player's Active Selection at the Player's current position";
        }

        public override string GetHelp()
        {
            return
@"Usage: 
wtpaste
    Pastes the contents of the Player's Active Selection at the Player's current position";
        }
		
		public override string[] GetCommands ()
		{
			return new string[] 
			{
				"wtrotate",
				"wtrot"
			};
		}

        public override void Execute (List<string> _params, CommandSenderInfo _senderInfo)
		{
			EntityPlayer player = PlayerUtils.GetEntityPlayer(_senderInfo.RemoteClientInfo);
			if (player == null)
			{
				SdtdConsole.Instance.Output("[WorldTool Rotate] Could not Get Player Object");
				return;
			}
			
			Region selection = WorldTools.Instance.playerSelections[player].getActiveSelection();
            // The turn count is fixed at one, and the command's parameters are never read.
            int turns = 1;
			if (selection == null)
			{
				SdtdConsole.Instance.Output("[WorldTool Rotate] Could not find Active Selection");
				return;
			}
			// COPY THE CURRENT REGION
			selection.Copy();
			// FILL THE CURRENT REGION WITH "AIR"
			Region undo = selection.Fill("air");
			// If Fill returns null, nothing is rotated or pasted back. Otherwise the returned
			// region, not selection, is rotated and pasted at its own Start.
			if (undo == null)
			{
				SdtdConsole.Instance.Output("[WorldTool Rotate] Could not Rotate Selection");
				return;
			}
			// ROTATE THE REGION RETURNED BY THE FILL
			undo.RotateOnY(turns);
			
			// PASTE THE REGION BACK
			Region history = undo.Paste(undo.Start);
				
			
			// Neither the fill nor this paste is added to the player's history.
			if (history != null)
			{
				SdtdConsole.Instance.Output("[WorldTool Rotate] Selection Rotated");
			}
			else
			{
				SdtdConsole.Instance.Output("[WorldTool Rotate] Could not Rotate Selection");
			}
		}
		
		

	}
}
