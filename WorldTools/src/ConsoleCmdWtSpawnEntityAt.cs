/*
 * Console command "wtspawn"/"wts" spawns an entity at integer block coordinates. The first
 * argument is not a class id. It is a 1-based position among the entity classes that allow user
 * instantiation, counted in the enumeration order of EntityClass.list. After the class id is
 * resolved, the entity is created at the centre of the block column, added to the world and given
 * a fixed -45 degree turn about the vertical axis. Every failure prints a message and stops before
 * anything is spawned.
 */
using System;
using UnityEngine;

namespace WorldTools
{
    public class ConsoleCmdWtSpawnEntityAt : ConsoleCmdAbstract
    {
        public override string GetDescription()
        {
            return "Spawns an Entity at the given coordinates";
        }

        public override string[] GetCommands()
        {
            return new[] { "wtspawn", "wts" };
        }

        public override string GetHelp()
        {
            return "spawn <entity_id> <x> <y> <z>";
        }

        public override void Execute(System.Collections.Generic.List<string> _params, CommandSenderInfo _senderInfo)
        {
            if (_params.Count != 4)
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
            if (!int.TryParse(_params[1], out var x))
            {
                SdtdConsole.Instance.Output("Invalid parameters");
                SdtdConsole.Instance.Output(GetHelp());
                return;
            }
            if (!int.TryParse(_params[2], out var y))
            {
                SdtdConsole.Instance.Output("Invalid parameters");
                SdtdConsole.Instance.Output(GetHelp());
                return;
            }
            if (!int.TryParse(_params[3], out var z))
            {
                SdtdConsole.Instance.Output("Invalid parameters");
                SdtdConsole.Instance.Output(GetHelp());
                return;
            }

            // currentId counts only classes with bAllowUserInstantiate, starting at 1. Example:
            // with keys A (allowed), B (not allowed), C (allowed), an argument of 2 skips B and
            // selects C.
            var currentId = 1;
            var classId = -1;
            foreach (var id in EntityClass.list.Keys)
            {
                if (EntityClass.list[id].bAllowUserInstantiate)
                {
                    if (currentId == entityId)
                    {
                        classId = id;
                        break;
                    }
                    currentId++;
                }
            }

            // -1 is the "not found" sentinel. An argument of 0, a negative number or one larger
            // than the count of allowed classes never matches.
            if (classId == -1)
            {
                SdtdConsole.Instance.Output("Could not find Entity");
                return;
            }


            SdtdConsole.Instance.Output("Entity Found");
            SdtdConsole.Instance.Output("Found: " + classId + " - " + EntityClass.list[classId].entityClassName);
            // Adding 0.5 to x and z puts the entity in the middle of the block instead of on its
            // corner, e.g. x=10, z=-3 becomes 10.5, -2.5. y is used unchanged.
            float spawnX = x;
            float spawnZ = z;
            spawnX += 0.5f;
            spawnZ += 0.5f;
            var spawnPos = new Vector3(spawnX, y, spawnZ);
            var entity = EntityFactory.CreateEntity(classId, spawnPos);
            if (entity == null)
            {
                SdtdConsole.Instance.Output("Could not create Entity");
                return;
            }
            // The entity is added to the world only after the factory returned a non-null object.
            GameManager.Instance.World.SpawnEntityInWorld(entity);
            var rot = entity.rotation;
            // A fixed -45 degree yaw is applied to every spawned entity, on top of whatever
            // rotation it was created with.
            rot = Quaternion.AngleAxis(-45f, Vector3.up) * rot;
            entity.SetRotation(rot);
            SdtdConsole.Instance.Output("Entity Spawned");
        }
    }
}
