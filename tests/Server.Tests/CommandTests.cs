/*
 * Drives the plug-in's console commands end to end. Each test instance gets its own temporary save
 * folder and a unique player name. Start boots the server from GameServerData.txt next to the test
 * binaries, locating the plug-in assembly through wtFill. Run or RunAs then feed it command lines
 * while capturing Console output for the assertions. World and Selection read shared singletons,
 * so Start must come before either is used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SDTM.data;
using UnityEngine;
using Xunit;

// The commands share the server's and the plug-in's single instances.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Server.Tests
{
    /// <summary>
    /// Each test starts the stand-in server as its start does (world from its data file, one player,
    /// the plug-in's commands registered) and types command lines at it.
    /// </summary>
    public class CommandTests : IDisposable
    {
        /// <summary>
        /// A static counter, so every instance (one per test) gets a distinct name such as Player1.
        /// This keeps per-player save files and player lookups apart.
        /// </summary>
        private static int players;
        private readonly string saves = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string name = "Player" + ++players;
        private GameServerStart server;

        public CommandTests()
        {
            Directory.CreateDirectory(saves);
            // The folder must exist before the plug-in is pointed at it; Dispose deletes it along
            // with everything saved into it.
            SDTM.API.saveDataPath = saves;
        }

        public void Dispose()
        {
            Directory.Delete(saves, true);
        }

        private static World World
        {
            // Read from the singleton on every access rather than cached.
            get { return GameManager.Instance.World; }
        }

        private Region Selection
        {
            // The calling player's active selection from the plug-in's per-player table. It needs
            // Start first, since server is null until then.
            get { return WorldTools.WorldTools.Instance.playerSelections[server.Player].getActiveSelection(); }
        }

        /// <summary>The player's block is (3, 60, 4) unless a position is given.</summary>
        private void Start(float x = 3.5f, float y = 60, float z = 4.5f)
        {
            server = new GameServerStart(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GameServerData.txt"),
                typeof(WorldTools.wtFill).Assembly.Location, name, new Vector3(x, y, z));
        }

        private string Run(params string[] lines)
        {
            // Console.Out is swapped for a StringWriter so command output can be asserted. It is
            // restored in finally, so a throwing command does not leave later tests writing into
            // this buffer.
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                Array.ForEach(lines, server.Run);
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        /// <summary>Runs the lines as that client sends them; with null, as the server console (no client).</summary>
        private string RunAs(ClientInfo client, params string[] lines)
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                // Lines are split on single spaces: the first word picks the registered command
                // and the rest become its parameters. A null client makes the sender look like the
                // server console.
                foreach (List<string> words in lines.Select(l => l.Split(' ').ToList()))
                {
                    server.Commands[words[0]].Execute(words.Skip(1).ToList(), new CommandSenderInfo { RemoteClientInfo = client });
                }
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        private static BlockValue Block(int x, int y, int z)
        {
            return World.GetBlock(new Vector3i(x, y, z));
        }

        private static Entity Spawn()
        {
            // Creates entity class 20 at (1,60,1) and adds it to the world, so commands can find
            // it by entityId.
            Entity zombie = EntityFactory.CreateEntity(20, new Vector3(1, 60, 1));
            World.SpawnEntityInWorld(zombie);
            return zombie;
        }

        [Fact]
        public void WtClosestFindsTheNearestInstanceOnTheMap()
        {
            Start(0, 60, -190);
            // From (0,-190) the house at (100,-200) is sqrt(100² + 10²) = sqrt(10100) ≈ 100.499
            // away. So the line starts with its x,z and then the distance.
            Assert.StartsWith("100,-200(100.49", Run("wtclosest house"));
        }

        [Theory]
        [InlineData("despawn")]
        [InlineData("ds")]
        public void DespawnUnloadsTheEntity(string command)
        {
            Start();
            Entity zombie = Spawn();
            // ds is an alias; afterwards the world must no longer return the entity.
            Assert.Equal("Entity Marked for Despawn", Run(command + " " + zombie.entityId).Trim());
            Assert.Null(World.GetEntity(zombie.entityId));
        }

        [Fact]
        public void WtRotateEntAddsTheTurn()
        {
            Start();
            Entity zombie = Spawn();
            // Two 90-degree turns, one under each name, must add up to a half turn rather than
            // overwrite each other.
            Run("wtrotateent " + zombie.entityId + " 90", "wtre " + zombie.entityId + " 90");
            Assert.Equal(1, Math.Abs(zombie.rotation.y), 4);
        }

        [Fact]
        public void WtSpawnPicksTheNthUserClass()
        {
            Start();
            // Block coordinates 10 61 -4 become the position 10.5, 61, -3.5, centred in x and z.
            // Index 2 is expected to give entity class 21.
            Assert.Contains("Entity Spawned", Run("wtspawn 2 10 61 -4"));
            Entity wolf = World.Entities.Values.Single(e => e.entityClass == 21);
            Assert.Equal(new[] { 10.5f, 61, -3.5f }, new[] { wolf.position.x, wolf.position.y, wolf.position.z });
            Assert.Equal(Math.Sin(-Math.PI / 8), wolf.rotation.y, 4);
        }

        [Fact]
        public void FixChunkDensityRepairsThePlayersChunk()
        {
            Start();
            // The stone under the player's block has its density forced to air. fixchunkdensity
            // with no arguments must repair the chunk holding the player and mark it modified.
            Run("setblock 3 59 4 stone");
            Chunk chunk = World.GetChunk(3, 4);
            chunk.SetDensity(new Vector3i(3, 59, 4), Chunk.DensityAir);
            Run("fixchunkdensity");
            Assert.Equal(Chunk.DensitySolid, chunk.GetDensity(new Vector3i(3, 59, 4)));
            Assert.True(chunk.isModified);
        }

        [Theory]
        [InlineData("getblock 3 59 4")]
        [InlineData("getblock")]
        [InlineData("getblock {0}")]
        [InlineData("getblock ? 0 -1 0")]
        public void GetBlockPrintsTheBlock(string line)
        {
            // All four forms must read (3,59,4). These are explicit coordinates, no arguments or a
            // player name (the block below that player), and ? with offset 0 -1 0 from the sender.
            Start();
            World.SetBlock(new Vector3i(3, 59, 4), new BlockValue { type = 1, rotation = 2 });
            Assert.Equal("3,59,4 - stone - 1 (rotation 2)", Run(string.Format(line, name)).Trim());
        }

        [Theory]
        [InlineData("setblock 3 59 4 stone")]
        [InlineData("setblock ? 0 -1 0 1")]
        public void SetBlockSetsTheBlock(string line)
        {
            Start();
            // stone and the numeric type 1 give the same block, and the ? form offsets from the
            // player's (3,60,4).
            Assert.Equal("Block Set", Run(line).Trim());
            Assert.Equal(1, Block(3, 59, 4).type);
        }

        [Fact]
        public void WtSelectSetsStartThenEnd()
        {
            Start();
            // No arguments sets Start to the player's block, three numbers set End, and three more
            // shift the old End into Start. ~ values are relative to the player, so ~1 ~ ~-1 is
            // (4,60,3); clear zeroes both.
            Run("wtselect");
            Assert.Equal(new Vector3i(3, 60, 4), Selection.Start);
            Run("wtsel 1 2 3");
            Assert.Equal(new Vector3i(1, 2, 3), Selection.End);
            Run("wtselect 7 8 9");
            Assert.Equal(new[] { new Vector3i(1, 2, 3), new Vector3i(7, 8, 9) }, new[] { Selection.Start, Selection.End });
            Run("wtselect ~1 ~ ~-1 5 6 7");
            Assert.Equal(new[] { new Vector3i(4, 60, 3), new Vector3i(5, 6, 7) }, new[] { Selection.Start, Selection.End });
            Run("wtselect clear");
            Assert.Equal(new[] { Vector3i.zero, Vector3i.zero }, new[] { Selection.Start, Selection.End });
        }

        [Fact]
        public void WtCopyThenWtPasteWithOffsets()
        {
            Start();
            // The 2×2×2 selection holds 8 blocks. wtpaste 10 -2 puts the copy's lowest corner at
            // the player's block moved 10 in x and -2 in z, which is (13,60,2). So stone lands
            // there and wood at (14,61,2).
            Run("setblock 1 60 1 stone", "setblock 2 61 1 wood", "wtselect 1 60 1 2 61 2");
            Assert.Contains("8 Blocks Copied", Run("wtcopy"));
            Assert.Contains("Paste Complete", Run("wtpaste 10 -2"));
            Assert.Equal(new[] { 1, 3, 0 }, new[] { Block(13, 60, 2).type, Block(14, 61, 2).type, Block(13, 61, 2).type });
        }

        [Fact]
        public void WtExportThenWtImportPastesThePrefabRaised()
        {
            Start();
            // Exported with y offset 1, the prefab is loaded by wtimport for the next wtpaste. It
            // lands one above the player's block at (3,61,4), while the cleared (1,60,1) stays
            // air.
            Run("setblock 1 60 1 stone", "wtselect 1 60 1 2 60 1");
            Assert.Contains("Prefab Exported: hut", Run("wtexport hut 1"));
            Run("wtselect clear", "setblock 1 60 1 air");
            Assert.Contains("Prefab Imported", Run("wtimport hut"));
            Run("wtpaste");
            Assert.Equal(new[] { 1, 0 }, new[] { Block(3, 61, 4).type, Block(1, 60, 1).type });
        }

        [Fact]
        public void WtPastePrefabTurnsItClockwise()
        {
            Start();
            // One clockwise turn lays the x-row along z at the player's block: wood at (3,60,4)
            // and stone at (3,60,5) with rotation 1.
            Run("setblock 1 60 1 stone", "setblock 2 60 1 wood", "wtselect 1 60 1 2 60 1", "wtexport bar");
            Assert.Contains("Prefab Paste Complete", Run("wtpasteprefab bar 1"));
            Assert.Equal(new[] { 3, 1, 1 }, new[] { Block(3, 60, 4).type, Block(3, 60, 5).type, Block(3, 60, 5).rotation });
        }

        [Fact]
        public void WtRotateTurnsTheSelectionInPlace()
        {
            Start();
            // Rotating in place keeps the first corner at (1,60,1). Wood moves there, stone goes
            // to (1,60,2) and (2,60,1) empties.
            Run("setblock 1 60 1 stone", "setblock 2 60 1 wood", "wtselect 1 60 1 2 60 1");
            Assert.Contains("Selection Rotated", Run("wtrotate"));
            Assert.Equal(new[] { 3, 1, 0 }, new[] { Block(1, 60, 1).type, Block(1, 60, 2).type, Block(2, 60, 1).type });
        }

        [Fact]
        public void WtFillFillsTheSelectionWithRotation()
        {
            Start();
            // The invalid rotation x must leave the selection untouched. Rotation 2 then fills all
            // 8 blocks with wood (type 3) turned 2, checked at opposite corners.
            Run("wtselect 1 60 1 2 61 2", "wtfill wood x");
            Assert.Equal(0, Block(1, 60, 1).type);
            Run("wtfill wood 2");
            Assert.All(new[] { Block(1, 60, 1), Block(2, 61, 2) }, b => Assert.Equal(new[] { 3, 2 }, new[] { b.type, b.rotation }));
        }

        [Fact]
        public void WtUndoPutsBackTheNewestChangeFirst()
        {
            Start();
            // Undo is last in, first out. The first undo turns dirt back into wood, and the second
            // turns wood back into the original stone and air.
            Run("setblock 1 60 1 stone", "wtselect 1 60 1 2 60 1", "wtfill wood", "wtfill dirt");
            Assert.Contains("Successful", Run("wtundo"));
            Assert.Equal(3, Block(1, 60, 1).type);
            Run("wtundo");
            Assert.Equal(new[] { 1, 0 }, new[] { Block(1, 60, 1).type, Block(2, 60, 1).type });
        }

        [Fact]
        public void WtFixCdRepairsTheSelectionsChunks()
        {
            Start();
            // The broken density sits at x 20, the far end of a selection that starts at x 1. So
            // wtfix cd must repair every chunk the selection touches.
            Run("setblock 20 60 1 stone", "wtselect 1 60 1 20 60 1");
            World.GetChunk(20, 1).SetDensity(new Vector3i(20, 60, 1), Chunk.DensityAir);
            Assert.Contains("Chunk Densities Fixed", Run("wtfix cd"));
            Assert.Equal(Chunk.DensitySolid, World.GetChunk(20, 1).GetDensity(new Vector3i(20, 60, 1)));
        }

        [Theory]
        [InlineData("wtfix ent 4", 2)]
        [InlineData("wtfix ent 1", 0)]
        [InlineData("wtfix entities", 2)]
        public void WtFixEntGivesBlocksTheirEntities(string line, int count)
        {
            Start();
            // Filling with chests creates no tile entities. wtfix ent is expected to add both with
            // 4 or with the long name, and none with 1.
            Run("wtselect 1 60 1 2 60 1", "wtfill chest");
            Assert.Empty(World.TileEntities);
            Assert.Contains("Selection Entities Fixed", Run(line));
            Assert.Equal(count, World.TileEntities.Count);
        }

        [Fact]
        public void WtFixStWorksOutStabilityAgain()
        {
            Start();
            // Removing the supporting stone at y 0 leaves (1,1,1) with its stale stability 15;
            // wtfix st must recompute it to 0.
            Run("setblock 1 0 1 stone", "setblock 1 1 1 stone", "setblock 1 0 1 air", "wtselect 1 1 1 1 1 1");
            Chunk chunk = World.GetChunk(1, 1);
            Assert.Equal(15, chunk.GetStability(new Vector3i(1, 1, 1)));
            Assert.Contains("Selection Stability Fixed", Run("wtfix st"));
            Assert.Equal(0, chunk.GetStability(new Vector3i(1, 1, 1)));
        }

        [Fact]
        public void WtSelectRenameSaveClearLoadBringsThePointsBack()
        {
            Start();
            // Points set after the rename are not what house restores: loading it brings back
            // (1,2,3)-(4,5,6). Saving writes Selections.xml under local_ plus the player's name,
            // so each player keeps a separate file.
            Run("wtselect 1 2 3 4 5 6", "wtselect rename house", "wtselect 7 8 9 10 11 12", "wtselect save", "wtselect clear");
            Assert.True(File.Exists(Path.Combine(saves, "WorldTools", "local_" + name, "Selections.xml")));
            // The second client is registered and spawned as an EntityPlayer under the same
            // entityId, taken from nextEntityId so it does not collide.
            ClientInfo other = new ClientInfo { playerName = "Other", playerId = "local_Other", entityId = EntityFactory.nextEntityId++ };
            GameManager.Instance.Clients.Add(other);
            World.SpawnEntityInWorld(new EntityPlayer { entityId = other.entityId });
            RunAs(other, "wtselect 2 2 2 3 3 3", "wtselect rename shed", "wtselect save");
            // The other player's shed is not visible to this player but loads for its owner.
            Assert.Equal("[WorldTool Selections] Selection not Found: shed", Run("wtselect load shed").Trim());
            Assert.Equal("[WorldTool Selections] Selection Loaded: house", Run("wtselect load house").Trim());
            Assert.Equal(new[] { new Vector3i(1, 2, 3), new Vector3i(4, 5, 6) }, new[] { Selection.Start, Selection.End });
            Assert.Equal("[WorldTool Selections] Selection Loaded: shed", RunAs(other, "wtselect load shed").Trim());
        }

        [Theory]
        [InlineData("wtclosest", "Invalid Parameter Count")]
        [InlineData("ds x", "Invalid parameters\n")]
        [InlineData("ds 999", "Invalid parameters - entity not found")]
        [InlineData("wtre 1 9.5", "Invalid parameters\n")]
        [InlineData("wtspawn 1 2 3", "Invalid parameters\n")]
        [InlineData("wtspawn 4 1 2 3", "Could not find Entity")]
        [InlineData("getblock 1 2", "Invalid Parameter Count")]
        [InlineData("getblock ? 1 2", "Invalid Parameter Count")]
        [InlineData("getblock Nobody", "Could not Get Player Object")]
        [InlineData("getblock 1 x 3", "Invalid Parameter - 2")]
        [InlineData("getblock ? 0 0 z", "Invalid Parameter - 4")]
        [InlineData("setblock 1 2 3 4 5", "SetBlock: Invalid Parameters")]
        [InlineData("setblock x", "Invalid Parameter Count")]
        [InlineData("setblock 1 2 3 nothing", "Block not Set")]
        [InlineData("wtselect a b", "wtselect: Invalid Parameter - 1\n")]
        [InlineData("wtselect 1 2 x", "wtselect: Invalid Parameter - 3")]
        [InlineData("wtselect 1 2 3 4 5 x", "wtselect: Invalid Parameter - 6")]
        [InlineData("wtselect 1 2 3 4", "wtselect: Invalid Start Position")]
        [InlineData("wtselect load house", "[WorldTool Selections] Could not Load Selections")]
        [InlineData("wtcopy", "[WorldTool Copy] Could not Copy Selection")]
        [InlineData("wtpaste", "[WorldTool Paste] Could not Paste Selection")]
        [InlineData("wtexport hut y", "[WorldTool Export] Invalid yOffset: y")]
        [InlineData("wtimport none", "[WorldTool Import] Could not Import Prefab into Selection")]
        [InlineData("wtpp none", "[WorldTool PastePrefab] Could not Load Prefab: none")]
        [InlineData("wtrotate", "[WorldTool Rotate] Could not Rotate Selection")]
        [InlineData("wtfill", "Invalid Parameter Count")]
        [InlineData("wtfill stone x", "[WorldTools Fill] Invalid Rotation Value")]
        [InlineData("wtfill nothing", "[WorldTools Fill] Could not Fill Selection")]
        [InlineData("wtfix", "[WorldTool Fix] Invalid Parameters")]
        [InlineData("wtfix st", "[WorldTool Fix] Could not Fix Selection Stability")]
        [InlineData("wtfix ent", "[WorldTool Fix] Could not fix Selection Entities")]
        [InlineData("wtundo", "[WorldTool Undo] Nothing to Undo")]
        public void WrongCountsAndValuesAreReported(string line, string message)
        {
            Start();
            // Carriage returns are stripped so expectations ending in \n hold under any line
            // ending. That \n also separates plain "Invalid parameters" from its longer variants.
            // A fresh server has no selection, clipboard, saved file or undo history, which the
            // failure cases rely on.
            Assert.StartsWith(message, Run(line).Replace("\r", ""));
        }

        [Theory]
        [InlineData("getblock", "Could not Get Player Object")]
        [InlineData("getblock ? 0 -1 0", "Could not Get Player Object")]
        [InlineData("setblock ? 0 -1 0 stone", "Could not Get Player Object")]
        [InlineData("wtclosest house", "Could not Get Player Object")]
        [InlineData("fixchunkdensity", "Could not Get Player Object")]
        [InlineData("wtcopy", "[WorldTool Copy] Could not Get Player Object")]
        [InlineData("wtpaste", "[WorldTool Paste] Could not Get Player Object")]
        [InlineData("wtexport hut", "[WorldTool Export] Could not Get Player Object")]
        [InlineData("wtimport hut", "[WorldTool Import] Could not Get Player Object")]
        [InlineData("wtpp hut", "[WorldTool PastePrefab] Could not Get Player Object")]
        [InlineData("wtrotate", "[WorldTool Rotate] Could not Get Player Object")]
        [InlineData("wtfix cd", "[WorldTool Fix] Could not Get Player Object")]
        [InlineData("wtundo", "[WorldTool Undo] Could not Get Player Object")]
        public void FromTheServerConsoleThePlayerCommandsReportNoPlayer(string line, string message)
        {
            Start();
            // With no client, every player-bound command must print only its no-player message,
            // hence Equal after Trim rather than StartsWith.
            Assert.Equal(message, RunAs(null, line).Trim());
        }
    }
}
