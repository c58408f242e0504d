/*
 * Marks the marketing-region and extra-info lookups on a form as required when the matching system
 * settings are on. The settings are read once in the constructor. SetUp gives each enabled field a
 * starred, bold caption and a not-empty rule on one shared validation provider in Auto mode.
 * ValidateNow runs that provider only when at least one field is enabled. SetUp must run before
 * ValidateNow for any rule to exist.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using System;
using System.Drawing;

namespace WelraRix.App.Helpers
{
    public class OriginAndExtraInfoHelper
    {
        private bool PromptMarketingRegion { get; set; }
        private bool PromptExtraInfo { get; set; }
        private DXValidationProvider DxValidationProvider { get; set; } = new DXValidationProvider();

        public OriginAndExtraInfoHelper()
        {
            PromptMarketingRegion = App.Session.SysSettings.Res_PromptMarketingRegion;
            PromptExtraInfo = App.Session.SysSettings.Res_PromptExtraInfo;
        }

        public void SetUp(LayoutControlItem marketingRegionLayout, LookUpEdit marketingLookup, LayoutControlItem extraInfoLayout, LookUpEdit extraInfoLookup)
        {            
            DxValidationProvider.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;

            if(PromptMarketingRegion)
            {
                SetValidation(marketingRegionLayout, marketingLookup);
            }

            if(PromptExtraInfo)
            {
                SetValidation(extraInfoLayout, extraInfoLookup);
            }
        }

        private void SetValidation(LayoutControlItem layout, LookUpEdit lookup)
        {
            // Removing any '*' before appending one keeps the caption at a single asterisk if
            // SetUp runs again, so 'Region*' stays 'Region*'.
            layout.Text = layout.Text.Replace("*", "") + "*";
            layout.AppearanceItemCaption.Font = new Font(layout.AppearanceItemCaption.Font, FontStyle.Bold);
            ValidatorHelper.NotEmpty(DxValidationProvider, lookup);
        }

        public void ValidateNow()
        {
            if (PromptMarketingRegion || PromptExtraInfo)
            {
                DxValidationProvider.Validate();
            }
        }
    }
}
