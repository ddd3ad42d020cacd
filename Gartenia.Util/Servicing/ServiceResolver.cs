/*
 * Maps each service type to a lazily created instance under one lock; the first resolution creates
 * it, and later ones return the same object.
 */
namespace Gartenia.Util.Servicing;

/// <summary>
/// Application-wide registry of services; each registration hands out one instance, created on
/// first resolution.
/// </summary>
public static class ServiceResolver
{
    private static readonly Dictionary<Type, Lazy<object>> registrations = new();

    public static void RegisterSingleton<TService, TImplementation>() where TImplementation : TService, new()
    {
        lock (registrations)
        {
            // Registering a type again replaces its entry, so later resolutions get a new
            // instance.
            registrations[typeof(TService)] = new Lazy<object>(() => new TImplementation());
        }
    }

    public static T ResolveRequired<T>()
    {
        lock (registrations)
        {
            if (!registrations.TryGetValue(typeof(T), out var registration))
            {
                throw new InvalidOperationException($"No service is registered for {typeof(T).FullName}.");
            }

            return (T)registration.Value;
        }
    }
}
