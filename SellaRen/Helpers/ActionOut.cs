/*
 * Delegate type for an action that returns its value through an out parameter.
 */
namespace SellaRen.Helpers
{
    public delegate void ActionOut<T>(out T obj);
}
