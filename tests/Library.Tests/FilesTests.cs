/*
 * Tests the library's file round trips. Object lists are saved as binary or XML, projects as
 * binary files or old XML, and translations are downloaded from a one-shot local HTTP server. Each
 * test works in its own temporary folder from TempFile, except the download test, which writes
 * into the program's data folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using WorldTools.BE;
using WorldTools.BL;
using WorldTools.Common;
using Xunit;

namespace Library.Tests
{
    /// <summary>
    /// Object lists, projects and translations written to files and read back.
    /// </summary>
    public class FilesTests
    {
        /// <summary>
        /// Only builds a path inside a fresh Guid-named folder. The folder is not created here, so
        /// tests that write the file themselves create it first.
        /// </summary>
        private static string TempFile(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "LibraryTests", Guid.NewGuid().ToString());
            return Path.Combine(folder, name);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SavedObjectListLoadsBack(bool asXml)
        {
            var wall = ForestTests.Obj("wall_1", 0);
            wall.ItemColor = Color.FromArgb(10, 20, 30);
            wall.ItemImage = new Bitmap(2, 2);
            wall.ItemImage.SetPixel(1, 0, Color.FromArgb(0, 0, 255));
            wall.FunctionKey = 113;
            string file = TempFile("objects.fgt");
            var manager = new ObjectsManagement();

            manager.SaveTemplateObjects(file, new ArmaObjects { wall, ForestTests.Obj("fence", 0) }, asXml);
            var loaded = manager.LoadArmaObjectsFromFile(file, asXml);

            // Either format is written as a single line.
            Assert.Single(File.ReadAllLines(file));
            Assert.Equal(asXml, File.ReadAllText(file).Contains("<?xml"));
            Assert.Equal(new[] { "wall_1", "fence" }, loaded.Select(o => o.ItemTypeName));
            Assert.Equal(wall.ItemUniqueIdentifier, loaded[0].ItemUniqueIdentifier);
            Assert.Equal(wall.ItemColor.ToArgb(), loaded[0].ItemColor.ToArgb());
            Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), loaded[0].ItemImage.GetPixel(1, 0).ToArgb());
            // The function key 113 set on the wall must find the same loaded instance through
            // GetByKey.
            Assert.Same(loaded[0], loaded.GetByKey(113));
        }

        [Fact]
        public void AListThatCannotBeWrittenLeavesTheSavedFile()
        {
            string objectsFile = TempFile("objects.xml");
            string translationsFile = TempFile("translations.xml");
            var objects = new ObjectsManagement();
            var translations = new ObjTranslationManagement();
            objects.SaveTemplateObjects(objectsFile, new ArmaObjects { ForestTests.Obj("wall", 0) }, true);
            translations.SaveObjectTranslations(translationsFile, new ObjectTranslations { new ObjectTranslation { ObjectName = "wall" } });
            var broken = ForestTests.Obj("fence", 0);
            // A lone high surrogate cannot be written to XML, so the save throws.
            broken.Description = "\ud800";

            Assert.Throws<InvalidOperationException>(() => objects.SaveTemplateObjects(objectsFile, new ArmaObjects { broken }, true));
            Assert.Throws<InvalidOperationException>(() => translations.SaveObjectTranslations(translationsFile, new ObjectTranslations { new ObjectTranslation { ObjectName = "\ud800" } }));

            // After both failed saves, the files still hold the single "wall" entry written
            // before, so a failure does not clobber the earlier file.
            Assert.Equal("wall", Assert.Single(objects.LoadArmaObjectsFromFile(objectsFile, true)).ItemTypeName);
            Assert.Equal("wall", Assert.Single(translations.LoadObjectTranslations(translationsFile)).ObjectName);
        }

        [Theory]
        [InlineData(false, "old wall|fence|gate")]
        [InlineData(true, "fence|new wall|fence|gate")]
        public void ImportTemplateSkipsOrReplacesDuplicates(bool overwrite, string expected)
        {
            var wall = ForestTests.Obj("wall", 0);
            wall.Description = "old wall";
            var fence = ForestTests.Obj("fence", 0);
            var actual = new ArmaObjects { wall, fence };
            // The clone shares the wall's identity but carries a new description and function key
            // 112, so it counts as a duplicate of the existing wall.
            var newWall = (ArmaObject)wall.Clone();
            newWall.Description = "new wall";
            newWall.FunctionKey = 112;
            var sameFence = ForestTests.Obj("fence", 0);
            var imported = new ArmaObjects { newWall, sameFence, ForestTests.Obj("gate", 0) };

            // Without overwrite, the existing wall stays, the duplicate fence is skipped and the
            // gate is appended, giving "old wall|fence|gate". With overwrite, the expected order
            // is "fence|new wall|fence|gate".
            var result = new ObjectsManagement().ImportTemplate(imported, actual, overwrite);

            var descriptions = string.Join("|", result.Select(o => o.Description));
            Assert.Equal(expected, descriptions);
            Assert.True(result.HasChanged);
            // Every imported and kept object ends with function key 0, so the 112 on the new wall
            // is dropped.
            Assert.All(result, o => Assert.Equal(0, o.FunctionKey));
        }

        [Fact]
        public void SavedProjectLoadsBack()
        {
            var project = new ArmaProject();
            project.ProjectImage.WorldSize = 2048;
            project.ProjectImage.SatImage = new Bitmap(4, 4);
            project.ProjectImage.SatImage.SetPixel(3, 3, Color.FromArgb(255, 0, 0));
            project.FenceCoordinates.Add(new Coordinate(Guid.NewGuid()) { X = 5.5, ObjectType = "wall" });
            project.ArmaObjects.Add(ForestTests.Obj("wall", 0));
            project.ForestCoordinates.Add(new Coordinate(1, 1));
            string file = TempFile("project.wtp");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            var manager = new ProjectManagement();

            manager.SaveProject(project, file);
            var loaded = manager.LoadProject(file);

            // Loading sets FileName to the path read and marks the project valid.
            Assert.Equal(file, loaded.FileName);
            Assert.True(loaded.ValidProject);
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), loaded.ProjectImage.SatImage.GetPixel(3, 3).ToArgb());
            Assert.Equal(5.5, Assert.Single(loaded.FenceCoordinates).X);
            Assert.Equal("wall", Assert.Single(loaded.ArmaObjects).ItemTypeName);
            // Forest coordinates are not kept by a save and load, while fence coordinates and
            // objects are.
            Assert.Empty(loaded.ForestCoordinates);
        }

        [Fact]
        public void AWorldImageGoesThroughTheDataContractSerializer()
        {
            var image = new WorldImage { WorldSize = 2048, SatImage = new Bitmap(3, 2) };
            image.SatImage.SetPixel(2, 1, Color.FromArgb(0, 255, 0));
            var serializer = new DataContractSerializer(typeof(WorldImage));
            var stream = new MemoryStream();

            serializer.WriteObject(stream, image);
            stream.Position = 0;
            var loaded = (WorldImage)serializer.ReadObject(stream);

            Assert.Equal(2048, loaded.WorldSize);
            // The bitmap survives the data contract round trip with its size and pixel colours.
            Assert.Equal(new Size(3, 2), loaded.SatImageSize);
            Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), loaded.SatImage.GetPixel(2, 1).ToArgb());
        }

        [Fact]
        public void AProjectFileHoldingAnotherTypeIsRefusedBeforeItIsMade()
        {
            string file = TempFile("foreign.wtp");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (Stream stream = File.Create(file))
            {
                // The file is a valid binary-formatter stream holding a type other than a project.
                new BinaryFormatter().Serialize(stream, new Foreign());
            }

            Assert.Throws<SerializationException>(() => new ProjectManagement().LoadProject(file));
            // Made stays false, which shows that the foreign object's deserialization callback
            // never ran before the load was refused.
            Assert.False(Foreign.Made);
        }

        [Serializable]
        private class Foreign : IDeserializationCallback
        {
            /// <summary>
            /// Static so the test can observe it after the load; only OnDeserialization sets it.
            /// </summary>
            public static bool Made;

            public void OnDeserialization(object sender)
            {
                Made = true;
            }
        }

        [Fact]
        public void LoadOldProjectReadsAnXmlProject()
        {
            string file = TempFile("old.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // Colours are stored as ARGB integers, and the assertions tie -16711936 to green and
            // -65536 to Color.Red.
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><ArmaProject><ProjectImage><WorldSize>10240</WorldSize></ProjectImage>" +
                "<FenceCoordinates><Coordinate><X>10.5</X><Y>20</Y><ObjectType>wall</ObjectType></Coordinate></FenceCoordinates>" +
                "<ForestDefinitions><ForestDefinition><PixelColorArgb>-16711936</PixelColorArgb><Probability>12.5</Probability></ForestDefinition></ForestDefinitions>" +
                "<ArmaObjects><ArmaObject><Description>Wall</Description><ItemColorArgb>-65536</ItemColorArgb></ArmaObject></ArmaObjects></ArmaProject>\n");

            var project = new ProjectManagement().LoadOldProject(file);

            Assert.Equal(file, project.FileName);
            Assert.True(project.ValidProject);
            Assert.Equal(10.5, Assert.Single(project.FenceCoordinates).X);
            Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), Assert.Single(project.ForestDefinitions).PixelColor.ToArgb());
            // The probability is read as a decimal, so 12.5 must match 12.5m exactly.
            Assert.Equal(12.5m, project.ForestDefinitions[0].Probability);
            Assert.Equal(Color.Red.ToArgb(), Assert.Single(project.ArmaObjects).ItemColor.ToArgb());
        }

        [Fact]
        public void TranslationsDownloadedFromTheConfiguredServerAreSavedAndLoaded()
        {
            // A free port is found the same way as in the editor test, and the server answers one
            // request.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();
            using (var server = new HttpListener())
            {
                server.Prefixes.Add(url);
                server.Start();
                Task.Run(() =>
                {
                    var context = server.GetContext();
                    // Of the three lines, "broken line" has no separator and is not counted, so
                    // two definitions are downloaded.
                    byte[] body = System.Text.Encoding.UTF8.GetBytes("Land_Wall;\\ca\\walls\\Wall_A.p3d\nbroken line\nOak_Tree;ca\\plants\\oak\n");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });

                var manager = new ObjTranslationManagement();
                var downloaded = manager.ImportObjectTranslationsFromWeb(url);
                // The download writes the translations file into the program folder, which this
                // load reads back.
                var loaded = manager.LoadObjectTranslations(ConstantsEnums.WorldToolsFolder + ConstantsEnums.WorldToolsTranslations);

                Assert.Equal(2, downloaded.Count);
                // The lookup lowercases the name, so "Land_Wall;\ca\walls\Wall_A.p3d" is stored as
                // "land_wall" mapped to "ca\walls\wall_a", without the leading backslash or the
                // .p3d extension.
                Assert.Equal("ca\\walls\\wall_a", loaded.ObjectToFile("land_wall"));
                Assert.Equal("ca\\plants\\oak", loaded.ObjectToFile("oak_tree"));
                // An unknown name gives an empty string, not an exception.
                Assert.Equal(string.Empty, loaded.ObjectToFile("unknown"));
            }
        }
    }
}
