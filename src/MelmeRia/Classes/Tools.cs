using System.Drawing;

namespace MelmeRia.Classes
{
    public static class Tools
    {
        /// <summary>
        /// Green at or over successOver, red under errorBelow, orange between.
        /// </summary>
        public static Color GetColor4Scoring(int score, int successOver, int errorBelow)
        {
            if (score >= successOver)
                return Color.Green;
            if (score < errorBelow)
                return Color.Red;
            return Color.Orange;
        }
    }
}
