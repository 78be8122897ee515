/*
 * Joins the command-line arguments into one equation string, runs it through a text review, and
 * then through two parentheses passes, printing the result of each stage. Each stage takes the
 * previous stage's output, so their order decides what the final line shows.
 */
using System;
using Calletro.Valleno.DLL;

namespace EquationExample
{
    /// <summary>
    /// Runs the equation given on the command line through the library's algorithms.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            IInputsEmendation inputsEmendation = new InputsEmendation();
            // Arguments are joined with no separator, so "2 + 3" given as three arguments becomes
            // "2+3".
            string equation = inputsEmendation.TextReview(string.Join("", args));
            Console.WriteLine("Reviewed:              " + equation);
            Console.WriteLine("Expected message:      " + inputsEmendation.ExpectedMessage);

            equation = ((IAK_AddMandatory_P)new AK_AddMandatory_P()).ControlTesting(equation);
            Console.WriteLine("Mandatory parentheses: " + equation);

            equation = ((IAK_RemoveIrrational_P)new AK_RemoveIrrational_P()).Get_Without_IrrationalParentheses(equation);
            Console.WriteLine("Without superfluous:   " + equation);
        }
    }
}
