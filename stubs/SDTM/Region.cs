// Small working replacement (not the real one) of the server-side framework that the plug-in calls:
// a region of the stand-in world, its copied blocks, prefab files, and the repairs of wtfix.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SDTM.data
{
    /// <summary>
    /// The box between Start and End (a point at zero is unset) and the blocks copied or imported into
    /// it. Each operation that changes the world returns a region holding what was there before, with
    /// its Start, so that pasting it at its Start undoes the change.
    /// </summary>
    public class Region
    {
        public string Name;
        public Vector3i Start;
        public Vector3i End;
        /// <summary>[x, y, z] from the lower corner; null until something is copied or imported.</summary>
        private BlockValue[,,] blocks;
        private int yOffset;

        public Region(string _name)
        {
            Name = _name;
        }

        internal bool IsSet
        {
            get { return Start != Vector3i.zero && End != Vector3i.zero; }
        }

        internal Vector3i Min
        {
            get { return new Vector3i(Math.Min(Start.x, End.x), Math.Min(Start.y, End.y), Math.Min(Start.z, End.z)); }
        }

        internal Vector3i Max
        {
            get { return new Vector3i(Math.Max(Start.x, End.x), Math.Max(Start.y, End.y), Math.Max(Start.z, End.z)); }
        }

        private static World World
        {
            get { return GameManager.Instance.World; }
        }

        /// <summary>Copies the world's blocks of the region; the count (0 when a point is unset).</summary>
        public int Copy()
        {
            if (!IsSet)
            {
                return 0;
            }
            blocks = Read(Min, Max);
            yOffset = 0;
            return blocks.Length;
        }

        public Region Paste(EntityPlayer _player)
        {
            return Paste(_player, 0, 0);
        }

        /// <summary>At the player's block moved by the offsets, and up or down by a prefab's y offset.</summary>
        public Region Paste(EntityPlayer _player, int _xOffset, int _zOffset)
        {
            Vector3i pos = _player.GetBlockPosition();
            return Paste(new Vector3i(pos.x + _xOffset, pos.y + yOffset, pos.z + _zOffset));
        }

        /// <summary>Writes the copied blocks with their lower corner at position (null when nothing is copied).</summary>
        public Region Paste(Vector3i _position)
        {
            if (blocks == null)
            {
                return null;
            }
            Region before = Before(_position, new Vector3i(_position.x + blocks.GetLength(0) - 1,
                _position.y + blocks.GetLength(1) - 1, _position.z + blocks.GetLength(2) - 1));
            Each(blocks, (x, y, z) => World.SetBlock(new Vector3i(_position.x + x, _position.y + y, _position.z + z), blocks[x, y, z]));
            return before;
        }

        public Region Fill(string _blockNameOrId)
        {
            return Fill(_blockNameOrId, 0);
        }

        /// <summary>Null when a point is unset or no block has that name or id.</summary>
        public Region Fill(string _blockNameOrId, int _rotation)
        {
            BlockValue value;
            if (!IsSet || !BlockUtils.TryParse(_blockNameOrId, _rotation, out value))
            {
                return null;
            }
            Region before = Before(Min, Max);
            ForEachPosition(pos => World.SetBlock(pos, value));
            return before;
        }

        /// <summary>
        /// Writes the world's blocks of the region to the prefab file: a line "sizeX sizeY sizeZ
        /// yOffset", then one line "id rotation" a block.
        /// </summary>
        public bool ExportAsPrefab(string _name, int _yOffset)
        {
            if (!IsSet)
            {
                return false;
            }
            BlockValue[,,] data = Read(Min, Max);
            Directory.CreateDirectory(Path.GetDirectoryName(PrefabFile(_name)));
            using (StreamWriter writer = new StreamWriter(PrefabFile(_name)))
            {
                writer.WriteLine(data.GetLength(0) + " " + data.GetLength(1) + " " + data.GetLength(2) + " " + _yOffset);
                Each(data, (x, y, z) => writer.WriteLine(data[x, y, z].type + " " + data[x, y, z].rotation));
            }
            return true;
        }

        /// <summary>Reads a prefab file into the copied blocks; false when there is none.</summary>
        public bool ImportFromPrefab(string _name)
        {
            if (!File.Exists(PrefabFile(_name)))
            {
                return false;
            }
            string[] lines = File.ReadAllLines(PrefabFile(_name));
            int[] head = lines[0].Split(' ').Select(int.Parse).ToArray();
            BlockValue[,,] data = new BlockValue[head[0], head[1], head[2]];
            int i = 1;
            Each(data, (x, y, z) =>
            {
                string[] block = lines[i++].Split(' ');
                data[x, y, z] = new BlockValue { type = int.Parse(block[0]), rotation = byte.Parse(block[1]) };
            });
            blocks = data;
            yOffset = head[3];
            return true;
        }

        /// <summary>Turns the copied blocks by quarter turns about Y, clockwise seen from above, each block with them.</summary>
        public void RotateOnY(int _turns)
        {
            for (int turn = 0; blocks != null && turn < ((_turns % 4) + 4) % 4; turn++)
            {
                BlockValue[,,] old = blocks;
                int sizeX = old.GetLength(0);
                blocks = new BlockValue[old.GetLength(2), old.GetLength(1), sizeX];
                Each(old, (x, y, z) =>
                {
                    BlockValue block = old[x, y, z];
                    if (block.type != 0)
                    {
                        block.rotation = (byte)(block.rotation / 4 * 4 + (block.rotation + 1) % 4);
                    }
                    blocks[z, y, sizeX - 1 - x] = block;
                });
            }
        }

        public void Clear()
        {
            blocks = null;
            Start = Vector3i.zero;
            End = Vector3i.zero;
        }

        /// <summary>Every position of the region, y rising before the next x.</summary>
        internal void ForEachPosition(Action<Vector3i> _action)
        {
            Vector3i min = Min, max = Max;
            for (int x = min.x; x <= max.x; x++)
                for (int y = min.y; y <= max.y; y++)
                    for (int z = min.z; z <= max.z; z++)
                        _action(new Vector3i(x, y, z));
        }

        private Region Before(Vector3i _min, Vector3i _max)
        {
            return new Region(Name) { Start = _min, End = _max, blocks = Read(_min, _max) };
        }

        private static BlockValue[,,] Read(Vector3i _min, Vector3i _max)
        {
            BlockValue[,,] data = new BlockValue[_max.x - _min.x + 1, _max.y - _min.y + 1, _max.z - _min.z + 1];
            Each(data, (x, y, z) => data[x, y, z] = World.GetBlock(new Vector3i(_min.x + x, _min.y + y, _min.z + z)));
            return data;
        }

        private static void Each(BlockValue[,,] _data, Action<int, int, int> _action)
        {
            for (int x = 0; x < _data.GetLength(0); x++)
                for (int y = 0; y < _data.GetLength(1); y++)
                    for (int z = 0; z < _data.GetLength(2); z++)
                        _action(x, y, z);
        }

        private static string PrefabFile(string _name)
        {
            return Path.Combine(API.saveDataPath, "Prefabs", _name + ".txt");
        }
    }
}

namespace SDTM.extentions
{
    using SDTM.data;

    /// <summary>The repairs that wtfix runs on a region (each false when a point of it is unset).</summary>
    public static class RegionExtensions
    {
        /// <summary>The chunks of the world that the region spans, by chunk key. The stand-in does not need the player's position.</summary>
        public static Dictionary<long, Chunk> GetUsedChunks(this Region _region, Vector3i _position)
        {
            Dictionary<long, Chunk> chunks = new Dictionary<long, Chunk>();
            for (int x = _region.Min.x >> 4; _region.IsSet && x <= _region.Max.x >> 4; x++)
            {
                for (int z = _region.Min.z >> 4; z <= _region.Max.z >> 4; z++)
                {
                    Chunk chunk = GameManager.Instance.World.GetChunk(x << 4, z << 4);
                    if (chunk != null)
                    {
                        chunks[World.ChunkKey(x, z)] = chunk;
                    }
                }
            }
            return chunks;
        }

        /// <summary>Works out the stability of the region's blocks again, bottom up. The stand-in does not need the position.</summary>
        public static bool FixStability(this Region _region, Vector3i _position)
        {
            if (!_region.IsSet)
            {
                return false;
            }
            _region.ForEachPosition(pos => GameManager.Instance.World.GetChunk(pos.x, pos.z, true).RefreshStability(pos));
            return true;
        }

        /// <summary>Gives each block of the region that needs a block entity (of that id, or any when it is negative) one.</summary>
        public static bool FixEntities(this Region _region, int _blockId)
        {
            if (!_region.IsSet)
            {
                return false;
            }
            _region.ForEachPosition(pos =>
            {
                Block block;
                BlockValue value = GameManager.Instance.World.GetBlock(pos);
                if ((_blockId < 0 || value.type == _blockId) && Block.list.TryGetValue(value.type, out block) && block.HasTileEntity)
                {
                    GameManager.Instance.World.TileEntities.Add(pos);
                }
            });
            return true;
        }
    }
}
