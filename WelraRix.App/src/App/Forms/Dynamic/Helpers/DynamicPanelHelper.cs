/*
 * Builds the editing panel of a dynamic form from the field definitions in a DynamicFormModel,
 * then fills its list editors with data from the API. FormatPanel groups the panel-active fields
 * by their Group value, stacks one layout group per key and hands each group's fields to
 * AddFieldsToControl. AddFieldsToControl picks an editor for each field from its Editor string,
 * registers it with the LayoutControl and wraps it in a captioned layout item through
 * AddControlToPannel. Every editor carries its FieldDef in Tag and a "ui_" name, and both builders
 * return BoundPair lists for binding. LoadLists and LoadList run only after the editors exist:
 * they locate them by binding or by Tag and attach list data and columns asynchronously.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using WelraRix.App.App_API.DynamicForms;
using WelraRix.App.Forms.Shell;
using WelraRix.App.UiControls;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Dynamic.Helpers
{
    // dynamcic utilities

    static class DynamicPanelHelper
    {
        /// <summary>
        /// Pairs a created editor with the field definition it was built from, so the caller can
        /// bind each control to the matching field of the record.
        /// </summary>
        public class BoundPair
        {
            public Control Control { get; set; }
            /// <summary>
            /// A "datetime" field yields two pairs that share this same FieldDef, one for each of
            /// its two editors.
            /// </summary>
            public DynamicFormModel.FieldDef FieldDef { get; set; }
        }
        /// <summary>
        /// Fills controlPanel with one child group per distinct Group value of the PanelActive
        /// fields and returns a pair for every editor created. The form argument is used only to
        /// find the HeaderPicture and HeaderLabel controls. The panel is held in an update batch
        /// until the end, so all layout changes are applied together.
        /// </summary>
        public static List<BoundPair> FormatPanel(this LayoutControl layoutParent, LayoutControlGroup controlPanel, DynamicFormModel model, NxForm form)
        {
            // add the fields to the control
            // return list of bound controls and their field definitions
            List<BoundPair> result = new List<BoundPair>();

            // Must stay paired with the EndUpdate call just before the return.
            controlPanel.BeginUpdate();
            controlPanel.Width = 250;
            // A panel whose name ends in "tab", in any letter case, keeps its caption; any other
            // panel has its caption cleared.
            if (!controlPanel.Name.ToLower().EndsWith("tab"))
                controlPanel.Text = "";
            controlPanel.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 4);

            // set the header picture
            var allControls = DynamicFormHelper.AllControlsOnForm(form);
            // The as cast gives null when the matching control isn't a PictureBox, and the block
            // below is then skipped.
            PictureBox picHeader = allControls.Where(p => p.Name._SameTim("HeaderPicture")).FirstOrDefault() as PictureBox;
            if (picHeader != null)
            {
                // The image comes from the form's menu item LargeIcon; a null result leaves the
                // picture's current image in place.
                var image = App.Forms.MdiParent.LoadImage(form.DynamicMenuItem.LargeIcon);
                if (image != null)
                    picHeader.Image = image;
            }
            
            // do we have a personalized label?
            var labelHeader = allControls.Where(p => p.Name._SameTim("HeaderLabel")).FirstOrDefault() as LabelControl;
            // The label's Tag receives the first field that is GridActive and whose FlagText
            // contains "T", or null when no field qualifies.
            if(labelHeader != null)
            {
                // active text
                labelHeader.Tag = model.Fields.Where(p => p.GridActive && p.FlagText._Contains("T")).FirstOrDefault();
            }

            // Remembers the previous group so each new group can be moved beneath it, which gives
            // a vertical stack in key order.
            LayoutControlGroup lastGroup = null;
            // Gives the groups unique names: LayoutGroup1, LayoutGroup2 and so on.
            int itemCounter = 1;
            // Only PanelActive fields appear on the panel, kept here in model order; ListOrder
            // sorting happens per group inside AddFieldsToControl.
            List<DynamicFormModel.FieldDef> sortedFields = model.Fields.Where(p => p.PanelActive).ToList();
            // Each Group value is passed through TrimToNull before grouping, so the grouping key
            // is the normalised value.
            sortedFields.ForEach(p => p.Group = p.Group.TrimToNull());
            // The default string comparer orders a null key before any text, so fields whose Group
            // is null come out in the first group.
            foreach (var fieldGroup in sortedFields
                .GroupBy(p=>p.Group)
                .OrderBy(p => p.Key))
            {
                // add a group
                LayoutControlGroup layoutGroup = null;
                layoutGroup = new LayoutControlGroup();
                layoutGroup.Name = $"LayoutGroup{itemCounter}";
                controlPanel.Items.AddRange(new BaseLayoutItem[] { layoutGroup });
                layoutGroup.Text = fieldGroup.Key;
                itemCounter++;

                // add the group below the last one
                if (lastGroup != null)
                    layoutGroup.Move(lastGroup, InsertType.Bottom);

                // set look of group header
                layoutGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0);
                // A blank key gives a borderless group with no caption, so its fields sit directly
                // on the panel.
                if (string.IsNullOrWhiteSpace(fieldGroup.Key))
                {
                    // no group
                    layoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(2);
                    layoutGroup.TextVisible = false;
                    layoutGroup.GroupBordersVisible = false;
                    layoutGroup.GroupStyle = DevExpress.Utils.GroupStyle.Card;
                }
                else
                {
                    // grouped
                    layoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 10);
                    layoutGroup.OptionsItemText.TextAlignMode = TextAlignModeGroup.AlignLocal;
                    layoutGroup.ExpandButtonVisible = true;
                    layoutGroup.ExpandOnDoubleClick = true;
                    layoutGroup.GroupStyle = DevExpress.Utils.GroupStyle.Card;
                    // A trailing "*" marks a group that starts expanded, and the star is stripped
                    // from the caption. For example, "Address*" shows as "Address" and opens
                    // expanded, while "Notes" shows collapsed.
                    if (layoutGroup.Text.EndsWith("*"))
                        layoutGroup.Text = layoutGroup.Text.TrimEnd('*');
                    else
                        layoutGroup.Expanded = false;
                }
                // Passing false means the fields' IsLocked flags are applied and no required
                // markers are added.
                List<BoundPair> boundPairs = AddFieldsToControl(layoutParent, layoutGroup, fieldGroup.ToList(), false);
                result.AddRange(boundPairs);
                lastGroup = layoutGroup;
            }

            // add a spacer item at the end
            EmptySpaceItem spacerGroup = new EmptySpaceItem();
            // The empty space item is added after all groups, as the last item of the panel.
            spacerGroup.Parent = controlPanel;
            // The width is set again after the items have been added, repeating the value set at
            // the start.
            controlPanel.Width = 250;

            controlPanel.EndUpdate();
            return result;
        }
        /// <summary>
        /// For each field in ascending ListOrder, optionally adds a bold divider label, then
        /// creates an editor chosen by the Editor string, adds it to layoutParent.Controls and to a
        /// layout item in containerControl, and records it in the result. When asAddForm is true,
        /// IsLocked is ignored and required fields get a marked caption.
        /// </summary>
        public static List<BoundPair> AddFieldsToControl(LayoutControl layoutParent, LayoutControlGroup containerControl, List<DynamicFormModel.FieldDef> _fields, bool asAddForm = false)
        {
            List<BoundPair> result = new List<BoundPair>();
            
            // add to groups
            foreach (var fieldDef in _fields.OrderBy(p=>p.ListOrder))
            {
                // A null caption becomes empty, so the divider test below cannot fail on null.
                var fieldCaption = fieldDef.Caption ?? "";
                
                // make a divider
                if(fieldCaption.StartsWith("-"))
                {
                    var subString = fieldDef.Caption.TrimStart('-');
                    var dividerText = subString.TextBefore("-");
                    fieldCaption = subString.TextAfter("-");

                    // The divider is a bold label with a line beneath it, hosted in its own
                    // captionless layout item that is placed in the group ahead of the field's
                    // item.
                    LabelControl divider = new LabelControl();
                    divider.AutoSizeMode = LabelAutoSizeMode.Vertical;
                    divider.Font = new Font(divider.Font, FontStyle.Bold);
                    divider.Name = $"label_{fieldDef.FieldName}";
                    divider.Text = dividerText;
                    divider.LineVisible = true;
                    divider.LineLocation = LineLocation.Bottom;
                    layoutParent.Controls.Add(divider);

                    DevExpress.XtraLayout.LayoutControlItem dividerItem = new LayoutControlItem();
                    dividerItem.Name = $"labelContainer_{fieldDef.FieldName}";
                    dividerItem.Control = divider;
                    dividerItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0,0,10, 3);
                    dividerItem.Parent = containerControl;
                    dividerItem.TextVisible = false;
                }

                // ctrl2 is set only by the "datetime" case, which needs a second editor for the
                // time part.
                Control ctrl = null;
                Control ctrl2 = null;
                // Matching is done on the lowercased Editor string; a null or unrecognised value
                // falls through to the default plain TextEdit.
                string editor = (fieldDef.Editor ?? "").ToLower();
                switch (editor)
                {
                    case "text":
                        TextEdit textEdit = new TextEdit();
                        textEdit.Properties.MaxLength = fieldDef.Length;
                        // A field whose name matches "password" through _Same gets masked input.
                        if (fieldDef.FieldName._Same("password", true))
                            textEdit.Properties.PasswordChar = '*';
                        ctrl = textEdit;
                        break;
                    case "code":
                        var textEditCode = new TextEdit()
                        {
                            Properties =
                            {
                                MaxLength = fieldDef.Length,
                                Mask = { BeepOnError = true }
                            }
                        };
                        // A RegEx mask that accepts 2 up to Length characters, each a letter, a
                        // digit or the \x2D escape. For example, Length 10 produces the quantifier
                        // {2,10}. Code fields are shaded grey and skipped when tabbing.
                        textEditCode.Properties.Mask.EditMask = @"([a-zA-Z0-9]|\x2D){2," + fieldDef.Length.ToString() + "}";
                        textEditCode.Properties.Mask.MaskType = MaskType.RegEx;
                        textEditCode.TabStop = false;
                        textEditCode.Properties.Appearance.BackColor = Color.FromArgb(224, 224, 224);
                        ctrl = textEditCode;
                        break;
                    case "timespan":
                        var textSpan = new TextEdit();
                        // The Validating handler rewrites whatever was typed into the form
                        // produced by the parsing helpers below.
                        textSpan.Validating += Timespan_Validating;
                        ctrl = textSpan;
                        break;
                    case "duration":
                        var durationSpan = new TextEdit();
                        durationSpan.Validating += Duration_Validating;
                        ctrl = durationSpan;
                        break;
                    case "chk":
                        ctrl = new CheckEdit();
                        // The check box text is cleared because its caption comes from the layout
                        // item.
                        ctrl.Text = "";
                        
                        break;
                    case "list-self":
                        var comboSelf = new ComboBoxEdit();
                        // With AllowMouseWheel off, scrolling the form over the combo does not
                        // change its value.
                        comboSelf.Properties.AllowMouseWheel = false;
                        ctrl = comboSelf;
                        break;
                    case "list":
                    case "list-enum":
                    case "list-fk":
                    case "list-string":
                        // All four list kinds share one LookUpEdit setup; LoadList later attaches
                        // the data source and columns according to the exact Editor value.
                        var comboPicker = new LookUpEdit();
                        comboPicker.Properties.NullText = comboPicker.Properties.NullValuePrompt = "";
                        comboPicker.Properties.PopupSizeable = true;
                        comboPicker.Properties.PopupWidth = 300;
                        comboPicker.Properties.AllowMouseWheel = false;
                        // The two handlers flag a selected row that is marked Invalid: one by
                        // colour while editing, the other by a warning after validation.
                        comboPicker.Validated += LookupEdit_Validated;
                        comboPicker.EditValueChanged += LookupEdit_EditValueChanged;
                        ctrl = comboPicker;
                        break;
                    case "picker":
                    case "picker-csv":
                    case "pick-list":
                        // Items for "picker-csv" are filled later by LoadList, and "pick-list"
                        // items are cleared there; "picker" gets no items from this file.
                        CheckedComboBoxEdit checkPicker = new CheckedComboBoxEdit()
                        {
                            Properties =
                            {
                                ItemAutoHeight = true,
                                SelectAllItemVisible = false
                            }
                        };
                        checkPicker.Properties.AutoHeight = true;
                        checkPicker.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                        checkPicker.Properties.AllowMouseWheel = false;
                        ctrl = checkPicker;
                        break;
                    case "bit-enum":
                        CheckedComboBoxEdit checkComboEnum = new CheckedComboBoxEdit();
                        ctrl = checkComboEnum;
                        break;
                    case "date":
                        DateEdit dateText = new DateEdit();
                        dateText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                        // Shows the abbreviated weekday, the day without a leading zero, the
                        // abbreviated month name and the four-digit year.
                        dateText.Properties.DisplayFormat.FormatString = "ddd d MMM yyyy";
                        ctrl = dateText;
                        break;
                    case "time":
                        var timeText = new TextEdit();
                        timeText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                        // "H:mm" is a 24-hour format with no leading zero on the hour.
                        // TimeEdit_Validating then rewrites the input with a two-digit hour.
                        timeText.Properties.DisplayFormat.FormatString = "H:mm";
                        timeText.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                        timeText.Properties.EditFormat.FormatString = "H:mm";
                        timeText.Validating += TimeEdit_Validating;
                        ctrl = timeText;
                        break;
                    case "datetime":
                        // two controls
                        DateEdit dateText2 = new DateEdit();
                        dateText2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                        dateText2.Properties.DisplayFormat.FormatString = "ddd d MMM yyyy";
                        ctrl = dateText2;

                        TextEdit timeText2 = new TextEdit();
                        ctrl2 = timeText2;
                        
                        ctrl2.Tag = new DateTimePair(dateText2, timeText2);
                        break;
                    case "color":
                    case "colour":
                        var colourText = new ColorPickEdit();
                        // With StoreColorAsInteger, the edit value is an integer colour rather
                        // than a Color object.
                        colourText.Properties.StoreColorAsInteger = true;
                        ctrl = colourText;
                        break;
                    case "memo":
                    case "memo2":
                        // The minimum height of 50 pixels keeps the memo at least a few lines tall
                        // however the layout sizes it.
                        MemoEdit memoText = new MemoEdit { MinimumSize = new Size(0, 50) };
                        memoText.Properties.MaxLength = fieldDef.Length;
                        ctrl = memoText;
                        break;
                    case "int":
                    // "int>=0" and "int>0" get exactly the same editor as "int"; no range check is
                    // attached here.
                    case "int>=0":
                    case "int>0":
                        var intText = new TextEdit();
                        intText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        intText.Properties.DisplayFormat.FormatString = "#";
                        intText.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        intText.Properties.EditFormat.FormatString = "#";
                        intText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        intText.Properties.Mask.MaskType = MaskType.Numeric;
                        // The "n0" mask accepts whole numbers with group separators. The "#"
                        // format shows zero as empty text, and the 20-pixel right padding offsets
                        // the right-aligned digits.
                        intText.Properties.Mask.EditMask = "n0";
                        intText.Properties.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
                        ctrl = intText;
                        break;
                    case "percent":
                        var percentText = new TextEdit();
                        percentText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        // "p0" shows a fraction as a whole percentage, and the "percent2" case
                        // below uses "p2" for two decimals. For example, under an en-US culture,
                        // 0.25 displays as "25 %" or "25.00 %" depending on culture spacing.
                        percentText.Properties.DisplayFormat.FormatString = "p0";
                        percentText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        percentText.Properties.Mask.MaskType = MaskType.Numeric;
                        percentText.Properties.Mask.EditMask = "p0";
                        percentText.Properties.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
                        ctrl = percentText;
                        break;
                    case "percent2":
                        var percent2Text = new TextEdit();
                        percent2Text.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        percent2Text.Properties.DisplayFormat.FormatString = "p2";
                        percent2Text.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        percent2Text.Properties.Mask.EditMask = "p2";
                        percent2Text.Properties.Mask.MaskType = MaskType.Numeric;
                        percent2Text.Properties.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
                        ctrl = percent2Text;
                        break;
                    case "currency":
                        var currencyText = new TextEdit();
                        currencyText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        // Currency formats use the current culture's symbol, with 2 decimals here
                        // and 4 in the "currency4" case; for example, 1.5 shows as "1.50" or
                        // "1.5000" plus the currency symbol.
                        currencyText.Properties.DisplayFormat.FormatString = "c2";
                        currencyText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        currencyText.Properties.Mask.EditMask = "c2";
                        currencyText.Properties.Mask.MaskType = MaskType.Numeric;
                        currencyText.Properties.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
                        ctrl = currencyText;
                        break;
                    case "currency4":
                        var currencyText4 = new TextEdit();
                        currencyText4.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        currencyText4.Properties.DisplayFormat.FormatString = "c4";
                        currencyText4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        currencyText4.Properties.Mask.EditMask = "c4";
                        currencyText4.Properties.Mask.MaskType = MaskType.Numeric;
                        currencyText4.Properties.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
                        ctrl = currencyText4;
                        break;
                    case "kvp":
                    case "kvp2":
                        MemoKVP kvpMemo = new MemoKVP { MinimumSize = new Size(0, 50) };
                        kvpMemo.Properties.MaxLength = fieldDef.Length;
                        // The Description text after ":" is passed through SplitCsv to supply the
                        // key list of the KVP memo.
                        kvpMemo.KvpList = fieldDef.Description.TextAfter(":").SplitCsv();
                        ctrl = kvpMemo;
                        break;
                    default:
                        ctrl = new TextEdit();
                        break;
                }
                // DisablePanelControl relies on this "ui_" prefix, and LoadLists relies on the
                // FieldDef stored in Tag.
                ctrl.Name = $"ui_{fieldDef.FieldName}";
                ctrl.Tag = fieldDef;
                // In add mode IsLocked is ignored, so every editor stays enabled.
                if(!asAddForm)
                {
                    ctrl.Enabled = !fieldDef.IsLocked;
                }
                // The control is registered with the LayoutControl before a layout item is created
                // to host it.
                layoutParent.Controls.Add(ctrl);

                // The field caption here may already have its divider prefix removed by the split
                // above.
                AddControlToPannel(layoutParent, containerControl, ctrl, fieldDef, fieldCaption, asAddForm);
                result.Add(new BoundPair() { Control = ctrl, FieldDef = fieldDef } );
                if (ctrl2 != null)
                {
                    if (!asAddForm)
                    {
                        ctrl2.Enabled = !fieldDef.IsLocked;
                    }
                    layoutParent.Controls.Add(ctrl2);
                    AddControlToPannel(layoutParent, containerControl, ctrl2, fieldDef, "Time", asAddForm);
                    // The second pair carries ctrl2, the time editor, so a "datetime" field
                    // yields one pair for the date control and one for the time editor.
                    result.Add(new BoundPair() { Control = ctrl2, FieldDef = fieldDef });
                }
            }
            return result;
        }

        /// <summary>
        /// Colours the editor LightCoral when the selected row is a ListItemModel marked Invalid,
        /// and White otherwise; a row of another type, such as a plain string, casts to null and
        /// gives White.
        /// </summary>
        private static void LookupEdit_EditValueChanged(object sender, EventArgs e)
        {
            LookUpEdit self = sender as LookUpEdit;
            var item = self.GetSelectedDataRow() as ListItemModel;
            if (item != null && item.Invalid)
                self.BackColor = Color.LightCoral;
            else
                self.BackColor = Color.White;
        }

        /// <summary>
        /// Runs after validation and warns when the chosen row is an inactive ListItemModel. The
        /// title comes from ToolTipTitle, which AddControlToPannel sets to the field caption, with
        /// "Selection" used when that is empty.
        /// </summary>
        private static void LookupEdit_Validated(object sender, EventArgs e)
        {
            LookUpEdit self = sender as LookUpEdit;
            var item = self.GetSelectedDataRow() as ListItemModel;
            if (item != null && item.Invalid)
            {
                var title = self.ToolTipTitle.Empty() ? "Selection" : self.ToolTipTitle;
                NxDialogExtra.Warning(null, $"Warning: Inactive {title}");
            }
        }

        /// <summary>
        /// Wraps ctrl in a layout item named "lci_" plus the field name, inside containerControl.
        /// DevExpress editors also receive the field's tooltip, the layout's style controller and
        /// the FieldDef as Tag.
        /// </summary>
        private static void AddControlToPannel(LayoutControl layoutParent, LayoutControlGroup containerControl, Control ctrl, DynamicFormModel.FieldDef fieldDef, string fieldCaption, bool asAddForm)
        {
            if (ctrl is BaseEdit)
            {
                var baseEdit = ctrl as BaseEdit;
                
                baseEdit.ToolTip = fieldDef.Description;
                baseEdit.ToolTipTitle = fieldDef.Caption;
                baseEdit.ToolTipIconType = ToolTipIconType.Question;
                // Makes the editor take its appearance from the LayoutControl's style settings.
                baseEdit.StyleController = layoutParent;

                // always set the field def as the tag
                baseEdit.Tag = fieldDef;
            }

            LayoutControlItem layoutItem = new LayoutControlItem();
            layoutItem.Name = $"lci_{fieldDef.FieldName}";
            layoutItem.Control = ctrl;

            // The required marker appears only on add forms. For example, the caption "Name"
            // becomes "Name *" in bold.
            if(asAddForm && fieldDef.Required)
            {
                fieldCaption += " *";
                layoutItem.AppearanceItemCaption.Font = new Font(layoutItem.AppearanceItemCaption.Font, FontStyle.Bold);
            }

            layoutItem.Text = fieldCaption;
            // Setting Parent is what places the item inside the group.
            layoutItem.Parent = containerControl;
            layoutItem.TextVisible = true;
            layoutItem.OptionsToolTip.ToolTip = fieldDef.Description;
            layoutItem.OptionsToolTip.ToolTipTitle = fieldDef.Caption;
            layoutItem.OptionsToolTip.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Question;

            // "memo2" and "kvp2" place the caption above the editor instead of beside it; plain
            // "memo" and "kvp" keep the default position.
            if (fieldDef.Editor._SameTim("memo2"))
                layoutItem.TextLocation = Locations.Top;
            if (fieldDef.Editor._SameTim("kvp2"))
                layoutItem.TextLocation = Locations.Top;

            // A check box shares its row with an empty space item inserted to its right.
            if (ctrl is CheckEdit)
                new EmptySpaceItem(containerControl).Move(layoutItem, InsertType.Right);
        }

        /// <summary>
        /// Parses the text with ParseDuration and writes back its formatted form; e.Cancel is never
        /// set.
        /// </summary>
        private static void Duration_Validating(object sender, CancelEventArgs e)
        {
            TextEdit te = sender as TextEdit;
            // A "+" in the entered text is kept by adding " +" back after the duration is
            // reformatted.
            bool hasPlus = te.Text.Contains("+");
            var duration = te.Text.ParseDuration();
            te.EditValue = duration.Format() + (hasPlus ? " +" : "");
        }

        /// <summary>
        /// Parses the text into a list of time periods and writes back the list's string form;
        /// validation is never cancelled.
        /// </summary>
        private static void Timespan_Validating(object sender, CancelEventArgs e)
        {
            TextEdit te = sender as TextEdit;
            var timeList = te.Text.ParseTimePeriods();
            te.EditValue = timeList.TimePeriodsToString();
        }
        /// <summary>
        /// Rewrites the entry as "HH:mm" using only the Hours and Minutes components. For example,
        /// a span of 9 h 5 m gives "09:05", and a span of 25 hours gives Hours 1, so "01:00".
        /// </summary>
        private static void TimeEdit_Validating(object sender, CancelEventArgs e)
        {
            TextEdit te = sender as TextEdit;
            var timeSpan = te.Text._ToTimeSpan();
            te.EditValue = timeSpan.Hours.ToString("00") + ":" + timeSpan.Minutes.ToString("00");
        }

        /// <summary>
        /// Loads lists for an explicit set of controls. Each control must already have at least one
        /// data binding, because the field name is read from the first one. Controls are handled
        /// one at a time, awaiting each load.
        /// </summary>
        public static async Task LoadLists(DynamicFormAPI API, DynamicFormModel layout, params Control[] boundControls)
        {
            foreach (Control ctrl in boundControls)
            {
                // get the bound field
                Binding bindUI = ctrl.DataBindings[0];
                // The binding's field name is the key used to find the matching definition in
                // layout.Fields.
                string fieldName = bindUI.BindingMemberInfo.BindingField;
                
                // get the field def
                var fieldDef = layout.Fields.Where(p => p.FieldName._Same(fieldName, true)).FirstOrDefault();
                // A bound field with no definition in the model stops the whole loop with an
                // exception; any controls after it are not loaded.
                if (fieldDef == null)
                    throw new Exception($"Could not dinf definition for '{fieldName}' in object '{layout.ObjectName}'");

                // load the list
                await LoadList(API, fieldDef, ctrl);
            }
        }
        /// <summary>
        /// Walks every control under the LayoutControl and loads lists for those whose Tag holds a
        /// FieldDef whose ParentObject equals this layout. Controls belonging to other models on
        /// the same LayoutControl are skipped.
        /// </summary>
        public static async Task LoadLists(this LayoutControl layoutParent, DynamicFormModel layout, DynamicFormAPI API)
        {
            var allControls = DynamicBindingHelper.CollectAllControls(layoutParent);
            // loop the controls to find lists
            foreach (Control ctrl in allControls)
            {
                if (ctrl.Tag is DynamicFormModel.FieldDef fieldDef && fieldDef.ParentObject == layout)
                {          
                    await LoadList(API, fieldDef, ctrl);                   
                }
            }
        }
        /// <summary>
        /// Picks a loader from the control type and the Editor value, fetches data through the API
        /// and attaches it to the control. Combinations that match no branch are left unchanged,
        /// apart from the LookUpEdit popup width fitting at the end.
        /// </summary>
        internal static async Task LoadList(DynamicFormAPI API, DynamicFormModel.FieldDef fieldDef, Control ctrl)
        {
            // get the parent layout
            DynamicFormModel layout = (DynamicFormModel)fieldDef.ParentObject;
            // The model's ObjectName is split at "_" with TextBefore and TextAfter into the object
            // name and the variant used in the URLs below.
            var objectName = layout.ObjectName.TextBefore("_");
            var variant = layout.ObjectName.TextAfter("_");

            if (ctrl is LookUpEdit && fieldDef.Editor._Same("list-enum", true))
            {
                // For a field named Status, this requests
                // "{objectName}/enumFor/Status?variant={variant}".
                var url = $"{objectName}/enumFor/{fieldDef.FieldName}?variant={variant}";
                List<ListItemModel> kvpList = await API.Get_List(url);

                // add the data source
                LookUpEdit listBox = ctrl as LookUpEdit;
                listBox.Properties.DataSource = kvpList;
                // The stored value is Key, and Value is shown.
                listBox.Properties.ValueMember = "Key";
                listBox.Properties.DisplayMember = "Value";
                listBox.Properties.ShowHeader = false;
                listBox.Properties.ShowFooter = false;
                listBox.Properties.ShowLines = true;
                listBox.Properties.Columns.Add(new LookUpColumnInfo("Value"));
                // The Data1 and Data2 columns are added only when at least one item carries a
                // value for them.
                if (kvpList.Any(p=>p.Data1._HasValue()))
                    listBox.Properties.Columns.Add(new LookUpColumnInfo("Data1"));
                if (kvpList.Any(p => p.Data2._HasValue()))
                    listBox.Properties.Columns.Add(new LookUpColumnInfo("Data2"));
            }
            else if (ctrl is LookUpEdit && fieldDef.Editor._Same("list-fk", true))
            {
                List<ListItemModel> kvpList = await API.Get_ListFk(fieldDef.FieldName, objectName, variant);

                // add the data source
                LookUpEdit listBox = ctrl as LookUpEdit;
                // When the column allows nulls, a blank item with a null Key is appended so the
                // user can clear the selection.
                if (fieldDef.AllowDbNull)
                {
                    listBox.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                    kvpList.Add(new ListItemModel() { Key = null, Value = "" });
                }
                listBox.Properties.DataSource = kvpList;
                listBox.Properties.ValueMember = "Key";
                // Foreign-key lists store Key but show DisplayName.
                listBox.Properties.DisplayMember = "DisplayName";
                listBox.Properties.ShowHeader = false;
                listBox.Properties.ShowFooter = false;
                listBox.Properties.ShowLines = true;
                listBox.Properties.Columns.Add(new LookUpColumnInfo("DisplayName"));
                if (kvpList.Any(p => p.Data1._HasValue()))
                    listBox.Properties.Columns.Add(new LookUpColumnInfo("Data1"));
                if (kvpList.Any(p => p.Data2._HasValue()))
                    listBox.Properties.Columns.Add(new LookUpColumnInfo("Data2"));
            }
            else if (ctrl is LookUpEdit && fieldDef.Editor._Same("list", true))
            {
                // look up value list
                var listName = fieldDef.FieldName.ToLower();
                // The field name is lowercased for this URL.
                var url = $"{objectName}/listFor/{listName}?variant={variant}";
                List<ListItemModel> kvpList = await API.Get_List(url);

                // add the data source
                LookUpEdit listBox = ctrl as LookUpEdit;
                listBox.Properties.DataSource = kvpList;
                // Value is both stored and shown, so the field receives the chosen text itself.
                listBox.Properties.ValueMember = "Value";
                listBox.Properties.DisplayMember = "Value";
                listBox.Properties.ShowHeader = false;
                listBox.Properties.ShowLines = true;
                listBox.Properties.Columns.Add(new LookUpColumnInfo("Value"));
                if (kvpList.Any(p => p.Data1._HasValue()))
                    listBox.Properties.Columns.Add(new LookUpColumnInfo("Data1"));
                if (kvpList.Any(p => p.Data2._HasValue()))
                    listBox.Properties.Columns.Add(new LookUpColumnInfo("Data2"));
            }
            else if (ctrl is DevExpress.XtraEditors.LookUpEdit && (fieldDef.Editor._Same("list-string", true) | fieldDef.Editor._Same("array", true)))
            {
                // look up value list
                DevExpress.XtraEditors.LookUpEdit listBox = ctrl as DevExpress.XtraEditors.LookUpEdit;
                var url = $"{objectName}/ArrayFor/{fieldDef.FieldName}?variant={variant}";
                // The data source is a plain list of strings, so no value, display or column
                // settings are made here.
                List<string> kvpList = await API.Get_Array(url);
                listBox.Properties.DataSource = kvpList;
            }
            else if (ctrl is ComboBoxEdit && fieldDef.Editor._Same("list-self", true))
            {
                // Fetches the distinct values already used for this field and replaces the combo's
                // previous items with them.
                var list = await API.Get_DistinctList(objectName, fieldDef.FieldName);
                ComboBoxEdit combo = ctrl as ComboBoxEdit;
                combo.Properties.Items.Clear();
                list.ForEach(p => combo.Properties.Items.Add(p));
            }
            else if (ctrl is CheckedComboBoxEdit && fieldDef.Editor._Same("picker-csv", true))
            {
                // look up value list
                var endpoint = layout.ObjectName + "/listFor/" + fieldDef.FieldName;

                List<ListItemModel> kvpList = await API.Get_List(endpoint);

                // add the data source
                CheckedComboBoxEdit combo = ctrl as CheckedComboBoxEdit;
                combo.Properties.Items.Clear();
                // Each item's Data1 becomes a check item.
                kvpList.ForEach(p => combo.Properties.Items.Add(p.Data1));
            }
            else if (ctrl is CheckedComboBoxEdit && fieldDef.Editor._Same("pick-list", true))
            {
                CheckedComboBoxEdit combo = ctrl as CheckedComboBoxEdit;
                combo.Properties.Items.Clear();
            }
            // Sizes the popup to fit its columns, replacing the 300-pixel width set at creation.
            // For example, best-fit widths of 120 and 80 give a PopupWidth of 204.
            if (ctrl is LookUpEdit)
            {
                // choose the best width
                LookUpEdit listBox = (LookUpEdit)ctrl;
                listBox.Properties.BestFit();
                int total = 0;
                foreach (LookUpColumnInfo col in listBox.Properties.Columns)
                    total += col.Width;
                listBox.Properties.PopupWidth = total + 4;
            }
        }

        /// <summary>
        /// Enables or disables controls whose name is "ui_" plus the given field name; the argument
        /// is matched against the field name, not the shown caption. Only the main editor of a
        /// field carries that name, so the time editor of a "datetime" field is not matched.
        /// </summary>
        public static void DisablePanelControl(LayoutControl layoutParent, string fieldCaption, bool isEnabled)
        {
            var allControls = DynamicBindingHelper.CollectAllControls(layoutParent);
            var ctrls = allControls.Where(p => p.Name._Same("ui_" + fieldCaption, true));
            foreach (var ctrl in ctrls)
                ctrl.Enabled = isEnabled;
        }
    }
}
