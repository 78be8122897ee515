/*
 * Colors and resizes parentheses in a RichTextBox by how deeply they nest, and gives every other
 * character a single element color and font. The public entry point first builds one
 * ParenthesesInfo per pair from the location array and substring array returned by
 * AK_GetFromSmallerToBigger, which are matched by index. It then walks the text and formats it one
 * character at a time. ParenthesesInfo maps a nesting level onto the configured color list,
 * cycling through it when the level is higher than the list is long.
 */
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Calletro.Valleno.DLL
{
    // Set RichTextBox-forecolor
    public interface ITorlaNo
    {
        /// <summary>
        /// Recolors and refonts the whole text of the given box in place.
        /// </summary>
        void SetRichTextBox_ForeColor(RichTextBox richTextBox);
    }

    public class TorlaNo : InitializeField, ITorlaNo
    {
        private AK_GetFromSmallerToBigger ak_GetFromSmallerToBigger;
        public TorlaNo()
        {
            ak_GetFromSmallerToBigger = new AK_GetFromSmallerToBigger();
        }

        /// <summary>
        /// Explicit implementation, so it can only be called through an ITorlaNo reference.
        /// </summary>
        void ITorlaNo.SetRichTextBox_ForeColor(RichTextBox richTextBox)
        {
            ParenthesesInfo[] parenthesesInfo = Get_From_SToB_PLevel(richTextBox.Text);
            ChangerichTextBox_ForeColor(richTextBox, parenthesesInfo);
        }

        private void ChangerichTextBox_ForeColor(RichTextBox AK_richTextBox, ParenthesesInfo[] parenthesesInfo)
        {
            RichBox_Property rbProperty = new RichBox_Property();

            Color elementsColor = rbProperty.ElementsForeColor_AfterAnalyzing;
            Font elementsFont = rbProperty.ElementsFont_AfterAnalyzing;

            Font parenthesesFont = InitializeField.parenthesesFont;
            string myText = AK_richTextBox.Text;

            // With no pairs found, the whole text gets the element style in one selection instead
            // of a per-character pass.
            if (parenthesesInfo.Length > 0)
            {

                for (int i = 0; i < myText.Length; i++)
                {

                    // A parenthesis character that matches no pair's start or end index keeps its
                    // current formatting.
                    if (myText[i] == C_LeftParentheses || myText[i] == C_RightParentheses)
                    {
                        for (int k = 0; k < parenthesesInfo.Length; k++)
                        {
                            // The first pair whose start or end index equals i wins; the search
                            // costs text length times pair count.
                            if (i == parenthesesInfo[k].StartLocation || i == parenthesesInfo[k].EndLocation)
                            {
                                AK_richTextBox.Select(i, 1);

                                AK_richTextBox.SelectionColor = parenthesesInfo[k].Get_ColorLevel;

                                // Each level adds two to the font size, so ColorLevel 1 with a
                                // 10-point base font gives 12 points.
                                int incremental = parenthesesInfo[k].ColorLevel * 2;
                                AK_richTextBox.SelectionFont = new Font(parenthesesFont.Name, parenthesesFont.Size + incremental, parenthesesFont.Style,
                                                                        parenthesesFont.Unit, parenthesesFont.GdiCharSet);
                                break;
                            }
                        }

                    }
                    else
                    {
                        // Each non-parenthesis character is selected and styled individually,
                        // which moves the box's selection as a side effect.
                        AK_richTextBox.Select(i, 1);
                        AK_richTextBox.SelectionColor = elementsColor;
                        AK_richTextBox.SelectionFont = elementsFont;
                    }
                }
            }
            else
            {
                AK_richTextBox.SelectAll();
                AK_richTextBox.SelectionColor = elementsColor;
                AK_richTextBox.SelectionFont = elementsFont;
                return;
            }

        }

        private ParenthesesInfo[] Get_From_SToB_PLevel(string MyText)
        {
            /* there are 3 varaibles:
            // 1. int[,] _From_SToB_PLocation  // it have the start and end Location
            // 2. string[] _From_SToB_P        // it have the text of start and end location
            // 3. ParenthesesInfo[] pl         // it have the location and level of each parentheses pair */
            int[,] _From_SToB_PLocation = ak_GetFromSmallerToBigger.Get_FromSmallerToBigger_PLocation(MyText);
            string[] _From_SToB_P = ak_GetFromSmallerToBigger.Get_FromSmallerP_ToBiggerP(MyText);
            ParenthesesInfo[] pl = new ParenthesesInfo[_From_SToB_P.Length];

            for (int i = 0; i < pl.Length; i++)
            {
                pl[i] = new ParenthesesInfo();
            }

            for (int i = 0; i < _From_SToB_P.Length; i++)
            {
                // tempP tracks the current open depth while scanning the substring, and level
                // keeps the deepest depth reached.
                int level = 0, tempP = 0;
                for (int k = 0; k < _From_SToB_P[i].Length; k++)
                {
                    if (_From_SToB_P[i][k] == C_LeftParentheses)
                    {
                        tempP++;
                        if (level < tempP)
                            level = tempP;
                    }
                    else if (_From_SToB_P[i][k] == C_RightParentheses)
                    {
                        tempP--;
                    }
                }

                pl[i].StartLocation = _From_SToB_PLocation[i, 0];
                pl[i].EndLocation = _From_SToB_PLocation[i, 1];
                // For example, "(a(b))" reaches depth 2 and gets ColorLevel 1, while a flat pair
                // gets 0; Max keeps a substring with no '(' at 0.
                pl[i].ColorLevel = System.Math.Max(level - 1, 0);
            }

            return pl;
        }
    }

    // This class have all data that we need
    internal class ParenthesesInfo : InitializeField
    {
        private Color[] colors;

        internal int StartLocation,
                     EndLocation,
                     ColorLevel;

        /// <summary>
        /// Falls back to a one-entry black list when parenthesesColor is null or empty, so
        /// Get_ColorLevel never divides by zero.
        /// </summary>
        internal ParenthesesInfo()
        {
            colors = parenthesesColor;

            if (colors == null)
            {
                colors = new Color[1];
                colors[0] = Color.Black;
            }
            else if (colors.Length == 0)
            {
                colors = new Color[1];
                colors[0] = Color.Black;
            }
        }

        // this method return Color of any level
        internal Color Get_ColorLevel
        {
            get
            {
                // Levels inside the list index it directly.
                if (this.ColorLevel + 1 <= colors.Length)
                    return colors[this.ColorLevel];
                else
                {
                    // This equals (ColorLevel + 1) mod length. With 3 colors and ColorLevel 4, it
                    // gives 5 - 3*1 = 2, which selects colors[1].
                    int correctLevel = this.ColorLevel + 1 - (colors.Length * ((ColorLevel + 1) / colors.Length));

                    // A remainder of 0 means the last color; with 3 colors and ColorLevel 5, 6 -
                    // 3*2 = 0 selects colors[2].
                    if (correctLevel == 0)
                        return colors[colors.Length - 1];

                    return colors[correctLevel - 1];
                }
            }
        }
    }
}
