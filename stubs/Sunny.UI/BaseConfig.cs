// Stand-in for Sunny.UI's BaseConfig<T>: one shared, lazily created instance of a settings class.
namespace Sunny.UI
{
    public class BaseConfig<T> where T : BaseConfig<T>, new()
    {
        private static T current;

        public static T Current => current ?? (current = new T());
    }
}
