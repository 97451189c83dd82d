// Stand-in for the outside MASPware base library (device helpers, sound, code evaluator).
// Only the members the project calls; written from its callers.
using System;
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
    /// Stand-in for the maker's registration code evaluator, which can't be had: it computes no
    /// code and refuses every one by throwing, which each caller counts as unregistered.
    /// </summary>
    public static class RPNCodeEvaluator
    {
        public static string CalculateCode(string input, string template)
        {
            throw new NotSupportedException("No registration code evaluator here: every code is refused.");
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
