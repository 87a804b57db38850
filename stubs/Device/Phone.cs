// The stand-in Android device: it stands in for the phone that runs the app. A main-thread loop,
// the screen printed as numbered lines, and input from a person (standard input) or a test (Input).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace StandIn
{
    public static class Phone
    {
        static MainLoop loop;
        static Application application;
        static readonly List<Activity> activities = new List<Activity>();
        static readonly List<object> dialogs = new List<object>();
        static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();
        static (Activity Activity, Intent Intent, int RequestCode)? otherApp;
        static List<(string Text, Action Tap, Element Element)> items = new List<(string, Action, Element)>();
        static Page shownPage;
        /// <summary>
        /// The screen is a fixed 360 by 640 here, where Android reports the device's real size;
        /// rotate swaps the two.
        /// </summary>
        static double width = 360, height = 640;

        public static volatile bool Online = true;
        public static TextWriter Output = Console.Out;
        public static readonly List<string> Notes = new List<string>();
        public static volatile string Screen = "";

        public static bool Alive { get { return loop != null && !loop.Stopped; } }

        static readonly Lazy<(string, int, string)> manifest = new Lazy<(string, int, string)>(() =>
        {
            var root = XElement.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml"));
            XNamespace android = "http://schemas.android.com/apk/res/android";
            return ((string)root.Attribute("package"), (int)root.Attribute(android + "versionCode"), (string)root.Attribute(android + "versionName"));
        });

        /// <summary>The package name and version that the app's AndroidManifest.xml gives.</summary>
        public static (string Package, int VersionCode, string VersionName) Manifest { get { return manifest.Value; } }

        /// <summary>Switches the phone on and starts an activity on it, as Android does at launch.</summary>
        public static void Start(Type launcher)
        {
            if (Alive)
                Kill();
            loop = new MainLoop();
            activities.Clear();
            dialogs.Clear();
            otherApp = null;
            shownPage = null;
            application = null;
            Screen = "";
            StartActivity(launcher);
            WaitIdle();
        }

        /// <summary>A person's commands, one a line, until the app's process ends.</summary>
        public static void RunConsole(TextReader input)
        {
            var reader = new Thread(() =>
            {
                string line;
                while (Alive && (line = input.ReadLine()) != null)
                    Input(line);
                if (Alive)
                    Kill();
            }) { IsBackground = true };
            reader.Start();
            loop.Thread.Join();
        }

        /// <summary>One command, run on the main thread; returns once the app is idle again.</summary>
        public static void Input(string line)
        {
            line = line.Trim();
            if (line.Length == 0 || !Alive)
                return;
            Exception error = null;
            Invoke(() =>
            {
                try
                {
                    Command(line);
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            WaitIdle();
            if (error != null)
                Output.WriteLine("?? " + error.Message);
        }

        /// <summary>Waits, up to the timeout, until the condition holds on the main thread.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 20000)
        {
            var until = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (true)
            {
                bool met = false;
                if (!Alive)
                    return condition();
                Invoke(() => met = condition());
                if (met || DateTime.UtcNow > until)
                    return met;
                Thread.Sleep(20);
            }
        }

        static void Command(string line)
        {
            string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            string verb = words[0].ToLowerInvariant();
            string rest = line.Substring(words[0].Length).Trim();
            switch (verb)
            {
                case "tap": Find(rest).Tap(); return;
                case "press": Touch(Find(rest).Element, Android.Views.MotionEventActions.Down); return;
                case "release": Touch(Find(rest).Element, Android.Views.MotionEventActions.Up); return;
                case "type": ((Entry)Find(words[1]).Element).Text = words.Length > 2 ? words[2] : ""; return;
                case "tab": Tab(rest); return;
                case "back": Back(); return;
                case "menu": activities.Last().OnKeyUp(Android.Views.Keycode.Menu, new Android.Views.KeyEvent(Android.Views.KeyEventActions.Up, Android.Views.Keycode.Menu)); return;
                // Only the size is swapped and the pages laid out again; Android would instead
                // recreate the activity unless it declares orientation changes as handled.
                case "rotate": (width, height) = (height, width); LayOut(); return;
                case "net": Online = rest == "on"; Note("network " + (Online ? "on" : "off")); return;
                case "quit": Kill(); return;
            }
            if (dialogs.Count > 0 || otherApp != null)
                Find(line).Tap();
            else
                throw new ArgumentException("unknown command: " + line);
        }

        static (string Text, Action Tap, Element Element) Find(string what)
        {
            if (int.TryParse(what, out int n) && n >= 1 && n <= items.Count)
                return items[n - 1];
            foreach (var exact in new[] { true, false })
                foreach (var item in items)
                    if (exact ? item.Text == what : item.Text.Contains(what))
                        return item;
            throw new ArgumentException("nothing on the screen is " + what);
        }

        static void Touch(Element element, Android.Views.MotionEventActions action)
        {
            if (element is VisualElement view && renderers.TryGetValue(view, out var renderer))
                renderer.NativeView.DispatchTouchEvent(new Android.Views.MotionEvent(action, Android.OS.SystemClock.UptimeMillis(), 10, 10));
        }

        static void Tab(string which)
        {
            var tabs = ShownPage() as TabbedPage;
            var page = int.TryParse(which, out int n) ? tabs.Children[n - 1] : tabs.Children.First(p => p.Title == which);
            tabs.CurrentPage?.SendDisappearing();
            tabs.CurrentPage = page;
            page.SendAppearing();
        }

        static void Back()
        {
            if (otherApp != null)
                AnswerOtherApp((int)Result.Canceled);
            else if (dialogs.Count > 0)
                Answer(dialogs[0], null);
            else
                activities.Last().OnBackPressed();
        }

        internal static bool SendBackToPage()
        {
            return ShownPage()?.SendBackButtonPressed() ?? false;
        }

        public static void Note(string text)
        {
            lock (Notes)
                Notes.Add(text);
            Output.WriteLine("  * " + text);
        }

        public static void PlaySound(string file) { Note("sound: " + Path.GetFileName(file)); }

        internal static void StartActivity(Type type)
        {
            loop.Add(() =>
            {
                var activity = (Activity)Activator.CreateInstance(type);
                var top = activities.LastOrDefault();
                // The activity underneath is neither paused nor stopped here, whereas Android
                // pauses it before the new one resumes.
                if (top != null && ((ActivityAttribute)Attribute.GetCustomAttribute(top.GetType(), typeof(ActivityAttribute)))?.NoHistory == true)
                    activities.Remove(top);
                activities.Add(activity);
                // No saved-state bundle is ever passed in this stub.
                activity.OnCreate(null);
                activity.OnStart();
                activity.OnResume();
            });
        }

        internal static void Finish(Activity activity)
        {
            activities.Remove(activity);
            // Only OnDestroy runs here; Android calls OnPause and OnStop first.
            activity.OnDestroy();
            // Finishing the last activity ends the process in this stub; on Android the process
            // usually lives on.
            if (activities.Count == 0 && Alive)
                Kill();
        }

        internal static void ShowIntent(Activity activity, Intent intent, int requestCode) { otherApp = (activity, intent, requestCode); }

        static void AnswerOtherApp(int resultCode)
        {
            var (activity, _, code) = otherApp.Value;
            otherApp = null;
            // No data intent is passed back here.
            activity.OnActivityResult(code, (Result)resultCode, null);
        }

        /// <summary>The process ends: the main loop stops and the screen goes dark.</summary>
        public static void Kill()
        {
            if (loop == null || loop.Stopped)
                return;
            loop.Stop();
            MessagingCenter.Unsubscribe<Page, AlertArguments>(loop, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(loop, Page.ActionSheetSignalName);
            Output.WriteLine("(the app's process has ended)");
        }

        internal static void InitForms()
        {
            Device.PlatformServices = new PlatformServices();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            MessagingCenter.Subscribe<Page, AlertArguments>(loop, Page.AlertSignalName, (page, args) => dialogs.Add(args));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(loop, Page.ActionSheetSignalName, (page, args) => dialogs.Add(args));
            MessagesServer.Start();
        }

        internal static void LoadApplication(Application app)
        {
            application = app;
            Application.Current = app;
            app.SendStart();
        }

        /// <summary>The file in Resources/raw of a Resource.Raw id, or of a name.</summary>
        internal static string RawFile(int id)
        {
            var raw = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes()).First(t => t.FullName.EndsWith("Resource+Raw"));
            return RawFile(raw.GetFields().First(f => (int)f.GetValue(null) == id).Name);
        }

        internal static string RawFile(string name)
        {
            return Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", "raw"), name + ".*").FirstOrDefault();
        }

        static Page ShownPage()
        {
            var main = application?.MainPage;
            return main?.Navigation.ModalStack.LastOrDefault() ?? main;
        }

        static void Idle()
        {
            if (application?.MainPage != null)
            {
                foreach (var page in Pages())
                {
                    page.IsPlatformEnabled = true;
                    if (page is TabbedPage tabbed)
                        foreach (var child in tabbed.Children)
                            child.IsPlatformEnabled = true;
                }
                var shown = ShownPage();
                if (shown != shownPage)
                {
                    shownPage?.SendDisappearing();
                    shownPage = shown;
                    LayOut();
                    shown.SendAppearing();
                }
            }
            string screen = Render();
            if (screen != Screen)
            {
                Screen = screen;
                Output.WriteLine(screen);
            }
        }

        static IEnumerable<Page> Pages() { return new[] { application.MainPage }.Concat(application.MainPage.Navigation.ModalStack); }

        static void LayOut()
        {
            foreach (var page in Pages())
                page.Layout(new Rectangle(0, 0, width, height));
        }

        static string Render()
        {
            var text = new StringBuilder();
            items = new List<(string, Action, Element)>();
            var page = ShownPage();
            if (otherApp != null)
            {
                var intent = otherApp.Value.Intent;
                text.AppendLine("== " + intent.Title + " ==");
                intent.Lines.ForEach(l => text.AppendLine("   " + l));
                foreach (var choice in intent.Choices)
                    items.Add((choice.Text, () => AnswerOtherApp(choice.ResultCode), null));
            }
            else if (dialogs.Count > 0)
            {
                var dialog = dialogs[0];
                if (dialog is AlertArguments alert)
                {
                    text.AppendLine("-- " + alert.Title + " --").AppendLine(Indent(alert.Message));
                    if (alert.Accept != null)
                        items.Add((alert.Accept, () => Answer(dialog, alert.Accept), null));
                    items.Add((alert.Cancel, () => Answer(dialog, null), null));
                }
                else if (dialog is ActionSheetArguments sheet)
                {
                    text.AppendLine("-- " + sheet.Title + " --");
                    foreach (var button in sheet.Buttons.Append(sheet.Destruction).Append(sheet.Cancel).Where(b => b != null))
                        items.Add((button, () => Answer(dialog, button), null));
                }
            }
            else if (page != null)
            {
                text.AppendLine("== " + (string.IsNullOrEmpty(page.Title) ? page.GetType().Name : page.Title) + " ==");
                if (page is TabbedPage tabs)
                {
                    text.AppendLine("tabs: " + string.Join(" | ", tabs.Children.Select((p, i) => (i + 1) + " " + p.Title + (p == tabs.CurrentPage ? "*" : ""))));
                    page = tabs.CurrentPage;
                }
                if (page != null)
                    Walk(page);
            }
            for (int i = 0; i < items.Count; i++)
                text.AppendLine((i + 1) + ". " + items[i].Text.Replace("\r", "").Replace("\n", "\n    "));
            return text.ToString().TrimEnd();
        }

        static string Indent(string s) { return "   " + (s ?? "").Replace("\r", "").Replace("\n", "\n   "); }

        /// <summary>Null is the back key dismissing the dialog: an alert answers false (as its cancel button does), a sheet null, as on Android.</summary>
        static void Answer(object dialog, string choice)
        {
            dialogs.Remove(dialog);
            if (dialog is AlertArguments alert)
                alert.SetResult(choice != null);
            else
                ((ActionSheetArguments)dialog).SetResult(choice);
        }

        static void Walk(Element element)
        {
            if (element is VisualElement visual)
            {
                if (!visual.IsVisible)
                    return;
                if (!renderers.TryGetValue(visual, out var renderer))
                {
                    renderer = Registrar.Registered.GetHandlerForObject<IRegisterable>(visual) as IVisualElementRenderer;
                    if (renderer != null)
                    {
                        renderers.Add(visual, renderer);
                        renderer.SetElement(visual);
                    }
                }
                if (renderer?.NativeView is Android.Gms.Ads.AdView ad && ad.IsLoaded)
                    items.Add(("ad banner", ad.Open, element));
            }
            var tap = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
            Action tapped = tap == null ? null : () => tap.SendTapped((View)element);
            switch (element)
            {
                case Label label:
                    string text = (label.FormattedText?.ToString() ?? label.Text)?.Trim();
                    if (!string.IsNullOrEmpty(text))
                        items.Add((text, tapped, element));
                    break;
                case Button button:
                    items.Add(("[" + button.Text + "]", ((IButtonController)button).SendClicked, element));
                    break;
                case Image image when tapped != null:
                    items.Add(("image " + ImageName(image.Source), tapped, element));
                    break;
                case Entry entry:
                    items.Add(("entry '" + entry.Placeholder + "': " + entry.Text, null, element));
                    break;
                case BoxView box:
                    items.Add(("box: " + ColorName(box.BackgroundColor), tapped, element));
                    break;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                Walk(child);
        }

        static string ImageName(ImageSource source)
        {
            // ImageSource.FromResource keeps the resource name only in its stream's closures.
            string name = ClosureString((source as StreamImageSource)?.Stream);
            return name == null ? "?" : name.Substring(name.LastIndexOf(".Images.") + 8);
        }

        static string ClosureString(Delegate code)
        {
            var values = code?.Target?.GetType().GetFields().Select(f => f.GetValue(code.Target)).ToList() ?? new List<object>();
            return values.OfType<string>().FirstOrDefault() ?? values.OfType<Delegate>().Select(ClosureString).FirstOrDefault(n => n != null);
        }

        static string ColorName(Color color)
        {
            return typeof(Color).GetFields().Where(f => f.FieldType == typeof(Color) && (Color)f.GetValue(null) == color).Select(f => f.Name).FirstOrDefault() ?? color.ToHex();
        }

        static void Invoke(Action action)
        {
            if (Thread.CurrentThread == loop.Thread)
            {
                action();
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                loop.Add(() =>
                {
                    try
                    {
                        action();
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait(30000);
            }
        }

        static void WaitIdle()
        {
            for (int i = 0; i < 3 && Alive; i++)
                Invoke(Idle);
        }

        class MainLoop : SynchronizationContext
        {
            readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
            public readonly Thread Thread;
            public volatile bool Stopped;

            public MainLoop()
            {
                Thread = new Thread(Run) { IsBackground = true, Name = "main" };
                Thread.Start();
            }

            void Run()
            {
                SetSynchronizationContext(this);
                foreach (var action in queue.GetConsumingEnumerable())
                {
                    try
                    {
                        action();
                        if (queue.Count == 0 && !Stopped)
                            Idle();
                    }
                    catch (Exception e)
                    {
                        Output.WriteLine("FATAL EXCEPTION: main\n" + e);
                        Kill();
                    }
                }
            }

            public void Add(Action action)
            {
                if (!Stopped)
                    try
                    {
                        queue.Add(action);
                    }
                    catch (InvalidOperationException)
                    {
                    }
            }

            public void Stop()
            {
                Stopped = true;
                queue.CompleteAdding();
            }

            public override void Post(SendOrPostCallback d, object state) { Add(() => d(state)); }

            /// <summary>
            /// Send waits at most 30 seconds here, through Invoke, and may return before the
            /// callback has run, while SynchronizationContext.Send blocks until it finishes.
            /// </summary>
            public override void Send(SendOrPostCallback d, object state) { Invoke(() => d(state)); }
        }

        class PlatformServices : IPlatformServices
        {
            static readonly HashSet<Timer> timers = new HashSet<Timer>();

            public bool IsInvokeRequired { get { return Thread.CurrentThread != loop.Thread; } }
            /// <summary>
            /// Always light here; Android reports the theme the system is set to.
            /// </summary>
            public OSAppTheme RequestedTheme { get { return OSAppTheme.Light; } }
            public string RuntimePlatform { get { return Device.Android; } }

            public void BeginInvokeOnMainThread(Action action) { loop.Add(action); }

            /// <summary>
            /// The ticker never fires here, so Forms animations get no frames, unlike Android,
            /// where it follows the display's frames.
            /// </summary>
            public Ticker CreateTicker() { return new StillTicker(); }

            public Assembly[] GetAssemblies() { return AppDomain.CurrentDomain.GetAssemblies(); }

            public string GetHash(string input) { return GetMD5Hash(input); }

            public string GetMD5Hash(string input) { return Convert.ToHexString(System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(input))); }

            /// <summary>
            /// Sizes follow 12 plus twice the enum value here (Medium, 3, gives 18; Default gives
            /// 14), not Android's text sizes.
            /// </summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) { return size == NamedSize.Default ? 14 : 12 + (int)size * 2; }

            /// <summary>
            /// Every name gives Color.Default here; Android looks up the named system color.
            /// </summary>
            public Color GetNamedColor(string name) { return Color.Default; }

            /// <summary>
            /// Images from the web always fail here; Android downloads them.
            /// </summary>
            public System.Threading.Tasks.Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) { throw new NotSupportedException("no network for images"); }

            /// <summary>
            /// Isolated storage is not available in this stub, unlike Android.
            /// </summary>
            public IIsolatedStorageFile GetUserStoreForApplication() { throw new NotSupportedException(); }

            /// <summary>
            /// The URI is only noted; Android would hand it to another app.
            /// </summary>
            public void OpenUriAction(Uri uri) { Note("open: " + uri); }

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                var owner = loop;
                Timer timer = null;
                timer = new Timer(_ => owner.Add(() =>
                {
                    // A timer stops once its device is killed, even while the callback keeps
                    // returning true.
                    if (owner.Stopped || !callback())
                    {
                        lock (timers)
                            timers.Remove(timer);
                        timer.Dispose();
                    }
                    else
                        timer.Change(interval, Timeout.InfiniteTimeSpan);
                }), null, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
                lock (timers)
                    timers.Add(timer);
                timer.Change(interval, Timeout.InfiniteTimeSpan);
            }

            public void QuitApplication() { Kill(); }

            /// <summary>
            /// Every view measures at most 100 wide and exactly 20 tall here; Android measures the
            /// native view.
            /// </summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) { return new SizeRequest(new Size(Math.Min(widthConstraint, 100), 20)); }
        }

        class StillTicker : Ticker
        {
            protected override void EnableTimer() { }

            protected override void DisableTimer() { }
        }

        class SystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() { return new ResourceDictionary(); }
        }
    }
}
