// Small working replacement (not the real one) of the server-side framework that the plug-in calls:
// its data folder, players, blocks and relative positions, on the stand-in game server.
using System;
using System.IO;

namespace SDTM
{
    public static class API
    {
        /// <summary>Where the framework and its mods keep their files (prefabs, selections).</summary>
        public static string saveDataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Saves");
    }

    public static class PlayerUtils
    {
        public static EntityPlayer GetEntityPlayer(ClientInfo _client)
        {
            return _client == null ? null : GameManager.Instance.World.GetEntity(_client.entityId) as EntityPlayer;
        }

        /// <summary>The player with that name (any case) or platform id, or null.</summary>
        public static EntityPlayer GetEntityPlayer(string _nameOrId)
        {
            return GetEntityPlayer(GameManager.Instance.Clients.Find(c =>
                string.Equals(c.playerName, _nameOrId, StringComparison.OrdinalIgnoreCase) || c.playerId == _nameOrId));
        }

        /// <summary>The platform id of the player with that entity id, or null.</summary>
        public static string GetSteamID(string _entityId)
        {
            ClientInfo client = GameManager.Instance.Clients.Find(c => c.entityId.ToString() == _entityId);
            return client == null ? null : client.playerId;
        }

        /// <summary>
        /// Players of the stand-in have no view and look straight down: the first block that is not
        /// air below their feet, else the block just below them.
        /// </summary>
        public static Vector3i GetBlockPlayerLookingAtPos(EntityPlayer _player)
        {
            Vector3i feet = _player.GetBlockPosition();
            for (int y = feet.y - 1; y >= 0; y--)
            {
                Vector3i pos = new Vector3i(feet.x, y, feet.z);
                if (GameManager.Instance.World.GetBlock(pos).type != 0)
                {
                    return pos;
                }
            }
            return new Vector3i(feet.x, feet.y - 1, feet.z);
        }
    }

    public static class BlockUtils
    {
        public static BlockValue GetBlock(int _x, int _y, int _z)
        {
            return GameManager.Instance.World.GetBlock(new Vector3i(_x, _y, _z));
        }

        public static string GetBlockName(BlockValue _block)
        {
            Block block;
            return Block.list.TryGetValue(_block.type, out block) ? block.blockName : "unknown";
        }

        /// <summary>False when no block has that name (any case) or id.</summary>
        public static bool SetBlock(int _x, int _y, int _z, string _blockNameOrId)
        {
            BlockValue value;
            if (!TryParse(_blockNameOrId, 0, out value))
            {
                return false;
            }
            GameManager.Instance.World.SetBlock(new Vector3i(_x, _y, _z), value);
            return true;
        }

        internal static bool TryParse(string _blockNameOrId, int _rotation, out BlockValue _value)
        {
            int id;
            Block block = int.TryParse(_blockNameOrId, out id) && Block.list.ContainsKey(id) ? Block.list[id] : Block.GetBlockByName(_blockNameOrId);
            _value = new BlockValue { type = block == null ? 0 : block.blockID, rotation = (byte)_rotation };
            return block != null;
        }
    }

    public static class CommandUtils
    {
        public enum PositionPart
        {
            OffsetX,
            OffsetY,
            OffsetZ
        }

        /// <summary>
        /// "~" or "~n" becomes the player's block coordinate on that axis (plus n); any other value is
        /// returned as it is.
        /// </summary>
        public static string parseRelativePosition(EntityPlayer _player, PositionPart _part, string _value)
        {
            int offset = 0;
            if (!_value.StartsWith("~") || (_value.Length > 1 && !int.TryParse(_value.Substring(1), out offset)))
            {
                return _value;
            }
            Vector3i pos = _player.GetBlockPosition();
            return ((_part == PositionPart.OffsetX ? pos.x : _part == PositionPart.OffsetY ? pos.y : pos.z) + offset).ToString();
        }
    }
}
