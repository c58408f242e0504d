/*
 * Collects strings into one growing array, optionally trimming each one, and joins them into
 * delimited text. AddSM also quotes each value as a SQL string literal.
 */
using System;
using Microsoft.VisualBasic;

namespace WelraRix.VB.Comms {
    public class StringArray {

        public StringArray(bool AutoTrim) {
            mAutoTrim = AutoTrim;
        }
        private string[] mString;
        private bool mAutoTrim;
        public void Add(params string[] txt) {
            int vCurIndex;

            if (Information.IsNothing(mString))
            {
                vCurIndex = 0;
            }
            else
            {
                vCurIndex = mString.Length;
            }

            // The array is resized on every call. With 2 stored items and 3 new ones, the length
            // becomes 5 and the new items fill slots 2 to 4.
            Array.Resize(ref mString, vCurIndex + txt.Length);

            for (int i = 0; i <= txt.Length - 1; i++) {
                // With AutoTrim on, a null element throws on Trim.
                if (mAutoTrim) {
                    mString[vCurIndex + i] = txt[i].Trim();
                }
                else {
                    mString[vCurIndex + i] = txt[i];
                }

            }
        }
        /// <summary>
        /// Wraps each value in single quotes and doubles any quote inside it, so O'Neil becomes
        /// 'O''Neil'.
        /// </summary>
        public void AddSM(params string[] txt) {
            int vCurIndex;

            if (Information.IsNothing(mString))
            {
                vCurIndex = 0;
            }
            else
            {
                vCurIndex = mString.Length;
            }

            Array.Resize(ref mString, vCurIndex + txt.Length);

            for (int i = 0; i <= txt.Length - 1; i++) {
                if (mAutoTrim) {
                    mString[vCurIndex + i] = "'" + txt[i].Trim().Replace("'", "''") + "'";
                }
                else {
                    mString[vCurIndex + i] = "'" + txt[i].Replace("'", "''") + "'";
                }

            }
        }
        /// <summary>
        /// If nothing has been added yet, the array is null and string.Join throws
        /// ArgumentNullException.
        /// </summary>
        public Object Join(string JoinChars = ",")
        {
            return string.Join(JoinChars, mString);
        }
        public bool IsEmpty()
        {
            return Information.IsNothing(mString);
        }
        /// <summary>
        /// Returns -1 before any Add. It returns 0 after an Add with no arguments, because that
        /// call still creates an empty array.
        /// </summary>
        public int Length()
        {
        int vCurIndex;
        if (Information.IsNothing(mString) ) {
            vCurIndex = -1;
        } else {
            vCurIndex = mString.Length;
        }
        return vCurIndex;
         }

        /// <summary>
        /// Changing this affects only later adds; values already stored keep their form.
        /// </summary>
        public bool AutoTrim {
            get { return mAutoTrim; }
            set { mAutoTrim = value; }
        }

    }
}
