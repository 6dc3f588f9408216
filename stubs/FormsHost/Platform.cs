// Stand-in for the platform part of a phone's host: the services that Xamarin.Forms asks of a
// platform, and the device services that a phone's platform project registers. Each prints what
// a phone would do.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using WineApp.Stubs;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

[assembly: Dependency(typeof(PhoneCall))]
[assembly: Dependency(typeof(Email))]
[assembly: Dependency(typeof(SystemResources))]

namespace WineApp.Stubs
{
    class PhoneCall : IMakePhoneCall
    {
        public void Call(string phoneNumber)
        {
            Console.WriteLine("Call " + phoneNumber);
        }
    }

    class Email : ISendEmail
    {
        public void Send(string email)
        {
            Console.WriteLine("Mail " + email);
        }
    }

    class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            return new ResourceDictionary();
        }
    }

    /// <summary>
    /// The screen: a phone held upright, or a tablet held sideways.
    /// </summary>
    class Screen : DeviceInfo
    {
        public Screen(bool tablet)
        {
            ScaledScreenSize = tablet ? new Size(1280, 800) : new Size(360, 640);
            CurrentOrientation = tablet ? DeviceOrientation.Landscape : DeviceOrientation.Portrait;
        }

        public override Size PixelScreenSize => new Size(ScaledScreenSize.Width * ScalingFactor, ScaledScreenSize.Height * ScalingFactor);

        public override Size ScaledScreenSize { get; }

        public override double ScalingFactor => 2;
    }

    /// <summary>
    /// The phone's main thread: runs what is posted to it, and counts the async void handlers
    /// that have started and not yet ended, so the host can wait for what a page loads.
    /// </summary>
    class MainLoop : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        int running;

        public override void Post(SendOrPostCallback d, object state)
        {
            queue.Add(() => d(state));
        }

        public override void OperationStarted()
        {
            Interlocked.Increment(ref running);
        }

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref running);
        }

        public void Run(Action action)
        {
            var previous = Current;
            SetSynchronizationContext(this);
            try
            {
                action();
                while (running > 0 || queue.Count > 0)
                {
                    if (!queue.TryTake(out var next, TimeSpan.FromMinutes(4)))
                        throw new TimeoutException("The page is still loading.");
                    next();
                }
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }
    }

    class PlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => false;

        public string RuntimePlatform => Device.Android;

        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

        public void BeginInvokeOnMainThread(Action action)
        {
            action();
        }

        public void OpenUriAction(Uri uri)
        {
            Console.WriteLine("Open " + uri);
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            return 14;
        }

        public Color GetNamedColor(string name)
        {
            return Color.Default;
        }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            return new SizeRequest();
        }

        public Ticker CreateTicker() => throw new NotSupportedException();

        public string GetHash(string input) => throw new NotSupportedException();

        public string GetMD5Hash(string input) => throw new NotSupportedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => new PictureStore();

        public void QuitApplication()
        {
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
    }

    /// <summary>
    /// Where downloaded pictures would be kept; a text screen loads none, so it only makes its
    /// folders.
    /// </summary>
    class PictureStore : IIsolatedStorageFile
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "FormsHost");

        public Task CreateDirectoryAsync(string path)
        {
            Directory.CreateDirectory(Path.Combine(root, path));
            return Task.CompletedTask;
        }

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Path.Combine(root, path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(false);

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => throw new NotSupportedException();

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => throw new NotSupportedException();

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => throw new NotSupportedException();
    }

    /// <summary>
    /// Finds the objects of type T that an expression reads, such as the views that a
    /// RelativeLayout bounds constraint depends on.
    /// </summary>
    class ExpressionSearcher : ExpressionVisitor, IExpressionSearch
    {
        readonly List<object> found = new List<object>();
        Type wanted;

        public List<T> FindObjects<T>(Expression expression) where T : class
        {
            found.Clear();
            wanted = typeof(T);
            Visit(expression);
            return found.ConvertAll(o => (T)o);
        }

        protected override Expression VisitMember(MemberExpression node)
        {
            if (node.Expression is ConstantExpression constant)
            {
                object value = node.Member is FieldInfo field ? field.GetValue(constant.Value) : ((PropertyInfo)node.Member).GetValue(constant.Value);
                if (wanted.IsInstanceOfType(value) && !found.Contains(value))
                    found.Add(value);
            }
            return base.VisitMember(node);
        }
    }
}
