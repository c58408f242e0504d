/*
 * Age passes the text before '|' through NumbersBefore and _Int, and ReferenceDate passes the text
 * after '|' to FromIsoString.
 */
using System;
using WelraRix.Base.Extensions;

namespace WelraRix.Base.Helpers
{
    public class AgeAtHelper
    {
        public static int Age(string ageAt)
        {
            return ageAt.NumbersBefore('|')._Int();
        }

        public static DateTime ReferenceDate(string ageAt)
        {
            return ageAt.TextAfter("|").FromIsoString();
        }
    }
}
