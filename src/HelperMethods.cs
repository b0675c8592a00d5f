/*
 * Picks random line colours from the KnownColor enum. The static constructor fills colorList once
 * before first use, and makeRandomColor draws from that list with one shared Random.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace MeldaRio
{
    /// <summary>
    /// General track use tool methods
    /// </summary>
    public static class HelperMethods
    {
        //Random color generator
        static List<KnownColor> colorList = new List<KnownColor>();
        static Random helpRandom = new Random(DateTime.Now.Millisecond);

        static HelperMethods()
        {
            colorList.AddRange((KnownColor[])Enum.GetValues(typeof(KnownColor)));
            colorList = colorList.Where(x => !Color.FromKnownColor(x).IsSystemColor && x > KnownColor.Transparent).ToList(); //Skip System and <Web> colors (greys)
        }

        public static Color makeRandomColor()
        {
            // Next's upper bound is exclusive, so every index from 0 to Count - 1 can be drawn.
            return Color.FromKnownColor(colorList[helpRandom.Next(0, colorList.Count)]);
        }
    }
}
