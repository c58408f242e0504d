/*
 * Holds an integer Value paired with a Name string, with no behaviour.
 */
using System;

namespace WelraRix.Base.Classes
{
    public class EnumNameValuePair
    {
        public int Value { get; set; }
        public String Name { get; set; }
    }
    
}
