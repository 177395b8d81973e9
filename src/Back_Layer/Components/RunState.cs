/*
 * Declares four run states; Idle, listed first, is the zero default.
 */
namespace guNa.Back_Layer.Components
{
    public enum RunState
    {
        Idle,
        Running,
        Cancelled,
        Completed
    }
}
