// Stand-in for GXPEngine (no registry serves the engine and its native parts can't run here):
// keys, frame time, random numbers, fonts and float maths.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;

namespace GXPEngine
{
    public static class Input
    {
        static readonly HashSet<int> held = new HashSet<int>(), pressed = new HashSet<int>();

        public static bool GetKey(int key)
        {
            return held.Contains(key);
        }

        public static bool GetKeyDown(int key)
        {
            return pressed.Contains(key);
        }

        // The window (or a test) hands on the keys that go down and up.
        public static void PressKey(int key)
        {
            if (held.Add(key)) pressed.Add(key);
        }

        public static void ReleaseKey(int key)
        {
            held.Remove(key);
        }

        internal static void EndFrame()
        {
            pressed.Clear();
        }
    }

    public static class Key
    {
        public const int A = 65, C = 67, D = 68, F = 70, G = 71, H = 72, J = 74, K = 75, P = 80, S = 83, W = 87;
    }

    public static class Time
    {
        /// <summary>
        /// In this stub, deltaTime is whatever Game.Step is handed, so a test chooses it freely; in
        /// GXPEngine it is measured from the clock between frames.
        /// </summary>
        public static int deltaTime { get; internal set; }
    }

    public static class Utils
    {
        static readonly Random random = new Random();
        static readonly List<PrivateFontCollection> fonts = new List<PrivateFontCollection>();

        public static int Random(int min, int max)
        {
            return random.Next(min, max);
        }

        public static Font LoadFont(string filename, float size, FontStyle style = FontStyle.Regular)
        {
            PrivateFontCollection collection = new PrivateFontCollection();
            collection.AddFontFile(filename);
            fonts.Add(collection);
            return new Font(collection.Families[0].Name, size, style);
        }
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;

        public static float Cos(float radians)
        {
            return (float)Math.Cos(radians);
        }

        public static float Sin(float radians)
        {
            return (float)Math.Sin(radians);
        }
    }
}
