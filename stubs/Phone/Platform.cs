// Stand-in for the phone's platform: no Android or iOS runs here, so this sets Xamarin.Forms'
// platform services for a console (main-thread calls run inline, timers, OpenUri prints the address,
// named sizes) and registers the device services the app asks DependencyService for.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    /// <summary>
    /// The app's main thread: it runs posted work in order, and knows when async work started on it is still under way.
    /// </summary>
    public class MainLoop : SynchronizationContext
    {
        private readonly BlockingCollection<(SendOrPostCallback Callback, object State)> _queue = new BlockingCollection<(SendOrPostCallback, object)>();
        internal int _requests;

        public bool IsCurrent => Current == this;

        public override void Post(SendOrPostCallback d, object state) => _queue.Add((d, state));

        public override void Send(SendOrPostCallback d, object state) => d(state);

        /// <summary>
        /// The phone's network: it counts the requests under way, so that the loop waits for their answers.
        /// </summary>
        public HttpMessageHandler CreateNetwork() => new Network(this);

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>
        /// Runs the action on this loop, then everything it started, until the app is idle.
        /// </summary>
        public void Run(Action action)
        {
            SetSynchronizationContext(this);
            Post(_ => action(), null);
            // Unlike a phone's main thread, which runs as long as the app does, Run returns once
            // 100 ms pass with nothing queued and no request under way; work posted later, such as
            // a timer's callback, waits until the next Run.
            while (_queue.TryTake(out var item, TimeSpan.FromMilliseconds(Volatile.Read(ref _requests) > 0 ? 30000 : 100)) || Volatile.Read(ref _requests) > 0)
            {
                if (item.Callback == null)
                {
                    continue;
                }
                try
                {
                    item.Callback(item.State);
                }
                catch (Exception exception)
                {
                    Console.Error.WriteLine("error: " + exception);
                }
            }
        }
    }

    public class Network : DelegatingHandler
    {
        private readonly MainLoop _loop;

        public Network(MainLoop loop) : base(new HttpClientHandler())
        {
            _loop = loop;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Interlocked.Increment(ref _loop._requests);
            try
            {
                var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
                await response.Content.LoadIntoBufferAsync().ConfigureAwait(false);
                return response;
            }
            finally
            {
                Interlocked.Decrement(ref _loop._requests);
            }
        }
    }

    public class PhonePlatformServices : IPlatformServices
    {
        private readonly MainLoop _loop;

        public PhonePlatformServices(MainLoop loop)
        {
            _loop = loop;
        }

        public bool IsInvokeRequired => !_loop.IsCurrent;

        /// <summary>
        /// Always Light here, whatever the system setting, whereas on a phone it follows the system
        /// theme.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action)
        {
            if (_loop.IsCurrent)
            {
                action();
            }
            else
            {
                _loop.Post(_ => action(), null);
            }
        }

        public Ticker CreateTicker() => new PhoneTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(input)));

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small => 12,
            NamedSize.Large => 20,
            _ => 15,
        };

        /// <summary>
        /// Every name gives Color.Default here, whereas on Android Xamarin.Forms returns platform
        /// colors for the names it knows.
        /// </summary>
        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) =>
            await new HttpClient().GetStreamAsync(uri, cancellationToken);

        public IIsolatedStorageFile GetUserStoreForApplication() => new PhoneStorage();

        public void OpenUriAction(Uri uri) => Console.WriteLine("(the phone opens " + uri + ")");

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => _loop.Post(state =>
            {
                if (!callback())
                {
                    timer.Dispose();
                }
            }, null), null, interval, interval);
        }

        public void QuitApplication() => Environment.Exit(0);

        /// <summary>
        /// Every native view measures 100 by 20 here, whatever its content and constraints, unlike
        /// a phone, where the platform view is measured.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 20));

        private class PhoneTicker : Ticker
        {
            /// <summary>
            /// Both are empty, so the ticker never fires and Xamarin.Forms animations don't advance
            /// here, unlike a phone, where the platform's frame timer drives them.
            /// </summary>
            protected override void EnableTimer()
            {
            }

            protected override void DisableTimer()
            {
            }
        }
    }

    /// <summary>
    /// The app's private storage: a folder of the machine's temporary directory.
    /// </summary>
    public class PhoneStorage : IIsolatedStorageFile
    {
        private static readonly string Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "drive-phone")).FullName;

        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Path.Combine(Root, path)));

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Path.Combine(Root, path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Path.Combine(Root, path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Path.Combine(Root, path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(new FileStream(Path.Combine(Root, path), mode, access));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new FileStream(Path.Combine(Root, path), mode, access, share));
    }

    public class PhoneDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);

        public override Size ScaledScreenSize => new Size(360, 640);

        public override double ScalingFactor => 3;
    }

    /// <summary>
    /// The platform's media picker: it asks for the path of an image file on standard input.
    /// </summary>
    public class PhoneMediaPicker : Drive.Client.Services.Media.IPickMediaService
    {
        public Task<string> PickImageAsync()
        {
            Console.WriteLine("(media picker) path of an image file:");
            return Task.FromResult(Console.ReadLine()?.Trim());
        }
    }

    public class PhoneSystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
