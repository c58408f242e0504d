/*
 * Keeps an in-memory copy of point-of-sale reference data and two settings objects, all fetched
 * through the API clients. LoadDefaults must run first: it fills every list in turn and then calls
 * CheckSettings. The lookup methods only filter the lists it left behind. RefreshPosMenu reloads
 * just the menu, and CheckSettings refetches the settings once they are older than 120 seconds.
 */
using WelraRix.App.Helpers;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.PosBO;
using static WelraRix.Server.Database.BusinessObjects.SetupBO;
using WelraRix.Server.Database.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static WelraRix.App.Session.App_Session;

namespace WelraRix.App
{
    internal class AppCache2
    {
        private PosAPI _PosAPI = new PosAPI(HttpClientApi);
        private SettingsAPI _SettingsAPI = new SettingsAPI(HttpClientApi);
        private SetupAPI _SetupAPI = new SetupAPI(App_Session.HttpClientApi);

        /// <summary>
        /// Time of the last settings load. Starting at MinValue makes the age test in CheckSettings
        /// true on first use.
        /// </summary>
        private DateTime _SettingsLoaded = DateTime.MinValue;
        public List<Till> TillList { get; private set; }
        public List<ListItem> CountryList { get; private set; }

        public List<ListItem> ExtraInfoList { get; private set; }
        public List<PaymentType> PosPayType { get; private set; }
        public List<PosMenu> PosMenu { get; private set; }
        public List<DiscountItem> DiscountItems { get; private set; }
        public List<RetailItem> RetailItems { get; private set; }
        public SettingsIbis SettingsIbis { get; private set; }
        public SettingsSystem SettingsSystem { get; private set; }

        public Server.Database.BusinessObjects.SetupBO.MasterAccount MasterAccount { get; set; }


        /// <summary>
        /// Each request is awaited before the next one starts, so they run one at a time. An
        /// exception from any of them stops the rest and leaves the later properties at their
        /// previous values.
        /// </summary>
        public async Task LoadDefaults()
        {
            this.TillList = await _PosAPI.Get_Tills();
            this.CountryList = await _PosAPI.Get_Countries();
            this.ExtraInfoList = await _PosAPI.Get_ExtraInfo();
            this.PosPayType = await _PosAPI.Get_PaymentTypes();
            this.PosMenu = await _PosAPI.Get_PosMenu();
            this.RetailItems = await _PosAPI.Get_RetailItems();
            this.DiscountItems = await _PosAPI.Get_DiscountItems();
            this.MasterAccount = await this._SetupAPI.Get_MasterAccount();

            await this.CheckSettings();
        }
        public async Task RefreshPosMenu()
        {
            this.PosMenu = await _PosAPI.Get_PosMenu();
        }
        public async Task CheckSettings()
        {
            // Reloads when either settings object is missing or the last load is stale. Loaded at
            // time t, a call at t+119s keeps the cached objects, while a call at t+121s fetches
            // again.
            if (this.SettingsIbis == null ||
                this.SettingsSystem == null ||
                _SettingsLoaded.AddSeconds(120) < DateTime.Now)
            {
                // One fetched result fills both settings objects, and the timestamp is set only
                // after both are filled.
                var settings = await _SettingsAPI.Get_SysSettings("", "");

                this.SettingsIbis = new SettingsIbis();
                SettingsHelper.SetProperties(this.SettingsIbis, settings);

                this.SettingsSystem = new SettingsSystem();
                SettingsHelper.SetProperties(this.SettingsSystem, settings);

                _SettingsLoaded = DateTime.Now;
            }
        }

        public Till ThisTill()
        {
            var machine = App.Session.SettingsMachine.TillName;
            // Compares the machine's configured till name with each till's DeviceName through
            // _SameTim and returns null when none matches.
            return this.TillList.Where(p => p.DeviceName._SameTim(machine, false)).FirstOrDefault();
        }

        public RetailItem GetRetailItem_ID(int fk_RetailItem)
        {
            return this.RetailItems.Where(p => p.Fk_RetailItem == fk_RetailItem).FirstOrDefault();
        }
        public RetailItem GetRetailItem_PLU(int plu, bool activeOnly = true)
        {

            // With duplicate PLUs the lowest Fk_RetailItem wins: active items 12 and 7 sharing PLU
            // 100 return 7. If 7 is inactive and activeOnly is true, 12 is returned. No match
            // gives null.
            var items = this.RetailItems.Where(p => p.PluCode == plu);
            if (activeOnly)
                items = items.Where(p => p.Active == true);

            return items.OrderBy(p => p.Fk_RetailItem).FirstOrDefault(); ;
        }
        public RetailItem GetRetailItem_BarCode(string barCode, bool activeOnly = true)
        {
            // Same selection as the PLU lookup, keyed on BarCode with case-sensitive string
            // equality.
            var items = this.RetailItems.Where(p => p.BarCode == barCode);
            if (activeOnly)
                items = items.Where(p => p.Active == true);

            return items.OrderBy(p => p.Fk_RetailItem).FirstOrDefault(); ;
        }
        public List<DiscountItem> GetDiscountItems()
        {
            return new List<DiscountItem>();
        }
    }
}
