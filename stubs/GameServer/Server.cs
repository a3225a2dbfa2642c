// Stand-in of the game server (not the real one): the host types that the plug-in and the framework
// replacement use (commands, console, log, players, entities, blocks).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>Base of a mod's main class; the stand-in does not call it.</summary>
public abstract class ModApiAbstract
{
}

/// <summary>A console command: the host registers it under each of GetCommands() and calls Execute.</summary>
public abstract class ConsoleCmdAbstract
{
    public abstract string[] GetCommands();
    public abstract string GetDescription();

    public virtual string GetHelp()
    {
        return GetDescription();
    }

    public abstract void Execute(List<string> _params, CommandSenderInfo _senderInfo);
}

/// <summary>Who runs a command.</summary>
public struct CommandSenderInfo
{
    public ClientInfo RemoteClientInfo;
}

/// <summary>A connected player: its name, its platform id and its entity.</summary>
public class ClientInfo
{
    public string playerName;
    public string playerId;
    public int entityId;
}

/// <summary>Console output of commands: the stand-in prints it on standard output.</summary>
public class SdtdConsole
{
    public static readonly SdtdConsole Instance = new SdtdConsole();

    public void Output(string _line)
    {
        Console.WriteLine(_line);
    }
}

/// <summary>The server log: the stand-in writes it on standard error, apart from command output.</summary>
public static class Log
{
    public static void Out(string _s)
    {
        Console.Error.WriteLine("INF " + _s);
    }

    public static void Error(string _s)
    {
        Console.Error.WriteLine("ERR " + _s);
    }

    public static void Exception(Exception _e)
    {
        Console.Error.WriteLine("EXC " + _e);
    }
}

/// <summary>The running game: its world and its connected clients.</summary>
public class GameManager
{
    public static GameManager Instance = new GameManager();
    public readonly World World = new World();
    public readonly List<ClientInfo> Clients = new List<ClientInfo>();
}

/// <summary>A block position.</summary>
public struct Vector3i
{
    public int x, y, z;
    public static readonly Vector3i zero = new Vector3i(0, 0, 0);

    public Vector3i(int _x, int _y, int _z)
    {
        x = _x;
        y = _y;
        z = _z;
    }

    /// <summary>The block that holds a world position (rounded down).</summary>
    public Vector3i(float _x, float _y, float _z)
        : this((int)Math.Floor(_x), (int)Math.Floor(_y), (int)Math.Floor(_z))
    {
    }

    public static bool operator ==(Vector3i a, Vector3i b)
    {
        return a.x == b.x && a.y == b.y && a.z == b.z;
    }

    public static bool operator !=(Vector3i a, Vector3i b)
    {
        return !(a == b);
    }

    public override bool Equals(object obj)
    {
        return obj is Vector3i && (Vector3i)obj == this;
    }

    public override int GetHashCode()
    {
        return (x * 73856093) ^ (y * 19349663) ^ (z * 83492791);
    }

    public override string ToString()
    {
        return x + ", " + y + ", " + z;
    }
}

/// <summary>What a block position holds: a block id (0 is air) and its rotation.</summary>
public struct BlockValue
{
    public int type;
    public byte rotation;

    public override string ToString()
    {
        return type + " (rotation " + rotation + ")";
    }
}

/// <summary>A kind of block, from the stand-in's data file. Some need a block entity (a chest, say).</summary>
public class Block
{
    public static readonly Dictionary<int, Block> list = new Dictionary<int, Block>();
    public int blockID;
    public string blockName;
    public bool HasTileEntity;

    public static Block GetBlockByName(string _name)
    {
        return list.Values.FirstOrDefault(b => string.Equals(b.blockName, _name, StringComparison.OrdinalIgnoreCase));
    }
}

/// <summary>A kind of entity, from the stand-in's data file, in key order.</summary>
public class EntityClass
{
    public static readonly SortedDictionary<int, EntityClass> list = new SortedDictionary<int, EntityClass>();
    public string entityClassName;
    public bool bAllowUserInstantiate;
}

public static class EntityFactory
{
    public static int nextEntityId = 1;

    /// <summary>A new entity of that class at that position (not yet in the world), or null for an unknown class.</summary>
    public static Entity CreateEntity(int _classId, Vector3 _position)
    {
        if (!EntityClass.list.ContainsKey(_classId))
        {
            return null;
        }
        return new Entity { entityId = nextEntityId++, entityClass = _classId, position = _position };
    }
}

public class Entity
{
    public int entityId;
    public int entityClass;
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public bool IsMarkedForUnload;

    public Vector3 GetPosition()
    {
        return position;
    }

    public Vector3i GetBlockPosition()
    {
        return new Vector3i(position.x, position.y, position.z);
    }

    public void SetRotation(Quaternion _rotation)
    {
        rotation = _rotation;
    }

    /// <summary>The world removes the entity at its next tick.</summary>
    public void MarkToUnload()
    {
        IsMarkedForUnload = true;
    }
}

public class EntityPlayer : Entity
{
}
