// What Android does at launch, and no more: it starts the activity marked MainLauncher, here on
// the stand-in device (stubs/Device), which then takes a person's commands from standard input.
using System;
using System.Linq;
using System.Reflection;
using Android.App;

static class Program
{
    static void Main()
    {
        var launcher = typeof(Program).Assembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
        StandIn.Phone.Start(launcher);
        StandIn.Phone.RunConsole(Console.In);
    }
}
