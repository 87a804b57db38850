using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Reaction.Tests
{
    /// <summary>
    /// Starts the app as Android does, through SplashActivity on the stand-in device, in a new
    /// process each time (the app's statics are set anew), with its own data folder.
    /// </summary>
    static class TestPhone
    {
        public static string DataFolder;

        public static void NewPhone()
        {
            DataFolder = Directory.CreateTempSubdirectory("reaction-test").FullName;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataFolder);
            Phone.Kill();
            NewProcess(typeof(Phone).Assembly);
            Phone.Online = true;
            lock (Phone.Notes)
                Phone.Notes.Clear();
        }

        /// <summary>The app's process starts again: static state as a fresh process has it.</summary>
        public static void Start()
        {
            Phone.Kill();
            NewProcess(typeof(App).Assembly, typeof(MainActivity).Assembly);
            Phone.Output = TextWriter.Null;
            Phone.Start(typeof(SplashScreen.SplashActivity));
        }

        static readonly List<(FieldInfo Field, object Value)> initial = Snapshot(typeof(App).Assembly, typeof(MainActivity).Assembly, typeof(Phone).Assembly);

        static List<(FieldInfo, object)> Snapshot(params Assembly[] assemblies)
        {
            var values = new List<(FieldInfo, object)>();
            foreach (var type in assemblies.SelectMany(a => a.GetTypes()).Where(t => !t.ContainsGenericParameters && t.Namespace != "StandIn"))
            {
                RuntimeHelpers.RunClassConstructor(type.TypeHandle);
                foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
                    values.Add((field, field.GetValue(null)));
            }
            return values;
        }

        static void NewProcess(params Assembly[] assemblies)
        {
            foreach (var (field, value) in initial.Where(i => assemblies.Contains(i.Field.DeclaringType.Assembly)))
                field.SetValue(null, value is ICollection empty && empty.Count == 0 ? Activator.CreateInstance(value.GetType()) : value);
        }

        /// <summary>A first start, with the language chosen and the test screen reached.</summary>
        public static void FirstStart(string language = "English")
        {
            NewPhone();
            Start();
            Choose(language);
        }

        public static void Choose(string language)
        {
            Do("tap " + language);
            Do("tap ontinue");
            Assert.True(Shows("box: Gray"));
        }

        public static void Do(string command) { Phone.Input(command); }

        public static bool Shows(string text, int milliseconds = 5000) { return Phone.WaitFor(() => Phone.Screen.Contains(text), milliseconds); }

        /// <summary>Runs app code on the main thread, as the app's own calls do.</summary>
        public static void OnMain(Action action) { Phone.WaitFor(() => { action(); return true; }); }

        /// <summary>Presses the box until it is red, then lets go as a quick person would.</summary>
        public static void PlayTry()
        {
            Do("press box");
            Assert.True(Shows("box: Yellow"));
            Assert.True(Shows("box: Red", 15000));
            Thread.Sleep(100);
            Do("release box");
        }

        public static string Config { get { return File.ReadAllText(Directory.GetFiles(DataFolder, "config.xml", SearchOption.AllDirectories).Single()); } }
    }
}
