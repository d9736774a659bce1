// Stand-in for the IL2CPP interop layer: type registration, type handles and the IL2CPP list.
namespace Il2CppInterop.Runtime.Injection
{
    public static class ClassInjector
    {
        public static void RegisterTypeInIl2Cpp<T>()
        {
        }
    }
}

namespace Il2CppInterop.Runtime
{
    public static class Il2CppType
    {
        public static Il2CppSystem.Type Of<T>()
        {
            return new Il2CppSystem.Type();
        }
    }
}

namespace Il2CppSystem
{
    public class Type
    {
    }
}

namespace Il2CppSystem.Collections.Generic
{
    public class List<T> : System.Collections.Generic.List<T>
    {
    }
}
