/*
 * Checks the static service resolver: an unregistered type throws InvalidOperationException, and a
 * singleton registration hands out one shared instance to every resolution.
 */
using Gartenia.Util.Servicing;
using Xunit;

namespace Gartenia.ConwinConnect.WinForms.Tests;

public class ServiceResolverTests
{
    private class Registered
    {
    }

    private class NeverRegistered
    {
    }

    [Fact]
    public void ResolvingATypeNeverRegisteredFails()
    {
        Assert.Throws<InvalidOperationException>(() => ServiceResolver.ResolveRequired<NeverRegistered>());
    }

    [Fact]
    public void TwoResolutionsGiveTheSameInstance()
    {
        // Registrations stay in the static resolver after the test, so NeverRegistered must not be
        // registered anywhere.
        ServiceResolver.RegisterSingleton<Registered, Registered>();

        Assert.Same(ServiceResolver.ResolveRequired<Registered>(), ServiceResolver.ResolveRequired<Registered>());
    }
}
