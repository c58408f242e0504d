/*
 * Base StringConverter that turns a subclass's GetSettingList into the standard values of a string
 * property, built afresh on each GetStandardValues call.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace WelraRix.Base.Settings
{
    public abstract class SettingListBASE : StringConverter
    {
        protected abstract List<string> GetSettingList();

        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Returning true marks the list as exclusive, so editors that honour it accept only the
        /// listed values.
        /// </summary>
        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            return new System.ComponentModel.TypeConverter.StandardValuesCollection(GetSettingList());
        }
    }

}
