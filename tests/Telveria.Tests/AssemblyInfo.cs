using System.Data.Common;
using System.Reflection;
using Xunit;
using Xunit.Sdk;

// The tests share one Firebird server, Mono's one Windows Forms thread and loopback ports: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: Telveria.Tests.ProviderTableFirst]
[assembly: Telveria.Tests.CloseOpenForms]

namespace Telveria.Tests
{
    /// <summary>
    /// Mono can lose the tests' App.config part of &lt;system.data&gt; (the EF provider stand-in's entry) when the
    /// provider table is first read after a Firebird connection has been opened: read it before any test runs.
    /// </summary>
    public class ProviderTableFirstAttribute : BeforeAfterTestAttribute
    {
        public override void Before(MethodInfo methodUnderTest)
        {
            DbProviderFactories.GetFactoryClasses();
        }
    }
}
