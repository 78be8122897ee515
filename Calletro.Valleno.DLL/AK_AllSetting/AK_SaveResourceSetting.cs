using System;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using Calletro.Valleno.DLL;
using Calletro.Valleno.DLL.AK_AnswerRichBox;
using Calletro.Valleno.DLL.AK_ExpectedPPryperty;
using Calletro.Valleno.DLL.AK_FullEquationBox;
using Calletro.Valleno.DLL.AK_MainTextBox;

namespace Calletro.Valleno.DLL.AK_AllSetting {
    /// <summary>
    /// This Class Represent Setting of the calculator...
    /// That Code Sent to Resource File or Received from Resource File
    /// Bat this effected on : Splite and: ButtonTile_ArithmeticOrSubtracted and: ButtonTile_Subtracted and: ButtonTile_MultiplicationOrDivision...
    /// Develoapers can Change some Type op Split Code ... the Local syntax for CA_Arithmetic Array...
    /// </summary>
    public class SaveLoadSetting {

        /// <summary>
        /// Resource Path of the directory to Save Resource File in...
        /// </summary>
        private static string resourcePath = Application.StartupPath + "\\resources";

        /// <summary>
        /// Resource Name to Save Resource File ahd after i Save Specific RESO file in resource PATH directory...
        /// </summary>
        private static string resourceFileName = resourcePath + "\\setting.reso";

        /// <summary>
        /// The Key we want to store value in it...
        /// </summary>
        private static string resourceKey = "AK_Calculator_Setting";

        /// <summary>
        /// Method Send all Class Proberty To Resource File...
        /// </summary>
        public static void sendToResourceFile() {

            // Every value is copied into one AllSetting and written under resourceKey.
            // ResourceWriter serializes it, so AllSetting and every value it holds must be
            // serializable or the save fails.
            AllSetting allSetting = new AllSetting();

            allSetting.C_Point = InitializeField.C_Point;

            allSetting.C_Multiplication = InitializeField.C_Multiplication;

            allSetting.C_Subtraction = InitializeField.C_Subtraction;

            // The fields are read directly, so ca_Important is saved as it stands and is not
            // rebuilt from ca_Decimal and ca_Arithmetic.
            allSetting.c_LeftParentheses = InitializeField.c_LeftParentheses;

            allSetting.c_RightParentheses = InitializeField.c_RightParentheses;

            allSetting.ca_Decimal = InitializeField.ca_Decimal;

            allSetting.ca_Arithmetic = InitializeField.ca_Arithmetic;

            allSetting.typeElementMarks = InitializeField.typeElementMarks;

            allSetting.ca_Important = InitializeField.ca_Important;

            allSetting.parenthesesColor = InitializeField.parenthesesColor;

            allSetting.parenthesesFont = InitializeField.parenthesesFont;

            // The precedence list and ca_Arithmetic are saved separately, and nothing here keeps
            // them in step.
            allSetting.operatorPrecedenceDetails = AK_InitializeOperatorPrecedence.operatorPrecedenceDetails;



            allSetting.answerRichBox_EquationColor = AnswerRichBox.answerRichBox_EquationColor;

            allSetting.answerRichBox_EquationFont = AnswerRichBox.answerRichBox_EquationFont;

            allSetting.answerRichBox_AnswerColor = AnswerRichBox.answerRichBox_AnswerColor;

            allSetting.answerRichBox_AnswerFont = AnswerRichBox.answerRichBox_AnswerFont;

            allSetting.answerRichBox_BackGroundColor = AnswerRichBox.answerRichBox_BackGroundColor;



            allSetting.message_ForeColor = ExpectedPPryperty.message_ForeColor;

            allSetting.message_Font = ExpectedPPryperty.message_Font;



            allSetting.fullEquationBox_Color = FullEquationBox.fullEquationBox_Color;

            allSetting.fullEquationBox_Font = FullEquationBox.fullEquationBox_Font;

            allSetting.fullEquation_BackColor = FullEquationBox.fullEquation_BackColor;



            allSetting.mainTextBox_BackColor = MainTextBox.mainTextBox_BackColor;


            allSetting.font_BeforeClick = RichBox_Property.font_BeforeClick; // Store Befor_Analyzing value...

            allSetting.foreColor_BeforeClick = RichBox_Property.foreColor_BeforeClick;  // and ForeColor...

            allSetting.elementsFont_AfterClick = RichBox_Property.elementsFont_AfterClick;  // Store After_Analyzing value...

            allSetting.elementsForeColor_AfterClick = RichBox_Property.elementsForeColor_AfterClick;  // and ForeColor...

            // The result is ignored, so a failed save is not reported.
            Is_SaveResourceFile(resourceKey, allSetting, resourceFileName);
        }

        /// <summary>
        /// Method Locate from Resource File Proberties and Got all value 
        /// to Approache All Class In This Calculator to it Default...
        /// </summary>
        public static void LoadAndSetResourceFile() {

            object allSetting; // Put Loaded Type And Code Inside Resource File...

            // A missing file, a missing key, a read failure or a value of another type changes
            // nothing, and the current values stay.
            if (Is_LoadResourceFile(resourceKey, out allSetting, resourceFileName) && allSetting is AllSetting) {

                AllSetting as_AllSetting = (AllSetting)allSetting;



                // Each value replaces the current one as stored. ca_Important is not rebuilt from
                // the restored ca_Decimal and ca_Arithmetic, and ca_Arithmetic is not rebuilt from
                // the restored precedence list.
                InitializeField.C_Point = as_AllSetting.C_Point;

                InitializeField.C_Multiplication = as_AllSetting.C_Multiplication;

                InitializeField.C_Subtraction = as_AllSetting.C_Subtraction;

                InitializeField.c_LeftParentheses = as_AllSetting.c_LeftParentheses;

                InitializeField.c_RightParentheses = as_AllSetting.c_RightParentheses;

                InitializeField.ca_Decimal = as_AllSetting.ca_Decimal;

                InitializeField.ca_Arithmetic = as_AllSetting.ca_Arithmetic;

                InitializeField.typeElementMarks = as_AllSetting.typeElementMarks;

                InitializeField.ca_Important = as_AllSetting.ca_Important;

                InitializeField.parenthesesColor = as_AllSetting.parenthesesColor;

                InitializeField.parenthesesFont = as_AllSetting.parenthesesFont;

                AK_InitializeOperatorPrecedence.operatorPrecedenceDetails = as_AllSetting.operatorPrecedenceDetails;



                AnswerRichBox.answerRichBox_EquationColor = as_AllSetting.answerRichBox_EquationColor;

                AnswerRichBox.answerRichBox_EquationFont = as_AllSetting.answerRichBox_EquationFont;

                AnswerRichBox.answerRichBox_AnswerColor = as_AllSetting.answerRichBox_AnswerColor;

                AnswerRichBox.answerRichBox_AnswerFont = as_AllSetting.answerRichBox_AnswerFont;

                AnswerRichBox.answerRichBox_BackGroundColor = as_AllSetting.answerRichBox_BackGroundColor;


                ExpectedPPryperty.message_ForeColor = as_AllSetting.message_ForeColor;

                ExpectedPPryperty.message_Font = as_AllSetting.message_Font;



                FullEquationBox.fullEquationBox_Color = as_AllSetting.fullEquationBox_Color;

                FullEquationBox.fullEquationBox_Font = as_AllSetting.fullEquationBox_Font;

                FullEquationBox.fullEquation_BackColor = as_AllSetting.fullEquation_BackColor;


                MainTextBox.mainTextBox_BackColor = as_AllSetting.mainTextBox_BackColor;


                RichBox_Property.font_BeforeClick = as_AllSetting.font_BeforeClick; // Restore Befor_Analyzing value...

                RichBox_Property.foreColor_BeforeClick = as_AllSetting.foreColor_BeforeClick;  // and ForeColor...

                RichBox_Property.elementsFont_AfterClick = as_AllSetting.elementsFont_AfterClick;  // Restore After_Analyzing value...

                RichBox_Property.elementsForeColor_AfterClick = as_AllSetting.elementsForeColor_AfterClick;  // and ForeColor...

            }
        }

        /// <summary>
        /// Method is Send Property to resource file...
        /// </summary>
        private static bool Is_SaveResourceFile(string resourceKey, Object resourceObject, string resourceFileName) {
            try {
                // Creates the resources folder beside the executable. This has no effect if the
                // folder already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(resourceFileName));

                // The file is created anew, so it only ever holds this one key.
                IResourceWriter resourceWriter = new ResourceWriter(resourceFileName);

                resourceWriter.AddResource(resourceKey, resourceObject);

                // Close writes the file. A value that cannot be serialized fails here and is
                // caught below.
                resourceWriter.Close();

                return true;

            } catch {
                // Any failure, including a folder that cannot be created or written, returns
                // false.
                return false;
            }
        }

        /// <summary>
        /// Method is  located from resource file...
        /// </summary>
        private static bool Is_LoadResourceFile(string resourceKey, out Object resourceObject, string resourceFileName) {

            resourceObject = null;

            // With no file yet, nothing is loaded and the current values are kept.
            if (!File.Exists(resourceFileName))
                return false;

            IResourceReader resourceReader = null;

            try {

                resourceReader = new ResourceReader(resourceFileName);

                System.Collections.IDictionaryEnumerator enumerator = resourceReader.GetEnumerator();

                while (enumerator.MoveNext()) {

                    // Entries are scanned in order and the first one with the key wins.
                    if (enumerator.Key.ToString() == resourceKey) {

                        // Reading Value deserializes it. If the stored data no longer fits
                        // AllSetting, this throws and the method returns false.
                        resourceObject = enumerator.Value;

                        return true;
                    }
                }

            } catch {
            } finally {
                // This also runs on the early return above, so the file is always released.
                if (resourceReader != null)
                    resourceReader.Close();
            }

            return false;
        }

    }
}
