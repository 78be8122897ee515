using System;

namespace Calletro.Valleno.DLL
{
    public static class AK_Array
    {
        /// <summary>
        /// True when MyChar is one of the chars of MyArray...
        /// </summary>
        public static bool Compare(char MyChar, char[] MyArray)
        {
            // An empty MyArray gives false.
            return Array.IndexOf(MyArray, MyChar) >= 0;
        }

        /// <summary>
        /// MyChar, then the chars of MyArray...
        /// </summary>
        public static char[] Append(char MyChar, char[] MyArray)
        {
            return Append(new char[] { MyChar }, MyArray);
        }

        /// <summary>
        /// All the arrays joined in order into one...
        /// </summary>
        public static char[] Append(params char[][] MyArrays)
        {
            // Always builds a new array and leaves the inputs unchanged. Example: Append('a',
            // {'b','c'}) gives {'a','b','c'}.
            char[] R = new char[0];
            foreach (char[] MyArray in MyArrays)
            {
                int Length = R.Length;
                Array.Resize(ref R, Length + MyArray.Length);
                MyArray.CopyTo(R, Length);
            }
            return R;
        }

        /// <summary>
        /// MyArray with MyInt added at its end...
        /// </summary>
        public static int[] Append(int[] MyArray, int MyInt)
        {
            // A new array is returned, so callers must use the result.
            int[] R = new int[MyArray.Length + 1];
            MyArray.CopyTo(R, 0);
            R[MyArray.Length] = MyInt;
            return R;
        }

        /// <summary>
        /// The chars of MyArray less every char that RemovedChars holds...
        /// </summary>
        public static char[] Remove(char[] MyArray, char[] RemovedChars)
        {
            // The kept chars stay in order, and duplicates are kept.
            return Array.FindAll(MyArray, MyChar => !Compare(MyChar, RemovedChars));
        }
    }
}
