using System.Diagnostics;
using System.Reflection;
using System.Text;

namespace ZuneTools.Tests;

/// <summary>
/// A device folder of the test's own in a temporary directory, and runs of the program on it
/// with a command script on its standard input.
/// </summary>
public sealed class Device : IDisposable
{
    public string Path { get; } = Directory.CreateTempSubdirectory("zune").FullName;

    /// <summary>
    /// More environment variables for the program's runs.
    /// </summary>
    public Dictionary<string, string> Variables { get; } = new();

    public static string ProgramFolder => typeof(Device).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
        .First(a => a.Key == "ProgramFolder").Value!;

    /// <summary>
    /// A device with one picture, as stubs/device has.
    /// </summary>
    public Device(bool withPicture = true)
    {
        Directory.CreateDirectory(System.IO.Path.Combine(Path, "Music"));
        File.WriteAllText(System.IO.Path.Combine(Path, "Music", "library.txt"), "");
        if (withPicture) Picture("Album", "first", 240, 320);
    }

    public void Dispose() => Directory.Delete(Path, true);

    public string PathOf(string relative) => System.IO.Path.Combine(Path, relative);

    /// <summary>
    /// A blank PNG of the given size: its header is all the stand-in reads.
    /// </summary>
    public void Picture(string album, string name, int width, int height)
    {
        string folder = System.IO.Path.Combine(Path, "Pictures", album);
        Directory.CreateDirectory(folder);
        var header = new List<byte> { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R' };
        header.AddRange(BitConverter.GetBytes(width).Reverse());
        header.AddRange(BitConverter.GetBytes(height).Reverse());
        header.AddRange(new byte[] { 8, 6, 0, 0, 0, 0, 0, 0, 0 });
        File.WriteAllBytes(System.IO.Path.Combine(folder, name + ".png"), header.ToArray());
    }

    /// <summary>
    /// Songs as "name|artist|album|genre|m:ss|track".
    /// </summary>
    public void Songs(params string[] songs)
    {
        File.WriteAllLines(PathOf("Music/library.txt"), songs.Select(s => s.Replace('|', '\t')));
    }

    /// <summary>
    /// Saved settings, as the program's Save writes them.
    /// </summary>
    public void Settings(Action<ZTSettings> change)
    {
        var settings = new ZTSettings();
        change(settings);
        string folder = PathOf("Storage/ZuneTools");
        Directory.CreateDirectory(folder);
        using var file = File.Create(System.IO.Path.Combine(folder, "settings.xml"));
        new System.Xml.Serialization.XmlSerializer(typeof(ZTSettings)).Serialize(file, settings);
    }

    /// <summary>
    /// Starts the program the README's way on this device, with its input and output redirected.
    /// </summary>
    Process Launch(string programFolder)
    {
        var start = new ProcessStartInfo("dotnet")
        {
            ArgumentList = { System.IO.Path.Combine(programFolder, "ZuneTools.dll") },
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            UseShellExecute = false,
            WorkingDirectory = programFolder,
        };
        start.Environment["ZUNE_DEVICE"] = Path;
        foreach (var variable in Variables) start.Environment[variable.Key] = variable.Value;
        return Process.Start(start)!;
    }

    /// <summary>
    /// Runs the program with the script on its input and returns what it printed.
    /// </summary>
    public string Run(string script, string programFolder = null)
    {
        using var process = Launch(programFolder ?? ProgramFolder);
        var output = process.StandardOutput.ReadToEndAsync();
        process.StandardInput.Write(script.Replace("; ", "\n") + "\n");
        process.StandardInput.Close();
        if (!process.WaitForExit(60000)) { process.Kill(true); throw new TimeoutException(output.Result); }
        return output.Result;
    }

    /// <summary>
    /// A copy of the program in this device's folder, with these books (relative path, text)
    /// under its Content/Textfiles/BookReader.
    /// </summary>
    public string ProgramWithBooks(params (string Path, string Text)[] books)
    {
        string folder = PathOf("program");
        foreach (string file in Directory.GetFiles(ProgramFolder, "*", SearchOption.AllDirectories))
        {
            string copy = System.IO.Path.Combine(folder, System.IO.Path.GetRelativePath(ProgramFolder, file));
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(copy)!);
            File.Copy(file, copy);
        }
        foreach (var book in books)
        {
            string path = System.IO.Path.Combine(folder, "Content/Textfiles/BookReader", book.Path);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path)!);
            File.WriteAllText(path, book.Text);
        }
        return folder;
    }

    /// <summary>
    /// Starts the program and keeps it running, so that a test can choose its next commands
    /// from what the last screen showed.
    /// </summary>
    public Session Start(string programFolder = null) => new Session(this, programFolder);

    public sealed class Session : IDisposable
    {
        readonly Process process;

        public Session(Device device, string programFolder)
        {
            process = device.Launch(programFolder ?? ProgramFolder);
        }

        /// <summary>
        /// Sends the commands, then a `screen`, and returns that screen.
        /// </summary>
        public string Screen(string commands)
        {
            process.StandardInput.Write((commands + "; screen").Replace("; ", "\n") + "\n");
            process.StandardInput.Flush();
            var screen = new StringBuilder();
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && !line.StartsWith("--- screen")) { }
            while ((line = process.StandardOutput.ReadLine()) != null && line != "---")
                screen.Append(line).Append('\n');
            return screen.ToString();
        }

        public void Dispose()
        {
            process.StandardInput.Close();
            if (!process.WaitForExit(30000)) process.Kill(true);
            process.Dispose();
        }
    }

    /// <summary>
    /// The screens that a run printed, in order.
    /// </summary>
    public static List<string> Screens(string output) =>
        output.Split("--- screen").Skip(1).Select(s => s.Substring(s.IndexOf('\n') + 1)).ToList();
}

/// <summary>
/// One frame of the host stand-in, run in the test's own process.
/// </summary>
static class Stand
{
    public static List<string> Frame(Action draw)
    {
        Microsoft.Xna.Framework.Host.BeginFrame();
        draw();
        Microsoft.Xna.Framework.Host.EndFrame();
        return Microsoft.Xna.Framework.Host.LastFrame;
    }
}
