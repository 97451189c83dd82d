/*
 * Loads embedded images, icons and sound effects from the executing assembly's manifest resources,
 * picking the high- or low-resolution variant through IsVGA. GetImage checks a name with Exists
 * before opening it and falls back to a blank 1x1 bitmap, so its callers get a Bitmap even when
 * nothing matches. Icon and PlaySoundEffect open fixed resource names directly, without that
 * check.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace AutoManager_WM
{
    public class Media
    {
        /// <summary>
        /// Passes through MASPware.Core.IsHighResolution; GetImage, Icon and the odometer control's
        /// header placement all branch on it.
        /// </summary>
        public static bool IsVGA
        {
            get { return MASPware.Core.IsHighResolution;}
        }

        /// <summary>
        /// True only when the primary screen's width and height are equal.
        /// </summary>
        public static bool IsSquareScreen
        {
            get
            {
                if (Screen.PrimaryScreen.Bounds.Width == Screen.PrimaryScreen.Bounds.Height) return true;
                else return false;
            }
        }

        /// <summary>
        /// Linear, case-sensitive scan of every embedded resource name for an exact match; stops at
        /// the first hit and returns false for a name that is not present.
        /// </summary>
        private static Boolean Exists(String s)
        {
            String[] allNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();

            Boolean blnExists = false;
            foreach (String myName in allNames)
            {
                if (myName.Equals(s))
                {
                    blnExists = true;
                    break;
                }
            }

            return blnExists;
        }

        /// <summary>
        /// Resource names are built as the namespace path plus the name plus a dpi suffix, e.g.
        /// "TA_BG_odometer" on a low-resolution screen becomes
        /// "AutoManager_WM._media.images.TA_BG_odometer_dpi96.png".
        /// </summary>
        public static Image GetImage(string filename)
        {
            string res = "AutoManager_WM._media.images." + filename + "_dpi96.png";
            if (IsVGA == true) res = "AutoManager_WM._media.images." + filename + "_dpi192.png";
            try
            {
                if (Exists(res) == true)
                    return new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(res));
                else
                {
                    // On a low-resolution screen with no dpi96 image, the dpi192 image is tried
                    // next; a high-resolution screen never falls back to dpi96.
                    if (IsVGA == false)
                    {
                        res = "AutoManager_WM._media.images." + filename + "_dpi192.png";
                        if (Exists(res) == true)
                            return new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(res));
                    }
                    // A missing image, or any exception while reading one, yields a 1x1 bitmap
                    // instead of null.
                    return new Bitmap(1, 1);
                }
            }
            catch (Exception)
            {
                return new Bitmap(1, 1);
            }
        }

        /// <summary>
        /// Builds a new Icon on every read: 32x32 on high resolution, otherwise 16x16.
        /// </summary>
        public static Icon Icon
        {
            get
            {
                if (IsVGA == true) return new Icon(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("AutoManager_WM._media.images.Icon_32x32.ico"));
                else return new Icon(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("AutoManager_WM._media.images.Icon_16x16.ico"));
            }
        }

        public enum EffectSound
        {
            Start,
            Maximize,
            Minimize
        }

        /// <summary>
        /// Does nothing unless effect sounds are enabled in the core configuration.
        /// </summary>
        public static void PlaySoundEffect(EffectSound es)
        {
            if (AutoManager_core.Config.EffectSoundsEnabled == true)
            {
                MASPware.Sound sound = null;

                switch (es)
                {
                    case EffectSound.Maximize: sound = new MASPware.Sound(Assembly.GetExecutingAssembly().GetManifestResourceStream("AutoManager_WM._media.sounds.Maximize.wav")); break;
                    case EffectSound.Minimize: sound = new MASPware.Sound(Assembly.GetExecutingAssembly().GetManifestResourceStream("AutoManager_WM._media.sounds.Minimize.wav")); break;
                    case EffectSound.Start: sound = new MASPware.Sound(Assembly.GetExecutingAssembly().GetManifestResourceStream("AutoManager_WM._media.sounds.Start.wav")); break;
                }

                // Covers an enum value outside the three cases, for which no sound is created.
                if (sound != null) sound.Play();
            }
        }
    }
}
