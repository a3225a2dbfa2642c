/*
 * Handles a console command that edits the calling player's active selection, held in the
 * per-player selections object of WorldTools.Instance. A single "clear" or "save" word resets the
 * two points or saves the selections, and two words load a named selection into the active one or
 * copy its points under a new name. Zero values, "@p", three values or six values produce points,
 * which are written into Start and End. Typed coordinates first go through
 * CommandUtils.parseRelativePosition and are then parsed as integers, and any failing value stops
 * the command with a message naming its position. A single new point fills whichever of Start and
 * End is still unset, and once both are set it shifts the pair forward.
 */
using System.Collections.Generic;
using System.Linq;
using SDTM;
using SDTM.data;
using UnityEngine;

namespace WorldTools.CustomCommands
{
    /// <summary>
    /// Sets the active selection's Start and End from the player's position or from typed
    /// coordinates. Vector3i.zero is read as "unset" for both points, so a point at the world
    /// origin cannot be chosen.
    /// </summary>
    public class wtSelect : ConsoleCmdAbstract
    {
        public override string GetDescription()
        {
            return "Selects the Supplied Area";
        }

        public override string GetHelp()
        {
            return
@"Usage: 
wtselect
    Sets the start or end point to the position of the block the Player is standing onwtselect <startX> <startY> <startZ> [<endX> <endY> <endZ>]
    Selects the area from (startX, startY, startZ) to (endX,endY,endZ) if supplied
wtselect clear
    Clears the Player Selection
";
        }

        public override string[] GetCommands()
        {
            return new string[]
            {
                "wtselect",
                "wtsel"
            };
        }

        public override void Execute(List<string> _params, CommandSenderInfo _senderInfo)
        {
            EntityPlayer player = PlayerUtils.GetEntityPlayer(_senderInfo.RemoteClientInfo);
            if (player == null)
            {
                SdtdConsole.Instance.Output("Could not Get Player Object");
                return;
            }
            // The active selection is fetched before any branch, so every form, including save and
            // rename, needs one. A null result ends the command with nothing changed.
            Region sel = WorldTools.Instance.playerSelections[player].getActiveSelection();
            if (sel == null)
            {
                SdtdConsole.Instance.Output("Could not find Active Selection");
                return;
            }

            // Only the six-value form ever fills end, so the player-position and three-value forms
            // always end up on the single-point paths below.
            Vector3i start = Vector3i.zero;
            Vector3i end = Vector3i.zero;

            // "clear" puts both points back to zero, the same value the other branches treat as
            // unset.
            if (_params.Count == 1 && _params[0].ToLower().Equals("clear"))
            {
                sel.Start = Vector3i.zero;
                sel.End = Vector3i.zero;
                SdtdConsole.Instance.Output("[WorldTool Selections] Selection Positions Cleared");
            }
            else if (_params.Count == 1 && _params[0].ToLower().Equals("save"))
            {
                // The bool returned by Save only picks which message is printed, and nothing else
                // changes here.
                SdtdConsole.Instance.Output(WorldTools.Instance.playerSelections[player].Save()
                    ? "[WorldTool Selections] Selections Saved" : "[WorldTool Selections] Could not Save Selections");
            }
            else if (_params.Count == 2)
            {
                // The keywords are lowercased before comparison, so "LOAD" also works, but the
                // name in _params[1] is used exactly as typed. Any other first word with two
                // values falls to the invalid-parameter message.
                if (_params[0].ToLower().Equals("load"))
                {
                    var selections = WorldTools.Instance.playerSelections[player];
                    // A false result from Load stops the command before the name is looked up, so
                    // the lookup only sees what a successful Load left in selections.
                    if (!selections.Load())
                    {
                        SdtdConsole.Instance.Output("[WorldTool Selections] Could not Load Selections");
                    }
                    else if (!selections.selections.ContainsKey(_params[1]))
                    {
                        SdtdConsole.Instance.Output("[WorldTool Selections] Selection not Found: " + _params[1]);
                    }
                    else
                    {
                        // Load replaces the active selection with the saved one, so it is fetched again.
                        sel = selections.getActiveSelection();
                        // Only the two points are copied into the active selection, and the named
                        // entry itself stays a separate object.
                        sel.Start = selections.selections[_params[1]].Start;
                        sel.End = selections.selections[_params[1]].End;
                        SdtdConsole.Instance.Output("[WorldTool Selections] Selection Loaded: " + _params[1]);
                    }
                }
                else if (_params[0].ToLower().Equals("rename"))
                {
                    // The active selection stays "_default"; its points are kept under the new name.
                    WorldTools.Instance.playerSelections[player].selections[_params[1]] = new Region(_params[1]) { Start = sel.Start, End = sel.End };
                    SdtdConsole.Instance.Output("[WorldTool Selections] Selection Renamed to: " + _params[1]);
                }
                else
                {
                    // This message includes the help text, unlike the per-value parse errors
                    // further down.
                    SdtdConsole.Instance.Output("wtselect: Invalid Parameter - 1\n" + GetHelp());
                }
            }
            else
            {
                // These are declared unassigned, and each one is set only through a TryParse out
                // argument before it is used.
                int x;
                int y;
                int z;
                int x2;
                int y2;
                int z2;


                // With no values, or "@p", Start is the block position of the player.
                if (_params.Count == 0 || (_params.Count == 1 && _params[0] == "@p"))
                {
                    // Only Start is filled here, so this form always takes one of the single-point
                    // paths below.
                    start = player.GetBlockPosition();
                }
                else if (_params.Count == 3 || _params.Count == 6)
                {
                    // Each coordinate goes through parseRelativePosition for its own axis before
                    // being parsed as an int.
                    _params[0] = CommandUtils.parseRelativePosition(player, CommandUtils.PositionPart.OffsetX, _params[0]);
                    _params[1] = CommandUtils.parseRelativePosition(player, CommandUtils.PositionPart.OffsetY, _params[1]);
                    _params[2] = CommandUtils.parseRelativePosition(player, CommandUtils.PositionPart.OffsetZ, _params[2]);
                    // The converted text has already overwritten the entries of _params in place.
                    // A conversion that yields a fractional or non-numeric text fails int.TryParse
                    // and ends the command.
                    if (!int.TryParse(_params[0], out x))
                    {
                        SdtdConsole.Instance.Output("wtselect: Invalid Parameter - 1");
                        return;
                    }

                    if (!int.TryParse(_params[1], out y))
                    {
                        SdtdConsole.Instance.Output("wtselect: Invalid Parameter - 2");
                        return;
                    }

                    if (!int.TryParse(_params[2], out z))
                    {
                        SdtdConsole.Instance.Output("wtselect: Invalid Parameter - 3");
                        return;
                    }

                    // Nothing is written to the selection until every value has parsed, so a bad
                    // fourth, fifth or sixth value leaves the selection unchanged.
                    start = new Vector3i(x, y, z);

                    // With six values, the second triple becomes End and is converted the same
                    // way.
                    if (_params.Count == 6)
                    {
                        _params[3] = CommandUtils.parseRelativePosition(player, CommandUtils.PositionPart.OffsetX, _params[3]);
                        _params[4] = CommandUtils.parseRelativePosition(player, CommandUtils.PositionPart.OffsetY, _params[4]);
                        _params[5] = CommandUtils.parseRelativePosition(player, CommandUtils.PositionPart.OffsetZ, _params[5]);


                        if (!int.TryParse(_params[3], out x2))
                        {
                            SdtdConsole.Instance.Output("wtselect: Invalid Parameter - 4");
                            return;
                        }

                        if (!int.TryParse(_params[4], out y2))
                        {
                            SdtdConsole.Instance.Output("wtselect: Invalid Parameter - 5");
                            return;
                        }

                        if (!int.TryParse(_params[5], out z2))
                        {
                            SdtdConsole.Instance.Output("wtselect: Invalid Parameter - 6");
                            return;
                        }

                        // An end of 0 0 0 leaves end at zero, so the six-value form then falls to
                        // the single-point paths and uses only Start.
                        end = new Vector3i(x2, y2, z2);
                    }
                }



                // If start is still zero, no branch produced a point. This happens with 4 or 5
                // values or with an unknown single word.
                if (start == Vector3i.zero)
                {
                    SdtdConsole.Instance.Output("wtselect: Invalid Start Position\n" + GetHelp());
                    return;
                }
                else if (start != Vector3i.zero && end != Vector3i.zero)
                {
                    // Both typed points replace the stored ones, whatever the selection held
                    // before.
                    sel.Start = start;
                    sel.End = end;
                    SdtdConsole.Instance.Output("wtselect: Start set to: " + start.x + ", " + start.y + ", " +
                                                start.z);
                    SdtdConsole.Instance.Output("wtselect: End set to: " + end.x + ", " + end.y + ", " + end.z);

                }
                else if (sel.Start == Vector3i.zero)
                {
                    // On a cleared selection, repeated calls go in order: the first sets Start
                    // here, the second sets End in the next branch, and each call after that
                    // shifts the pair.
                    sel.Start = start;
                    SdtdConsole.Instance.Output("wtselect: Start set to: " + start.x + ", " + start.y + ", " +
                                                   start.z);
                }
                else if (sel.End == Vector3i.zero)
                {
                    // Start is already set here, so only End changes. This also happens when End
                    // alone was zero, for example after a load whose End was zero.
                    sel.End = start;
                    SdtdConsole.Instance.Output("wtselect: End set to: " + start.x + ", " + start.y + ", " + start.z);
                }
                else
                {
                    // When both points are already set, the old End becomes Start and the new
                    // point becomes End. Example: Start A, End B, new C gives Start B, End C.
                    sel.Start = sel.End;
                    sel.End = start;
                    SdtdConsole.Instance.Output("wtselect: Start set to current End: " + sel.Start.x + ", " +
                                                   sel.Start.y + ", " + sel.Start.z);
                    SdtdConsole.Instance.Output("wtselect: End set to: " + start.x + ", " + start.y + ", " + start.z);
                }
            }
        }
    }
}
