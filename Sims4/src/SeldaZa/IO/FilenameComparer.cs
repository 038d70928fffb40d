/*
 * Orders strings the way file names are often listed. Paired runs of whitespace count as equal
 * whatever their length, runs of digits compare by numeric value, and other characters compare
 * case-insensitively one at a time, so "file9" sorts before "file10". Comparer hands out one
 * shared instance, and Compare keeps only locals, so calls do not affect each other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Security;

namespace SeldaZa.IO
{
    class FilenameComparer : IComparer<String>
    {
        private static FilenameComparer comparer;
        /// <summary>
        /// The instance is created on first access and reused after that.
        /// </summary>
        public static FilenameComparer Comparer { get => comparer ?? (comparer = new FilenameComparer()); }

        public int Compare(string x, string y)
        {
            // Equal strings, including two nulls, return 0 here, before the null checks.
            if (x == y)
                return 0;

            // If x is null, then y
            // is greater.
            if (x == null)
                return -1;

            // If y is null, then x
            // is greater.
            if (y == null)
                return 1;

            int result;
            int xMax = x.Length;
            int yMax = y.Length;

            // An empty x skips the scan and falls to the case-insensitive String.Compare at the
            // end, which orders it before any non-empty y.
            if (xMax > 0)
            {
                result = 0;

                int i = 0, j = 0;
                while (i < xMax && j < yMax)
                {
                    // handle whitespace
                    if (char.IsWhiteSpace(x[i]) && char.IsWhiteSpace(y[j]))
                    {
                        // This skips the rest of both whitespace runs, so "a  b" matches "a b";
                        // whitespace on only one side goes to the branches below.
                        for (i++; i < xMax && char.IsWhiteSpace(x[i]); i++) ;
                        for (j++; j < yMax && char.IsWhiteSpace(y[j]); j++) ;
                    }
                    else if (char.IsNumber(x[i]))
                    {
                        if (char.IsNumber(y[j]))
                        {
                            // handle numbers
                            int _iEnd = i, _jEnd = j;
                            for (; _iEnd < xMax && char.IsNumber(x[_iEnd]); _iEnd++) ;
                            for (; _jEnd < yMax && char.IsNumber(y[_jEnd]); _jEnd++) ;
                            // Runs are compared as numbers of any length: without leading zeros,
                            // the longer run is the greater, and runs of one length compare digit
                            // by digit.
                            string xNum = x.Substring(i, _iEnd - i).TrimStart('0'),
                                yNum = y.Substring(j, _jEnd - j).TrimStart('0');
                            result = xNum.Length != yNum.Length ? xNum.Length.CompareTo(yNum.Length) : string.CompareOrdinal(xNum, yNum);
                            if (result != 0)
                                break;
                            // Scanning resumes after both runs, so "a007" and "a7" trim to "7",
                            // compare equal and go on; with nothing left, the two strings compare
                            // equal.
                            i = _iEnd;
                            j = _jEnd;
                        }
                        else
                        {
                            // letter is always greater than number
                            return CultureInfo.InvariantCulture.TextInfo.ToLower(x[i]).CompareTo(
                                CultureInfo.InvariantCulture.TextInfo.ToLower(y[j]));
                        }
                    }
                    else
                    {
                        // handle letters
                        result = CultureInfo.InvariantCulture.TextInfo.ToLower(x[i]).CompareTo(
                            CultureInfo.InvariantCulture.TextInfo.ToLower(y[j]));
                        if (result != 0)
                            break;
                        i++;
                        j++;
                    }
                }

                // If every position compared matched, the side with more characters left is
                // greater, so "abc" sorts before "abcd".
                if (result == 0)
                    result = (xMax - i).CompareTo(yMax - j);

                return result;
            }

            return String.Compare(x, y, true);
        }
    }
}
