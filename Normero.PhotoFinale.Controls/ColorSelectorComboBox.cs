/*
 * An owner-drawn drop-down list whose entries are the ColorItem objects copied from
 * ColorSelectorBaseData.Items, each drawn as a swatch from ColorSelectorBaseData.ImageList
 * followed by its name. The parameterless constructor loads and selects the first entry unless
 * ControlSystem.DesignMode is set, while the constructor taking a list only applies the drawing
 * and list styles. SelectedColor chooses the nearest entry by RGB distance, and SelectedColorArgb
 * chooses an exact ARGB match. Both getters return white when nothing is selected.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Controls
{
    public class ColorSelectorComboBox : System.Windows.Forms.ComboBox
    {
        public ColorSelectorComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            // DropDownList makes the box pick-only, so SelectedItem is always one of the loaded
            // ColorItem objects or null.
            DropDownStyle = ComboBoxStyle.DropDownList;
            DropDownWidth = 145;

            // While the design-mode flag is set, no items are loaded.
            if (ControlSystem.DesignMode) 
                return;

            InitColors();
        }

        public ColorSelectorComboBox(List<ColorItem> colorItemList)
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            DropDownWidth = 145;

            if (ControlSystem.DesignMode)
                return;
        }

        private void InitColors()
        {
            Items.Clear();
            // Items are added in the base data's index order, so item i lines up with image i,
            // which OnDrawItem relies on.
            for (int i = 0; i < ColorSelectorBaseData.Items.Count; i++)
            {
                ColorItem colorItem = (ColorItem)ColorSelectorBaseData.Items.GetByIndex(i);
                Items.Add(colorItem);
            }
            // With no base data the list stays empty and SelectedIndex stays -1.
            if (Items.Count > 0)
                SelectedIndex = 0;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            // An index of -1 means there is no item to paint, for example the closed box with
            // nothing selected.
            if (e.Index == -1)
                return;
            e.DrawBackground();
            ColorItem colorItem = (ColorItem)(Items[e.Index]);
            SolidBrush b = new SolidBrush(Color.Black);
            // The swatch is drawn at its natural size at the item's top-left, and the name is
            // placed 22 pixels to its right.
            e.Graphics.DrawImageUnscaled(ColorSelectorBaseData.ImageList.Images[e.Index], e.Bounds.Left, e.Bounds.Top);
            e.Graphics.DrawString(colorItem.Name, Font, b, e.Bounds.Left + 22, e.Bounds.Top);
            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
                e.DrawFocusRectangle();
            b.Dispose();
        }

        public Color SelectedColor
        {
            get
            {
                if (SelectedItem == null || SelectedIndex == -1)
                    return Color.White;

                ColorItem colorItem = (ColorItem)SelectedItem;

                if (colorItem != null)
                    return colorItem.Color;

                return Color.White;
            }
            set
            {
                // Starting at Int32.MaxValue lets the first item always become the first
                // candidate; the largest possible sum, 3 × 255² = 195075, fits easily.
                Int32 candidateDistance = Int32.MaxValue;

                Int32 r = value.R;
                Int32 g = value.G;
                Int32 b = value.B;
                Int32 rdiff;
                Int32 gdiff;
                Int32 bdiff;
                Int32 diffsum;

                for (int i = 0; i < Items.Count; i++)
                {
                    ColorItem colorItem = (ColorItem)(Items[i]);

                    rdiff = colorItem.Color.R - r;
                    gdiff = colorItem.Color.G - g;
                    bdiff = colorItem.Color.B - b;

                    // Squared RGB distance with alpha ignored: for value (255,0,0) and an item
                    // (200,10,0) the sum is 55² + 10² + 0 = 3125. A strict less-than keeps the
                    // earliest item on ties.
                    diffsum = rdiff * rdiff + gdiff * gdiff + bdiff * bdiff;

                    if (diffsum < candidateDistance)
                    {
                        SelectedIndex = i;
                        candidateDistance = diffsum;

                        // An exact RGB match cannot be beaten, so the search stops there.
                        if (0 == diffsum)
                            return;
                    }
                }
            }
        }

        public Int32 SelectedColorArgb
        {
            get
            {
                if (SelectedItem == null || SelectedIndex == -1)
                    return Color.White.ToArgb();

                ColorItem colorItem = (ColorItem)SelectedItem;

                if (colorItem != null)
                    return colorItem.Color.ToArgb();

                return Color.White.ToArgb();
            }
            set
            {

                // The loop does not stop at a match, so when several items share the ARGB value
                // the last one is selected. With no match the current selection stays as it is.
                for (int i = 0; i < Items.Count; i++)
                {
                    ColorItem colorItem = (ColorItem)(Items[i]);
                    // ToArgb includes alpha, so a colour differing only in alpha does not match.
                    if (colorItem.Color.ToArgb() == value)
                    {
                        SelectedIndex = i; 
                    }
                }
            }
        }
    }
}
