/*
 * Holds one process-wide flag, which starts true, that makes the controls skip loading data.
 */
namespace Normero.PhotoFinale.Controls
{
    public class ControlSystem
    {
        public static bool DesignMode = true;
    }
}
