/*
 * Wraps groups of an expression in parentheses, one precedence level at a time, following the
 * order of the list taken from Advanced_Property. AddMandatoryParentheses reloads that list and
 * reruns the analysis until it reports completion. Each pass splits the text into top-level
 * operands and marks through AK_GetFieldsAndMarks, inserts parentheses and says whether to stop.
 * The positions all come from the text before any insertion, so each offset for a ')' includes the
 * shift caused by the '(' inserted earlier in the same pass.
 */
using Calletro.Valleno.DLL;

namespace Calletro.Valleno.DLL
{
    public class AK_AddMandatoryParentheses : InitializeField
    {
        /// <summary>
        /// Read in list order, so earlier entries are grouped before later ones.
        /// </summary>
        Advanced_Property.OperatorPrecedenceDetails[] operatorPrecedence;
        AK_GetFieldsAndMarks ak_GetFieldsAndMarks;
        public AK_AddMandatoryParentheses()
        {
            ak_GetFieldsAndMarks = new AK_GetFieldsAndMarks();
            UpdateOperatorPrecedence();
        }
        void UpdateOperatorPrecedence()
        {
            operatorPrecedence = new Advanced_Property().Operator_Precedence;
        }

        internal string AddMandatoryParentheses(string Block)
        {
            // The loop body is empty because each call edits Block itself. A false result means
            // the positions are stale, so the block is split again before the next insertion.
            UpdateOperatorPrecedence();
            while (!Is_AnalyzeOperatorPrecedence_Completeness( ref Block)) { };
            return Block;
        }

        bool Is_AnalyzeOperatorPrecedence_Completeness( ref string Block)
        {
            string[] AllField;
            int[,] AllFieldNumberPiont;
            char[] AllFieldMark;
            ak_GetFieldsAndMarks.Get_FieldsAndMarks(Block, out AllField, out AllFieldNumberPiont, out AllFieldMark);
            for (int IndexPrecedence = 0; IndexPrecedence < operatorPrecedence.Length; IndexPrecedence++)
            {
                // Becomes true once the '(' for a run of this operator is in place; a run of equal
                // marks then shares that single '(' while the scan looks for where to close it.
                bool ApendLeft = false;
                for (int IndexField = 0; IndexField < AllFieldMark.Length; IndexField++)
                {
                    if (AK_Array.Compare(AllFieldMark[IndexField], operatorPrecedence[IndexPrecedence].OperatorMark))
                    {
                        if (operatorPrecedence[IndexPrecedence].HideAssociativity)
                        {
                            if (ApendLeft == false)
                            {
                                // Opens before the operand to the left of the matched mark.
                                Block = Block.Insert(AllFieldNumberPiont[IndexField, 0], C_LeftParentheses.ToString());
                                ApendLeft = true;
                            }
                            if (ApendLeft == true)
                                if (AllField.Length - 1 == IndexField)
                                {
                                    Block = Block.Insert(AllFieldNumberPiont[IndexField, 1] + 3, C_RightParentheses.ToString());
                                    return true;
                                }
                                else if (AllField.Length - 1 == IndexField + 1)
                                    if (AllFieldMark.Length - 1 == IndexField)
                                    {
                                        // For the last mark followed by the last operand, the ')'
                                        // goes after that operand; +2 steps past its last char and
                                        // past the '(' inserted ahead of it.
                                        Block = Block.Insert(AllFieldNumberPiont[IndexField + 1, 1] + 2, C_RightParentheses.ToString());
                                        return true;
                                    }
                                if (AllFieldMark.Length - 1 > IndexField)
                                {
                                    // A following mark of the same kind extends the run, so the
                                    // ')' waits until the first different mark.
                                    if (AK_Array.Compare(AllFieldMark[IndexField + 1], operatorPrecedence[IndexPrecedence].OperatorMark))
                                        continue;

                                    Block = Block.Insert(AllFieldNumberPiont[IndexField + 1, 1] + 2, C_RightParentheses.ToString());
                                    return true;
                                }
                        }
                        else
                        {
                            // Without hidden associativity only the first match is wrapped, and
                            // false forces a fresh split in which the new group is a single
                            // operand. For operands at [0,0], [2,2] and [4,4] with a match on the
                            // second mark, '(' goes in at 2 and ')' at 4+2=6, so a+b*c becomes
                            // a+(b*c).
                            Block = Block.Insert(AllFieldNumberPiont[IndexField, 0], C_LeftParentheses.ToString());
                            if (AllField.Length - 1 == IndexField)
                                Block = Block.Insert(AllFieldNumberPiont[IndexField, 1] + 3, C_RightParentheses.ToString());
                            else if (AllField.Length - 1 > IndexField)
                                Block = Block.Insert(AllFieldNumberPiont[IndexField + 1, 1] + 2, C_RightParentheses.ToString());
                            return false;
                        }
                    }

                }
            }
            // No mark matched any entry, so nothing is left to group.
            return true;
        }
    }
}
