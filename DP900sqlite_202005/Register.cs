/*
 * Checks registration codes by recomputing them from the first letters of a first and last name
 * and comparing them with the user's input; the clock code and the bracket code use different
 * formulas.
 */
using System;

namespace DP900sqlite_202005 {
    static class Register {

        public static bool IsRegistrationClockCodeValid(string firstName, string lastName, string userCode) {
            if (firstName.Length < 2 || lastName.Length < 2) {
                return false;
            }

            if (userCode == null) { return false; }

            if (userCode.Length < 5) return false;

            // Only the text after the first two characters is compared; the minimum length of 5
            // leaves at least three.
            userCode = userCode.ToUpper();
            string correct = GetCorrectClockCode(firstName, lastName);
            string check = userCode.Substring(2);

            if (correct == check) {
                return true;
            }
            else {
                return false;
            }
        }
        public static bool IsRegistrationBracketCodeValid(string firstName, string lastName, string userCode) {
            if (userCode == null) { return false; }

            if (userCode.Length < 5) return false;

            // Short names give an empty expected code, which no code of 5 or more characters
            // equals.
            string correct = GetCorrectBracketCode(firstName, lastName);
            if (correct == userCode) {
                return true;
            }
            else {
                return false;
            }
        }
        public static string GetCorrectBracketCode(string firstName, string lastName) {
            firstName = firstName.ToUpper();
            lastName = lastName.ToUpper();
            if (firstName.Length < 2 || lastName.Length < 2) { return ""; }


            int x = Convert.ToInt32(firstName[0]);
            int y = Convert.ToInt32(lastName[0]);
            // Uses the character codes of the uppercased letters; codes 68 (second last-name
            // letter), 65 and 66 give 68000+6500+66 = 74566.
            string z = Convert.ToString((Convert.ToInt32(lastName[1]) * 1000) + (y * 100) + x);
            return checkAgainstBlackListed(z);
        }
        public static string GetCorrectClockCode(string firstName, string lastName) {
            firstName = firstName.ToUpper();
            lastName = lastName.ToUpper();


            int x = Convert.ToInt32(firstName[0]);
            int y = Convert.ToInt32(lastName[0]);
            // Codes 66 and 65 give 6600+65+66 = 6731.
            int z = (x * 100) + y + x;
            return Convert.ToString(z);
        }
        private static string checkAgainstBlackListed(string code) {
            // These two codes are replaced by a marker string.
            if (code == "77468" || code == "85765") { return "BlackListedDoNotUse"; }
            return code;
        }
    }
}
