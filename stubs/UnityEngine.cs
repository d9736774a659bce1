// Stand-in for the Unity engine: keys, the frame count and its pressed key, game objects, random
// numbers and CanvasScaler.Handle.
using System;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public enum KeyCode
    {
        None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12
    }

    public static class Input
    {
        public static KeyCode Pressed;

        public static bool GetKeyDown(KeyCode key)
        {
            return key != KeyCode.None && key == Pressed;
        }
    }

    public static class Time
    {
        public static int frameCount;
    }

    public class Object
    {
        public IntPtr Pointer;

        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class Component : Object
    {
        public Component(IntPtr pointer)
        {
            Pointer = pointer;
        }
    }

    public class MonoBehaviour : Component
    {
        public MonoBehaviour(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class GameObject : Object
    {
        public GameObject(string name)
        {
        }

        public Component AddComponent(Il2CppSystem.Type type)
        {
            return new Component(IntPtr.Zero);
        }
    }

    public static class Random
    {
        public static int RandomRangeInt(int minInclusive, int maxExclusive)
        {
            return System.Random.Shared.Next(minInclusive, maxExclusive);
        }
    }
}

namespace UnityEngine.UI
{
    public static class CanvasScaler
    {
        // Not inlined, so that callers reach the Harmony postfix.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Handle()
        {
        }
    }
}
