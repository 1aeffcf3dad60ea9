/*
 * Stores the display settings for one curve checkbox: its label, shown text, back colour and 24h
 * flag. TemperatureCurve reads or creates one of these for each curve label.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace AlbeVex
{
    [Serializable]
    public class CheckBoxCfg
    {
        string label;
        string text;
        Color backColor;
        bool bIs24h;

        public CheckBoxCfg()
        {
            Label = "unknown";
            Text = "unknown";
            BackColor = Color.Beige;
            Is24h = false;
        }

        /// <summary>
        /// Browsable(false) hides Label and Is24h from a property grid, so only Text and BackColor
        /// can be edited there.
        /// </summary>
        [Browsable(false)]
        public string Label { get => label; set => label = value; }
        public string Text { get => text; set => text = value; }
        public Color BackColor { get => backColor; set => backColor = value; }
        [Browsable(false)]
        public bool Is24h { get => bIs24h; set => bIs24h = value; }
    }
}
