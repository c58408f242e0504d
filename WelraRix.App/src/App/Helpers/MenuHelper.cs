/*
 * Builds a DevExpress popup menu with one check item for every value of enum T. Each item's
 * caption, like the menu title taken from the enum type, is its Description attribute or else its
 * name. Each item stores the value's int in Tag and shares eventHandler, so the handler reads Tag
 * from the clicked item. The item equal to selected starts checked.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using WelraRix.Base.Extensions;
using System;
using System.ComponentModel;
using System.Reflection;

namespace WelraRix.App.Helpers
{
    class MenuHelper
    {
        public static DXPopupMenu EnumCheckBoxMenu<T>(EventHandler eventHandler, int selected)
        {
            var menu = new DXPopupMenu();

            var enumType = typeof(T);

            var descriptionAttribute = enumType.GetCustomAttribute<DescriptionAttribute>();
            menu.Caption = descriptionAttribute?.Description ?? enumType.Name;

            foreach(var enumVal in Enum.GetValues(enumType))
            {
                var item = new DXMenuCheckItem();
                // This unboxing cast needs an int-backed enum; any other underlying type throws
                // InvalidCastException here.
                var intVal = (int)enumVal;
                var stringVal = Enum.GetName(enumType, enumVal);
                var attributes = enumType.GetField(stringVal).GetCustomAttribute<DescriptionAttribute>();
                item.Caption = attributes?.Description ?? stringVal;
                item.Tag = intVal;
                item.Checked = intVal == selected;
                item.Click += eventHandler;
                menu.Items.Add(item);
            }

            return menu;
        }
    }
}
