// Stand-in for the outside MASPware base library (device helpers, sound, code evaluator).
// Only the members the project calls; written from its callers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace MASPware
{
    /// <summary>Stand-in: device screen helpers.</summary>
    public static class Core
    {
        /// <summary>True on a 192-dpi (VGA) screen; this desktop draws at 96 dpi.</summary>
        public static bool IsHighResolution
        {
            get { return false; }
        }
    }

    /// <summary>Stand-in: plays a WAV stream without blocking; a null stream or no audio device plays nothing.</summary>
    public class Sound
    {
        private Stream wav;

        public Sound(Stream wav)
        {
            this.wav = wav;
        }

        public void Play()
        {
            if (wav == null)
            {
                return;
            }
            try
            {
                new System.Media.SoundPlayer(wav).Play();
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Stand-in: evaluates a postfix template of integers, '+', '*' and the variables c, i and key
    /// once per character of the input (c = the character's code, i = its index, key = the value of
    /// the previous step, starting at 0), each step reduced mod 100000; returns the last key as five
    /// digits. An empty input has no code and throws.
    /// </summary>
    public static class RPNCodeEvaluator
    {
        public static string CalculateCode(string input, string template)
        {
            if (string.IsNullOrEmpty(input))
            {
                throw new ArgumentException("input");
            }
            long key = 0;
            for (int i = 0; i < input.Length; i++)
            {
                Stack<long> stack = new Stack<long>();
                foreach (string token in template.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    switch (token)
                    {
                        case "+": stack.Push(stack.Pop() + stack.Pop()); break;
                        case "*": stack.Push(stack.Pop() * stack.Pop()); break;
                        case "c": stack.Push(input[i]); break;
                        case "i": stack.Push(i); break;
                        case "key": stack.Push(key); break;
                        default: stack.Push(long.Parse(token, CultureInfo.InvariantCulture)); break;
                    }
                }
                if (stack.Count != 1)
                {
                    throw new FormatException("template");
                }
                key = stack.Pop() % 100000;
            }
            return key.ToString("D5");
        }
    }
}

namespace MASPware.Updater
{
    /// <summary>Stand-in for the online update service, which is not rebuilt: never connected, so no check is made.</summary>
    public static class UpdateManager
    {
        public static bool IsConnected()
        {
            return false;
        }

        public static void DoUpdateCheck(string productId, string channel, int major, int minor, int patch, string langID, bool soundEnabled, bool silent)
        {
        }
    }
}
