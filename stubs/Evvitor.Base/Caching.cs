// Replacement of the maker's Evvitor.Base.Caching: the attributes that mark cached reads and cache-emptying
// writes, and a DispatchProxy that caches an interface's results by method and arguments in an IMemoryCache.
using System.Reflection;
using System.Runtime.ExceptionServices;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Primitives;

namespace Evvitor.Base.Caching
{
    /// <summary>
    /// Marks the bool parameter that switches caching on for a call.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class UseCachingAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a method whose call empties the cache once it has completed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class InvalidatesCacheAttribute : Attribute
    {
    }

    /// <summary>
    /// Keeps results in the memory cache for a few minutes, until they expire or the cache is emptied.
    /// </summary>
    public class CachingService(IMemoryCache memoryCache)
    {
        private static readonly TimeSpan Expiration = TimeSpan.FromMinutes(5);
        private readonly string _prefix = Guid.NewGuid().ToString("N");
        private CancellationTokenSource _clearance = new();

        public object GetOrAdd(string key, Func<object> create) =>
            memoryCache.GetOrCreate(_prefix + key, entry =>
            {
                entry.AbsoluteExpirationRelativeToNow = Expiration;
                entry.AddExpirationToken(new CancellationChangeToken(_clearance.Token));
                return create();
            })!;

        public void Remove(string key) => memoryCache.Remove(_prefix + key);

        public void Clear() => Interlocked.Exchange(ref _clearance, new CancellationTokenSource()).Cancel();
    }

    /// <summary>
    /// Wraps a target so that calls with a true [UseCaching] argument are answered from the cache and calls of
    /// [InvalidatesCache] methods empty it; every other call passes through.
    /// </summary>
    public class CachedInterceptor : DispatchProxy
    {
        private static readonly MethodInfo ClearAfterMethod = typeof(CachedInterceptor).GetMethod(nameof(ClearAfter), BindingFlags.NonPublic | BindingFlags.Static)!;

        private object _target = null!;
        private CachingService _cachingService = null!;

        public static T Create<T>(T target, CachingService cachingService) where T : class
        {
            var proxy = DispatchProxy.Create<T, CachedInterceptor>();
            var interceptor = (CachedInterceptor)(object)proxy;
            interceptor._target = target;
            interceptor._cachingService = cachingService;
            return proxy;
        }

        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args)
        {
            var method = targetMethod!;
            args ??= [];
            var parameters = method.GetParameters();
            var useCaching = parameters.Any(p => p.IsDefined(typeof(UseCachingAttribute)) && args[p.Position] is true);

            if (useCaching)
            {
                var key = $"{method.DeclaringType}.{method}({string.Join("|", parameters.Where(p => p.ParameterType != typeof(CancellationToken)).Select(p => args[p.Position] is { } value ? "=" + value : "null"))})";
                var result = _cachingService.GetOrAdd(key, () => Call(method, args)!);
                if (result is Task task)
                {
                    // A call that failed is not kept, so the next one goes to the target again.
                    task.ContinueWith(_ => _cachingService.Remove(key), TaskContinuationOptions.NotOnRanToCompletion);
                }

                return result;
            }

            var returned = Call(method, args);
            if (!method.IsDefined(typeof(InvalidatesCacheAttribute)))
            {
                return returned;
            }

            if (returned is Task && method.ReturnType.IsGenericType)
            {
                return ClearAfterMethod.MakeGenericMethod(method.ReturnType.GetGenericArguments()[0]).Invoke(null, [returned, _cachingService]);
            }

            _cachingService.Clear();
            return returned;
        }

        private object? Call(MethodInfo method, object?[] args)
        {
            try
            {
                return method.Invoke(_target, args);
            }
            catch (TargetInvocationException exception) when (exception.InnerException != null)
            {
                ExceptionDispatchInfo.Throw(exception.InnerException);
                throw;
            }
        }

        private static async Task<TResult> ClearAfter<TResult>(Task<TResult> task, CachingService cachingService)
        {
            try
            {
                return await task;
            }
            finally
            {
                cachingService.Clear();
            }
        }
    }
}
