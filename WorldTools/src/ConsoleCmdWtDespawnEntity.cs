/*
 * Console command "despawn"/"ds" takes one integer entity id and looks it up in the current world.
 * It flags that entity for unloading. A wrong argument count, a non-integer id or an unknown id
 * each print a reason followed by the help text.
 */
namespace WorldTools
{
    public class ConsoleCmdWtDespawnEntity : ConsoleCmdAbstract
    {
        public override string GetDescription()
        {
            return "Despawns an Entity";
        }

        public override string[] GetCommands()
        {
            return new string[] { "despawn", "ds" };
        }

        public override string GetHelp()
        {
            return "despawn <entity_id>";
        }

        public override void Execute(System.Collections.Generic.List<string> _params, CommandSenderInfo _senderInfo)
        {
            if (_params.Count != 1)
            {
                SdtdConsole.Instance.Output("Invalid parameters");
                SdtdConsole.Instance.Output(GetHelp());
                return;
            }
            // Rejects anything that is not a whole number, such as "12a" or "3.0", before the
            // world is queried.
            if (!int.TryParse(_params[0], out var entityId))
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
            // The entity is only flagged here, so the reply reports the marking and not a
            // completed removal.
            entity.MarkToUnload();
            SdtdConsole.Instance.Output("Entity Marked for Despawn");
        }
    }
}
