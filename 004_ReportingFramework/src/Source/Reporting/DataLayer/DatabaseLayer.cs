/*
 * Empty abstract base; its constructor is protected, so only subclasses can create instances.
 */
namespace Telveria.ReportingFramework
{
    internal abstract class DatabaseLayer
    {
        protected DatabaseLayer()
        {
        }
    }
}
