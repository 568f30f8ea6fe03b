// The example host: does the part of the add-in's hosts that cannot be had here, and no more.
// For a command of the manifest (src/BeamDe_EB.addin) it plays the Revit host: a UIApplication on
// a small document made in code, the command created by reflection from the add-in assembly and
// run through IExternalCommand.Execute, then the external events it raised. For a platform job it
// plays the maker's platform: an EBDB and the job's window.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using RevitAPI_Pub;

namespace HostExample
{
    static class Program
    {
        const string AddInAssembly = "BeamDe_EB.dll";

        /// <summary>The windows the platform creates itself, with what they do.</summary>
        static readonly string[][] PlatformJobs =
        {
            new[] { "BEAM003001_Wpf", "梁号统计: counts the beam numbers of the drawing in front (a page, shown in a window)" },
            new[] { "BEAM003002_Wpf", "字符传递: moves the labels of one beam drawing onto the others" },
        };

        [STAThread]
        static int Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            string manifest = FindManifest();
            List<XElement> commands = XDocument.Load(manifest).Root.Elements("AddIn").Where(a => (string)a.Attribute("Type") == "Command").ToList();
            string name = args.Length > 0 ? args[0] : null;
            XElement command = commands.FirstOrDefault(c => name == FullName(c) || name == FullName(c).Split('.').Last());
            string[] job = PlatformJobs.FirstOrDefault(j => j[0] == name);
            if (command != null)
            {
                return RunCommand(command);
            }
            if (job != null)
            {
                return OpenPlatformWindow(job[0]);
            }
            if (name != null)
            {
                Console.WriteLine("No command or platform job named " + name + ".");
            }
            Console.WriteLine("usage: HostExample <command> | <platform job>");
            Console.WriteLine("Commands (" + manifest + "):");
            foreach (XElement c in commands)
            {
                Console.WriteLine("  " + FullName(c) + "  " + (string)c.Element("Text"));
            }
            Console.WriteLine("Platform jobs:");
            foreach (string[] j in PlatformJobs)
            {
                Console.WriteLine("  " + j[0] + "  " + j[1]);
            }
            return name == null ? 0 : 1;
        }

        static string FullName(XElement command)
        {
            return (string)command.Element("FullClassName");
        }

        /// <summary>The manifest beside the program, or src/BeamDe_EB.addin of the repository it is built in.</summary>
        static string FindManifest()
        {
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                foreach (string path in new[] { Path.Combine(dir.FullName, "BeamDe_EB.addin"), Path.Combine(dir.FullName, "src", "BeamDe_EB.addin") })
                {
                    if (File.Exists(path))
                    {
                        return path;
                    }
                }
            }
            throw new FileNotFoundException("BeamDe_EB.addin was found neither beside the program nor in src/ above it.");
        }

        static Assembly AddIn(string fileName)
        {
            return Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
        }

        /// <summary>Runs one command of the manifest on the example document and prints what it changed.</summary>
        static int RunCommand(XElement command)
        {
            string dir = Path.Combine(Path.GetTempPath(), "HostExample" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            int exitCode = 1;
            try
            {
                UIApplication app = ExampleModel.Host(dir);
                Document doc = app.ActiveUIDocument.Document;
                Dictionary<ElementId, string> before = Snapshot(doc);
                Console.WriteLine("Document " + doc.PathName + ": " + before.Count + " elements, active view " + doc.ActiveView.Name);
                Console.WriteLine("Running " + FullName(command) + " (" + (string)command.Element("Text") + ")");
                bool wpf = StartWindowLoop();
                try
                {
                    IExternalCommand cmd = (IExternalCommand)Activator.CreateInstance(AddIn((string)command.Element("Assembly")).GetType(FullName(command), true));
                    string message = "";
                    Result result = cmd.Execute(new ExternalCommandData(app), ref message, new ElementSet());
                    int events = app.RunExternalEvents();
                    if (wpf)
                    {
                        events += RunWindows(app);
                    }
                    Console.WriteLine("Result: " + result + (string.IsNullOrEmpty(message) ? "" : " (" + message + ")") + ", external events run: " + events);
                    exitCode = result == Result.Succeeded ? 0 : 1;
                }
                catch (Exception e)
                {
                    Report(FullName(command), e);
                }
                PrintChanges(before, Snapshot(doc));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
            return exitCode;
        }

        /// <summary>Creates a platform window on the example project as the platform does, and shows it.</summary>
        static int OpenPlatformWindow(string typeName)
        {
            try
            {
                Type type = AddIn(AddInAssembly).GetType("BeamDe_EB." + typeName, false);
                if (type == null)
                {
                    Console.WriteLine(typeName + " is not in this build of " + AddInAssembly + ".");
                    return 1;
                }
                EBCore.EBDB ebDb = ExampleModel.Platform();
                // BEAM003001_Wpf(EBDB); BEAM003002_Wpf(EBDB, the drawings' standard angle)
                object[] ctorArgs = type.GetConstructors()[0].GetParameters().Length == 1 ? new object[] { ebDb } : new object[] { ebDb, 0.0 };
                object window = Activator.CreateInstance(type, ctorArgs);
                ShowInFrame(window);
                Console.WriteLine(typeName + " closed; redraws " + ebDb.ReDraws.Count + ", command line: " + string.Join(" / ", ebDb.CmdLines));
            }
            catch (Exception e)
            {
                Report(typeName, e);
                return 1;
            }
            return 0;
        }

        static void Report(string what, Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null)
            {
                e = e.InnerException;
            }
            if (WpfMissing(e))
            {
                Console.WriteLine(what + " opens a WPF window, and WPF does not exist under Mono: run it on Windows.");
            }
            else
            {
                Console.WriteLine(what + " failed: " + e);
            }
        }

        /// <summary>True when an assembly of WPF could not be loaded (Mono has none).</summary>
        static bool WpfMissing(Exception e)
        {
            for (; e != null; e = e.InnerException)
            {
                string what = (e as FileNotFoundException)?.FileName ?? (e as TypeLoadException)?.Message ?? "";
                if (new[] { "PresentationFramework", "PresentationCore", "WindowsBase", "System.Xaml" }.Any(what.Contains))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Every element of the document, by id, with its name.</summary>
        static Dictionary<ElementId, string> Snapshot(Document doc)
        {
            return new FilteredElementCollector(doc).ToDictionary(e => e.Id, e =>
            {
                string tag = e.get_Parameter(BuiltInParameter.TAG_TEXT).AsString();
                return (e.Name ?? e.GetType().Name) + (tag == null ? "" : " " + tag) + " [" + e.Id + "]";
            });
        }

        static void PrintChanges(Dictionary<ElementId, string> before, Dictionary<ElementId, string> after)
        {
            foreach (var change in new[] { ("Removed", before.Where(e => !after.ContainsKey(e.Key))), ("Added", after.Where(e => !before.ContainsKey(e.Key))) })
            {
                List<string> names = change.Item2.Select(e => e.Value).ToList();
                Console.WriteLine(change.Item1 + ": " + (names.Count == 0 ? "none" : names.Count.ToString()));
                names.ForEach(n => Console.WriteLine("  " + n));
            }
        }

        /// <summary>
        /// The host's message loop on Windows: a WPF application that tracks the windows a command
        /// opens. False where WPF does not exist.
        /// </summary>
        static bool StartWindowLoop()
        {
            try
            {
                NewApplication();
                return true;
            }
            catch (Exception e) when (WpfMissing(e))
            {
                return false;
            }
        }

        static void NewApplication()
        {
            new System.Windows.Application { ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown };
        }

        /// <summary>
        /// While windows the command left open (modeless) stay open, runs the host's loop, and the
        /// external events they raise whenever it is idle; returns how many ran.
        /// </summary>
        static int RunWindows(UIApplication app)
        {
            int events = 0;
            System.Windows.Application host = System.Windows.Application.Current;
            if (host.Windows.Count > 0)
            {
                System.Windows.Interop.ComponentDispatcher.ThreadIdle += (s, e) =>
                {
                    events += app.RunExternalEvents();
                    if (host.Windows.Count == 0)
                    {
                        host.Shutdown();
                    }
                };
                host.Run();
            }
            return events;
        }

        /// <summary>The platform's frame: a page is shown in a window, a window as it is.</summary>
        static void ShowInFrame(object page)
        {
            System.Windows.Window window = page as System.Windows.Window;
            if (window == null)
            {
                window = new System.Windows.Window { Title = page.GetType().Name, Content = new System.Windows.Controls.Frame { Content = page } };
            }
            window.ShowDialog();
        }
    }
}
