/*
 * Holds one property change: the PropertyName it concerns, a current Value, an optional NewValue
 * and a Cancel flag. The constructors set the first one, two or three of those values in that
 * order.
 */
using System;

namespace WelraRix.App.Content
{
    public class ActionObj
    {
        /// <summary>
        /// Every property keeps its default here, so Value and NewValue stay null and Cancel is
        /// false.
        /// </summary>
        public ActionObj() { }
        public ActionObj(PropertyName pPropertyName)
        {
            PropertyName = pPropertyName;

        }

        public ActionObj(PropertyName pPropertyName, Object pCurrentValue)
        {
            PropertyName = pPropertyName;
            Value = pCurrentValue;

        }

        public ActionObj(PropertyName pPropertyName, Object pCurrentValue, Object pNewValue)
        {
            PropertyName = pPropertyName;
            Value = pCurrentValue;
            NewValue = pNewValue;
        }
        
        public PropertyName PropertyName { get; set; }

        public Object Value { get; set; }

        public Object NewValue { get; set; }

        public Boolean Cancel { get; set; }
        
    }
}
