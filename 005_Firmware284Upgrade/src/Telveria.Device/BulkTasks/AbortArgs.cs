/*
 * Declares an empty argument class whose ToString returns its class name.
 */
namespace Telveria.Device.BulkTasks
{
    internal class AbortArgs
    {
        public AbortArgs() { }

        public override string ToString()
        {
            return "AbortArgs";
        }
    }
}
