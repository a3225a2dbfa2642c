// Stand-in of the game server (not the real one): an in-memory world of blocks in 16x16 chunks,
// entities, block entities and placed prefab instances, and the game's chunk density command.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class World
{
    public readonly List<ChunkCluster> ChunkClusters = new List<ChunkCluster> { new ChunkCluster() };
    public readonly Dictionary<long, Chunk> Chunks = new Dictionary<long, Chunk>();
    public readonly Dictionary<int, Entity> Entities = new Dictionary<int, Entity>();
    /// <summary>Positions whose block has its block entity.</summary>
    public readonly HashSet<Vector3i> TileEntities = new HashSet<Vector3i>();

    public static long ChunkKey(int _chunkX, int _chunkZ)
    {
        return ((long)_chunkX << 32) | (uint)_chunkZ;
    }

    /// <summary>The chunk holding a world position (x and z in blocks), or null when there is none and create is false.</summary>
    public Chunk GetChunk(int _x, int _z, bool _create = false)
    {
        Chunk chunk;
        long key = ChunkKey(_x >> 4, _z >> 4);
        if (!Chunks.TryGetValue(key, out chunk) && _create)
        {
            chunk = Chunks[key] = new Chunk(_x >> 4, _z >> 4);
        }
        return chunk;
    }

    public BlockValue GetBlock(Vector3i _pos)
    {
        Chunk chunk = GetChunk(_pos.x, _pos.z);
        return chunk == null ? new BlockValue() : chunk.GetBlock(_pos);
    }

    /// <summary>Writes the block only: a block entity that was there goes, and none is made.</summary>
    public void SetBlock(Vector3i _pos, BlockValue _value)
    {
        GetChunk(_pos.x, _pos.z, true).SetBlock(_pos, _value);
        TileEntities.Remove(_pos);
    }

    public Entity GetEntity(int _id)
    {
        Entity entity;
        return Entities.TryGetValue(_id, out entity) ? entity : null;
    }

    public void SpawnEntityInWorld(Entity _entity)
    {
        Entities[_entity.entityId] = _entity;
    }

    /// <summary>One game tick: entities marked to unload leave the world.</summary>
    public void Tick()
    {
        foreach (Entity entity in Entities.Values.Where(e => e.IsMarkedForUnload).ToList())
        {
            Entities.Remove(entity.entityId);
        }
    }
}

/// <summary>
/// 16x16 columns of blocks. Each block has a density (solid or air, from its block) and a stability:
/// 15 on the ground (y 0) or on a block with 15, else 0, worked out when the block is set, so a
/// block whose support goes later keeps its old stability until it is worked out again.
/// </summary>
public class Chunk
{
    public const sbyte DensityAir = sbyte.MaxValue;
    public const sbyte DensitySolid = sbyte.MinValue;
    public readonly int X, Z;
    public bool isModified;
    private readonly Dictionary<Vector3i, BlockValue> blocks = new Dictionary<Vector3i, BlockValue>();
    private readonly Dictionary<Vector3i, sbyte> densities = new Dictionary<Vector3i, sbyte>();
    private readonly Dictionary<Vector3i, byte> stabilities = new Dictionary<Vector3i, byte>();

    public Chunk(int _x, int _z)
    {
        X = _x;
        Z = _z;
    }

    public BlockValue GetBlock(Vector3i _pos)
    {
        BlockValue value;
        return blocks.TryGetValue(_pos, out value) ? value : new BlockValue();
    }

    public void SetBlock(Vector3i _pos, BlockValue _value)
    {
        blocks[_pos] = _value;
        densities[_pos] = DensityOf(_value);
        RefreshStability(_pos);
    }

    public sbyte GetDensity(Vector3i _pos)
    {
        sbyte density;
        return densities.TryGetValue(_pos, out density) ? density : DensityAir;
    }

    public void SetDensity(Vector3i _pos, sbyte _density)
    {
        densities[_pos] = _density;
    }

    public byte GetStability(Vector3i _pos)
    {
        byte stability;
        return stabilities.TryGetValue(_pos, out stability) ? stability : (byte)0;
    }

    public void RefreshStability(Vector3i _pos)
    {
        bool supported = _pos.y <= 0 || GetStability(new Vector3i(_pos.x, _pos.y - 1, _pos.z)) == 15;
        stabilities[_pos] = (byte)(GetBlock(_pos).type != 0 && supported ? 15 : 0);
    }

    /// <summary>Counts the densities that do not fit their block, and sets them right when fix is true.</summary>
    public int RepairDensities(bool _fix = true)
    {
        List<Vector3i> wrong = densities.Keys.Where(p => densities[p] != DensityOf(GetBlock(p))).ToList();
        if (_fix)
        {
            wrong.ForEach(p => densities[p] = DensityOf(GetBlock(p)));
        }
        return wrong.Count;
    }

    private static sbyte DensityOf(BlockValue _value)
    {
        return _value.type == 0 ? DensityAir : DensitySolid;
    }
}

public class ChunkCluster
{
    public readonly ChunkProvider ChunkProvider = new ChunkProvider();
}

public class ChunkProvider
{
    private readonly DynamicPrefabDecorator decorator = new DynamicPrefabDecorator();

    public DynamicPrefabDecorator GetDynamicPrefabDecorator()
    {
        return decorator;
    }
}

/// <summary>A prefab placed in the world, at its lower corner.</summary>
public class PrefabInstance
{
    public string name;
    public Vector3i position;
}

/// <summary>The prefabs placed in the world.</summary>
public class DynamicPrefabDecorator
{
    public readonly List<PrefabInstance> allPrefabs = new List<PrefabInstance>();

    /// <summary>
    /// The map position (x, z) of the placed instance of that prefab nearest to a map position, no
    /// farther than maxDistance (any distance when it is negative); dist gets its distance. With no
    /// such instance the result is (0, 0) and dist is -1.
    /// </summary>
    public Vector2 GetClosestPOIToWorldPos(ref float dist, Vector2 _worldPos, string _name, int _maxDistance)
    {
        dist = -1;
        Vector2 closest = new Vector2(0, 0);
        foreach (PrefabInstance prefab in allPrefabs.Where(p => p.name == _name))
        {
            float dx = prefab.position.x - _worldPos.x;
            float dz = prefab.position.z - _worldPos.y;
            float d = (float)Math.Sqrt(dx * dx + dz * dz);
            if ((dist < 0 || d < dist) && (_maxDistance < 0 || d <= _maxDistance))
            {
                dist = d;
                closest = new Vector2(prefab.position.x, prefab.position.z);
            }
        }
        return closest;
    }
}

/// <summary>The game's own command that checks and repairs the densities of the chunk at x z.</summary>
public class ConsoleCmdRepairChunkDensity : ConsoleCmdAbstract
{
    public override string[] GetCommands()
    {
        return new[] { "repairchunkdensity", "rcd" };
    }

    public override string GetDescription()
    {
        return "Checks the densities of the chunk at a position, and repairs them with fix";
    }

    public override string GetHelp()
    {
        return "repairchunkdensity <x> <z> [fix]";
    }

    public override void Execute(List<string> _params, CommandSenderInfo _senderInfo)
    {
        float x, z;
        if (_params.Count < 2 || !float.TryParse(_params[0], out x) || !float.TryParse(_params[1], out z))
        {
            SdtdConsole.Instance.Output(GetHelp());
            return;
        }
        Chunk chunk = GameManager.Instance.World.GetChunk((int)Math.Floor(x), (int)Math.Floor(z));
        if (chunk == null)
        {
            SdtdConsole.Instance.Output("No chunk at " + x + " " + z);
            return;
        }
        bool fix = _params.Count > 2 && _params[2] == "fix";
        int wrong = chunk.RepairDensities(fix);
        chunk.isModified |= fix;
        SdtdConsole.Instance.Output("Chunk " + chunk.X + "," + chunk.Z + ": " + wrong + (fix ? " densities repaired" : " wrong densities"));
    }
}
