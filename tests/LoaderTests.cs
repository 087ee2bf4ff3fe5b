/*
 * Tests the mod loader in a fresh temporary folder that the stub's dataPath reports; Mod.Main is
 * the mod entry class, counting its Start calls.
 */
using System.IO;
using Xunit;

namespace Mod
{
    public class Main
    {
        public static int Starts;

        public void Start()
        {
            Starts++;
        }
    }
}

public class LoaderTests
{
    static string NewDataFolder()
    {
        string path = Directory.CreateTempSubdirectory().FullName;
        // The stub's dataPath reads the working directory, so this redirects it.
        Directory.SetCurrentDirectory(path);
        return path + "/Managed/Mods";
    }

    [Fact]
    public void StartLoadsEachModOnceAndNotTheTextFile()
    {
        string mods = Directory.CreateDirectory(NewDataFolder()).FullName;
        File.Copy(typeof(Mod.Main).Assembly.Location, mods + "/A.dll");
        File.Copy(typeof(Mod.Main).Assembly.Location, mods + "/B.dll");
        File.Copy(typeof(Assert).Assembly.Location, mods + "/C.dll");
        File.WriteAllText(mods + "/readme.txt", "");

        ZalroRo.ModLoaderMain.Start();
        ZalroRo.ModLoaderMain.Start();

        // Two: A and B hold Mod.Main, C and readme add none, and the repeated Start loads nothing
        // new.
        Assert.Equal(2, Mod.Main.Starts);
    }

    [Fact]
    public void ComponentMakesTheModsFolder()
    {
        string mods = NewDataFolder();
        new ZalroRo.ModLoaderComponent().Start();
        Assert.True(Directory.Exists(mods));
    }
}
