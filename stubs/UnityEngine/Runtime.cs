// Stand-in for Unity's engine (UnityEngine): logging, maths, random numbers, time, the pointer and
// the web page. There is no web page or game portal here: what the game would send to the page is
// written to standard output, and the page's answers come back through GameObject.SendMessage.
using System;
using System.Linq;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Mathf
    {
        public static int FloorToInt(float f)
        {
            return (int)Math.Floor(f);
        }

        public static int CeilToInt(float f)
        {
            return (int)Math.Ceiling(f);
        }

        // Math.Round rounds halves to even, as Unity's does.
        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }

        public static int Abs(int value)
        {
            return Math.Abs(value);
        }
    }

    public static class Random
    {
        private static readonly System.Random oRandom = new System.Random();

        // The upper bound is excluded.
        public static int Range(int minInclusive, int maxExclusive)
        {
            return oRandom.Next(minInclusive, maxExclusive);
        }
    }

    public static class Time
    {
        // Seconds since the scene started; the frame loop in Engine sets it.
        public static float time;
    }

    public static class Input
    {
        // The host sets it; IMGUI compares it with its controls' rectangles.
        public static Vector3 mousePosition;
    }

    public static class Application
    {
        public static void ExternalEval(string script)
        {
            Console.WriteLine("page eval: " + script);
        }

        public static void ExternalCall(string functionName, params object[] args)
        {
            Console.WriteLine("page call: " + functionName + "(" + string.Join(", ", args.Select(o => Convert.ToString(o))) + ")");
        }
    }
}
