/*
 * Tests the equation helpers: adding parentheses by operator precedence, dropping superfluous
 * parentheses, building the important-char set from the operator table, reviewing typed text, and
 * colouring parentheses by nesting level. Several tests change static settings through property
 * setters and restore them in finally blocks. The assembly attribute turns off parallel runs so
 * that no test sees another test's changed settings.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calletro.Valleno.DLL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calletro.Valleno.Tests
{
    public class EquationTests
    {
        /// <summary>
        /// Each call builds a new AK_AddMandatory_P and reaches ControlTesting through the
        /// interface.
        /// </summary>
        static string Mandatory(string text) => ((IAK_AddMandatory_P)new AK_AddMandatory_P()).ControlTesting(text);

        [Fact]
        public void MandatoryParenthesesFollowOperatorPrecedence()
        {
            // Only the tighter operator's operands are wrapped. An equal-precedence chain stays
            // flat while associativity is hidden, empty input gives empty output, and a stray ")"
            // is kept as it stands.
            Assert.Equal("1+(2*3)", Mandatory("1+2*3"));
            Assert.Equal("(2*3)+(4*5)", Mandatory("2*3+4*5"));
            Assert.Equal("1+2+3", Mandatory("1+2+3"));
            Assert.Equal("", Mandatory(""));
            Assert.Equal("1+(2*3))", Mandatory("1+2*3)"));
        }

        [Fact]
        public void SignAndParenthesisedGroupStandAsOneOperand()
        {
            // A sign after an operator joins its number, as in -3, and a bracketed group counts as
            // one operand, so (2+3)*4 gets its own outer pair.
            Assert.Equal("(2*-3)+1", Mandatory("2*-3+1"));
            Assert.Equal("1-((2+3)*4)", Mandatory("1-(2+3)*4"));
            Assert.Equal("(2*(3+(4*5)))-6", Mandatory("2*(3+4*5)-6"));
        }

        [Fact]
        public void ShownAssociativityGroupsFromTheLeft()
        {
            Advanced_Property advanced = new Advanced_Property();
            try
            {
                // Index 1 is the level holding "+". With associativity shown, 1+2+3 groups left to
                // right and also gains an outer pair.
                advanced.Operator_Precedence[1].HideAssociativity = false;
                Assert.Equal("((1+2)+3)", Mandatory("1+2+3"));
            }
            finally
            {
                // The setter changed the shared static operator table, so it is restored even when
                // an assert fails.
                AK_InitializeOperatorPrecedence.ResetToDefault();
            }
        }

        [Fact]
        public void SuperfluousParenthesesAreRemoved()
        {
            IAK_RemoveIrrational_P remove = new AK_RemoveIrrational_P();
            // Only the doubled outer pair goes; a pair that groups by precedence stays.
            Assert.Equal("(2*3)", remove.Get_Without_IrrationalParentheses("((2*3))"));
            Assert.Equal("1+(2*3)", remove.Get_Without_IrrationalParentheses("1+(2*3)"));
        }

        [Fact]
        public void ImportantCharsFollowTheOperatorTable()
        {
            InitializeField.ResetToDefault();
            // The default set is digits and ".", then the table's operator marks in order, then
            // the parentheses.
            Assert.Equal(".0123456789*/+-()", new string(InitializeField.ca_Important));
            Advanced_Property advanced = new Advanced_Property();
            try
            {
                // Replacing the table with a single '^' level rebuilds both char arrays, so the
                // default operators drop out.
                advanced.Operator_Precedence = new[] { new Advanced_Property.OperatorPrecedenceDetails { OperatorMark = new[] { '^' } } };
                Assert.Equal("^", new string(InitializeField.ca_Arithmetic));
                Assert.Equal(".0123456789^()", new string(InitializeField.ca_Important));
            }
            finally
            {
                AK_InitializeOperatorPrecedence.ResetToDefault();
                InitializeField.ResetToDefault();
            }
        }

        [Fact]
        public void TextReviewAddsMultiplicationAndExpectsClosing()
        {
            IInputsEmendation review = new InputsEmendation();
            // A "*" is added between a digit and "(", and between ")" and a digit; the message
            // stays empty when everything is closed.
            Assert.Equal("2*(3+4)", review.TextReview("2(3+4)"));
            Assert.Equal("", review.ExpectedMessage);
            Assert.Equal("(2+3)*4", review.TextReview("(2+3)4"));
            // An unclosed "(" is left in place, and the review reports it through ExpectedMessage.
            Assert.Equal("(2+3", review.TextReview("(2+3"));
            Assert.Equal("Expect )", review.ExpectedMessage);

            // A stray ")" makes TextReview open a modal box and block. The timer ticks inside that
            // box's message loop and closes it with OK.
            using (Timer dismiss = new Timer { Interval = 100 })
            {
                HashSet<Form> boxes = new HashSet<Form>();
                dismiss.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                        if (boxes.Add(box)) box.DialogResult = DialogResult.OK;
                };
                dismiss.Start();
                Assert.Equal("(1+2)*3", review.TextReview("(1+2))*3"));
                // The set counts distinct boxes, so a single stray ")" must raise exactly one box.
                Assert.Single(boxes);
                Assert.Equal("", review.ExpectedMessage);
                // The innermost ")" goes as unexpected after "(", then each emptied pair goes whole.
                Assert.Equal("(", review.TextReview("((()))"));
                Assert.Equal("Expect )", review.ExpectedMessage);
            }
        }

        [Fact]
        public void ParenthesesAreColouredByTheirLevel()
        {
            RichBox_Property property = new RichBox_Property { ElementsForeColor_AfterAnalyzing = Color.Green };
            try
            {
                // Inner pair at 5 and 7, outer pair at 2 and 8. Levels count from the innermost
                // pair, which takes colour 0 at the base font size; each outer level takes the
                // next colour and a font 2 points larger.
                RichTextBox box = new RichTextBox { Text = "1+(2*(3))+4" };
                ((ITorlaNo)new TorlaNo()).SetRichTextBox_ForeColor(box);
                Font font = InitializeField.parenthesesFont;
                foreach (int i in new[] { 5, 7 })
                    AssertStyle(box, i, InitializeField.parenthesesColor[0], font.Name, font.Size);
                foreach (int i in new[] { 2, 8 })
                    AssertStyle(box, i, InitializeField.parenthesesColor[1], font.Name, font.Size + 2);
                foreach (int i in new[] { 0, 1, 3, 4, 6, 9 })
                    AssertStyle(box, i, Color.Green, property.ElementsFont_AfterAnalyzing.Name, property.ElementsFont_AfterAnalyzing.Size);

                // An unmatched ")" is styled as level 0.
                box.Text = ")1";
                ((ITorlaNo)new TorlaNo()).SetRichTextBox_ForeColor(box);
                AssertStyle(box, 0, InitializeField.parenthesesColor[0], font.Name, font.Size);

                box.Text = "12+3";
                ((ITorlaNo)new TorlaNo()).SetRichTextBox_ForeColor(box);
                // A three-char selection reports one colour only when all three chars share it.
                box.Select(0, 3);
                Assert.Equal(Color.Green.ToArgb(), box.SelectionColor.ToArgb());
            }
            finally
            {
                RichBox_Property.ResetToDefault();
            }
        }

        /// <summary>
        /// Colours are compared as ARGB values because Color equality also compares names.
        /// </summary>
        static void AssertStyle(RichTextBox box, int index, Color color, string fontName, float size)
        {
            box.Select(index, 1);
            Assert.Equal(color.ToArgb(), box.SelectionColor.ToArgb());
            Assert.Equal(fontName, box.SelectionFont.Name);
            Assert.Equal(size, box.SelectionFont.Size);
        }
    }
}
