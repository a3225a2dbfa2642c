// Stand-in of the game server (not the real one): the start, doing the host's part for the plug-in.
// It makes the world from the data file and one player, loads the plug-in and registers every
// ConsoleCmdAbstract in it by its GetCommands() names, then runs the commands typed on standard
// input, one a line, as that player, and prints what they output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class GameServerStart
{
    public readonly Dictionary<string, ConsoleCmdAbstract> Commands = new Dictionary<string, ConsoleCmdAbstract>(StringComparer.OrdinalIgnoreCase);
    public readonly EntityPlayer Player;
    private readonly CommandSenderInfo sender;

    /// <summary>GameServer.exe playerName x y z: run beside WorldToolsPlugin.dll and GameServerData.txt.</summary>
    public static int Main(string[] args)
    {
        float x, y, z;
        if (args.Length != 4 || !float.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
            || !float.TryParse(args[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y)
            || !float.TryParse(args[3], NumberStyles.Float, CultureInfo.InvariantCulture, out z))
        {
            Console.Error.WriteLine("Usage: mono GameServer.exe <playerName> <x> <y> <z>");
            return 1;
        }
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        GameServerStart server = new GameServerStart(Path.Combine(dir, "GameServerData.txt"),
            Path.Combine(dir, "WorldToolsPlugin.dll"), args[0], new Vector3(x, y, z));
        Console.WriteLine("Commands: " + string.Join(" ", server.Commands.Keys));
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            server.Run(line);
        }
        return 0;
    }

    public GameServerStart(string _dataFile, string _pluginFile, string _playerName, Vector3 _position)
    {
        GameManager.Instance = new GameManager();
        LoadData(_dataFile);
        Player = new EntityPlayer { entityId = EntityFactory.nextEntityId++, position = _position };
        GameManager.Instance.World.SpawnEntityInWorld(Player);
        ClientInfo client = new ClientInfo { playerName = _playerName, playerId = "local_" + _playerName, entityId = Player.entityId };
        GameManager.Instance.Clients.Add(client);
        sender = new CommandSenderInfo { RemoteClientInfo = client };
        foreach (Type type in Assembly.LoadFrom(_pluginFile).GetTypes())
        {
            if (typeof(ConsoleCmdAbstract).IsAssignableFrom(type) && !type.IsAbstract)
            {
                ConsoleCmdAbstract command = (ConsoleCmdAbstract)Activator.CreateInstance(type);
                foreach (string name in command.GetCommands())
                {
                    Commands[name] = command;
                }
            }
        }
    }

    /// <summary>Runs one typed line (command and values split at spaces) as the player, then a world tick.</summary>
    public void Run(string _line)
    {
        List<string> words = _line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).ToList();
        ConsoleCmdAbstract command;
        if (words.Count == 0)
        {
            return;
        }
        if (!Commands.TryGetValue(words[0], out command))
        {
            SdtdConsole.Instance.Output("Unknown command: " + words[0]);
            return;
        }
        try
        {
            command.Execute(words.Skip(1).ToList(), sender);
        }
        catch (Exception e)
        {
            SdtdConsole.Instance.Output("ERR Executing command '" + words[0] + "' failed: " + e.Message);
        }
        GameManager.Instance.World.Tick();
    }

    /// <summary>Reads the block kinds, entity classes and placed prefab instances (see GameServerData.txt).</summary>
    private static void LoadData(string _file)
    {
        Block.list.Clear();
        EntityClass.list.Clear();
        List<PrefabInstance> prefabs = GameManager.Instance.World.ChunkClusters[0].ChunkProvider.GetDynamicPrefabDecorator().allPrefabs;
        foreach (string line in File.ReadAllLines(_file))
        {
            string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
            {
                continue;
            }
            switch (words[0])
            {
                case "block":
                    Block.list[int.Parse(words[1])] = new Block { blockID = int.Parse(words[1]), blockName = words[2], HasTileEntity = words.Contains("entity") };
                    break;
                case "entityclass":
                    EntityClass.list[int.Parse(words[1])] = new EntityClass { entityClassName = words[2], bAllowUserInstantiate = words.Contains("user") };
                    break;
                case "prefab":
                    prefabs.Add(new PrefabInstance { name = words[1], position = new Vector3i(int.Parse(words[2]), int.Parse(words[3]), int.Parse(words[4])) });
                    break;
            }
        }
    }
}
