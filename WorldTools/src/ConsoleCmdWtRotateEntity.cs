/*
 * Console command "wtrotateent"/"wtre" turns an existing entity about the world's vertical axis by
 * a whole number of degrees. It parses the entity id and the angle, and fails with the help text
 * on any bad input or unknown id. It then composes the new turn with the entity's current rotation
 * and writes the result back.
 */
using UnityEngine;

namespace WorldTools
{
    public class ConsoleCmdWtRotateEntity : ConsoleCmdAbstract
    {
        public override string GetDescription()
        {
            return "Rotates an Entity";
        }

        public override string[] GetCommands()
        {
            return new[] { "wtrotateent", "wtre" };
        }

        public override string GetHelp()
        {
            return "wtrotate <entity_id> <degrees>";
        }

        public override void Execute(System.Collections.Generic.List<string> _params, CommandSenderInfo _senderInfo)
        {
            if (_params.Count != 2)
            {
                SdtdConsole.Instance.Output("Invalid parameters");
                SdtdConsole.Instance.Output(GetHelp());
                return;
            }
            if (!int.TryParse(_params[0], out var entityId))
            {
                SdtdConsole.Instance.Output("Invalid parameters");
                SdtdConsole.Instance.Output(GetHelp());
                return;
            }
            // Degrees must be an integer; "12.5" is rejected. Negative values are accepted and
            // turn the other way.
            if (!int.TryParse(_params[1], out var rotation))
            {
                SdtdConsole.Instance.Output("Invalid parameters");
                SdtdConsole.Instance.Output(GetHelp());
                return;
            }

            var entity = GameManager.Instance.World.GetEntity(entityId);
            if (entity == null)
            {
                SdtdConsole.Instance.Output("Invalid parameters - entity not found");
                SdtdConsole.Instance.Output(GetHelp());
                return;
            }
            var rot = entity.rotation;
            // Multiplying the turn on the left applies it about world up after the existing
            // rotation. So 90 adds a quarter turn to whatever facing the entity has, and 450 ends
            // up the same as 90.
            rot = Quaternion.AngleAxis(rotation, Vector3.up) * rot;
            // The rotation is read, changed locally and only takes effect when set back on the
            // entity.
            entity.SetRotation(rot);
            SdtdConsole.Instance.Output("Entity Rotated");
        }
    }
}
