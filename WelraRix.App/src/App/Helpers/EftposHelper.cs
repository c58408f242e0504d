/*
 * Chooses the EFTPOS provider for this till, builds the matching controller and keeps it in static
 * state for the rest of the session. InitialiseEftpos takes the provider from the system setting
 * and lets a known machine setting override it. It then checks the receipt printer, constructs the
 * controller and probes it with a zero-amount transaction. Only an approved probe keeps the real
 * controller; otherwise a plain EftposControllerBase marked uninitialised takes its place. A
 * second InitialiseEftpos while a controller is held asks for a restart instead of rebuilding, and
 * DisposeController clears the held controller.
 */
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Eftpos.Base;
using WelraRix.Eftpos.SmartConnect;
using WelraRix.Eftpos.WindcaveHIT;
using System;
using System.Drawing.Printing;
using System.Globalization;

namespace WelraRix.App.Helpers
{
    static class EftposHelper
    {
        /// <summary>
        /// Null until InitialiseEftpos runs and again after DisposeController. Once an
        /// initialisation completes it is not null, because failures store a base controller
        /// instead.
        /// </summary>
        private static EftposControllerBase _eftposController;

        /// <summary>
        /// True for every provider except Manual. It is set before the controller is built, so it
        /// stays true when a non-Manual provider fails to initialise.
        /// </summary>
        public static bool StartupCheckRequired { get; private set; }

        public static void PairSmartConnectTerminal()
        {
            // Also false when no controller is held, in which case the not-applicable dialog below
            // is shown.
            if (EftposController is SmartConnectController smartConnectController)
            {
                string error;
                var pairToken = WelraRix.Components.GUI.InputBox.Show("Enter the pairing code displayed on the terminal", "Pairing code").Text;
                if (smartConnectController.PairTerminal(pairToken, out error))
                {
                    NxDialogExtra.Info(App.Forms.MdiParent, "The terminal was paired successfully and you can now use integrated eftpos.", "Success");
                }
                else
                {
                    // {0} appears twice, so a blank line separates the explanation from the
                    // controller's own error text.
                    error = string.Format("An error occurred and the terminal could not be paired. You will not be able to use integrated eftpos until this is resolved.{0}{0}{1}", Environment.NewLine, error);
                    NxDialogExtra.Critical(App.Forms.MdiParent, error, "Terminal pairing not completed");
                }
                return;
            }
			NxDialogExtra.Critical(App.Forms.MdiParent, "Terminal pairing is only applicable to SmartConnect Eftpos integration.", "Not Applicable");
		}

		/// <summary>
		/// Read-only outside this class; only InitialiseEftpos and DisposeController replace it.
		/// </summary>
		public static EftposControllerBase EftposController
		{
			get { return _eftposController; }
		}

		public static string EftposProviderName
		{ get; private set; }
        
		public static EftposProvider EftposProvider
		{ get; private set; }

        internal static void InitialiseEftpos()
        {
			//get from system settings
			var ibisEftposProviderName = App.Root.Settings.NxEftposSystem;
            // Accepts either a numeric enum value or one of several provider names; an unmatched
            // value comes back as Unknown and is handled below.
            var ibisEftposProvider = ResolveEftposProvider(ibisEftposProviderName);

            //get from machine settings
            var machineEftposProvider = App.Session.SettingsMachine.EftposSystem;
            // The machine setting wins whenever it names a known provider. For example, system
            // "windcave" with machine SmartConnect yields SmartConnect. A machine value of Unknown
            // leaves the system choice in place.
            if (machineEftposProvider != ibisEftposProvider && machineEftposProvider != EftposProvider.Unknown)
            {
	            ibisEftposProvider = machineEftposProvider;
            }

            var eftposProviderName = ibisEftposProvider.ToString();

            // Reached when neither setting names a known provider. Processing falls back to
            // Manual, and the raw system setting text is shown in the dialog.
            if(ibisEftposProvider == EftposProvider.Unknown)
            {
                var errorMsg =string.Format(string.Format("An unknown EFTPOS provider was set :<b>{0}</b>).{1}{2}<b>Eftpos processing has been set to MANUAL</b>", App.Root.Settings.NxEftposSystem, Environment.NewLine, Environment.NewLine), new object[0]);
                ibisEftposProvider = EftposProvider.Manual;
                eftposProviderName = ibisEftposProvider.ToString();
                NxDialogExtra.Critical(App.Forms.MdiParent, errorMsg, "Unknown EFTPOS Provider");
            }

            // Called for its warning dialog; initialisation continues whatever it returns.
            DoesPrinterExist(ibisEftposProvider);

            // Common settings for every provider; some cases below add provider-specific fields to
            // this same object before passing it on.
            var settings = new EftposControllerBase.SettingsObj()
	        {
		        EftposProviderName = eftposProviderName,
                TillName = App.Session.SettingsMachine.TillName,
		        ReceiptPrinterName = App.Session.SettingsMachine.ReceiptPrinter,
		        PrintDuplicateEftposReceipt = App.Session.SysSettings.POS_EftposDuplicate,
                AllowCashOut = App.Session.SysSettings.POS_CashOutOnEftpos
	        };

			// A controller from an earlier call is never replaced in place. The restart dialog is
			// shown, DoClose(false) is called on the MDI parent, and nothing new is built.
			if(_eftposController != null)
            {
	            ShowRestartIbisDialog();
				App.Forms.MdiParent.DoClose(false);
				return;
            }
			
			// Declared outside the try so the catch can dispose a controller that was built before
			// an exception.
			EftposControllerBase eftPosController = null;
	        StartupCheckRequired = true;
	        try
	        {
		        switch (ibisEftposProvider)
		        {
            case EftposProvider.Manual:
                eftPosController = new Eftpos.Manual.ManualController(settings);
                StartupCheckRequired = false;
                break;
            case EftposProvider.EnzEft:
				eftPosController = new Eftpos.EftposNZ.EnzEftController(settings);
                break;
            case EftposProvider.Windcave:
                eftPosController = new Eftpos.DPS.DpsController(settings);
                break;
            case EftposProvider.VerifoneVault:
                eftPosController = new Eftpos.VerifoneVault.VerifoneVaultController(settings, App.Root.Settings.NxEftposIpAddress);
                break;
            case EftposProvider.SmartConnect:
                eftPosController = new SmartConnectController(settings, App.Root.Settings.NxEftposSmartConnect_BaseUrl, App.Session.IbisServerCode, App.Root.Settings.NxEftposSmartConnect_TimeoutSeconds);
	            break;
            case EftposProvider.WindcaveHIT:
                // Derives the ISO 4217 currency code from the tax country. An unrecognised country
                // code makes RegionInfo throw, which the catch turns into the uninitialised
                // fallback.
                SetCurrencyCodeInSettings(settings);
                settings.ApiKey = App.Session.SettingsIbis.WindcaveHIT_ApiKey;
                settings.ApiUsername = App.Session.SettingsIbis.WindcaveHIT_ApiUsername;
                settings.TerminalId = App.Session.SettingsMachine.EftposTerminalStationId;
                // Uses the SmartConnect timeout setting and the same server code as SmartConnect,
                // but its own base URL and API credentials from the server settings.
                eftPosController = new WindcaveHITController(settings, App.Session.SettingsIbis.WindcaveHIT_BaseUrl, App.Session.IbisServerCode, App.Root.Settings.NxEftposSmartConnect_TimeoutSeconds);
                break;  
            case EftposProvider.Skyzer:
                SetCurrencyCodeInSettings(settings);
                // The Skyzer provider is driven by LinklyController and, like VerifoneVault, takes
                // the IP address setting.
                eftPosController = new Eftpos.Skyzer.LinklyController(settings, App.Root.Settings.NxEftposIpAddress);
                break;  
            // No name in ResolveEftposProvider maps here, so this case is reached only through the
            // numeric path or the machine setting.
            case EftposProvider.PayXCloudLink:
                settings.ApiKey = App.Session.SettingsIbis.PayX_ApiKey;
                settings.TerminalId = App.Session.SettingsMachine.EftposTerminalStationId;
                settings.PaymentMedia = App.Session.SettingsMachine.Eftpos_PaymentMedia;
                settings.MerchantId = App.Session.SettingsMachine.Eftpos_MerchantId;
                settings.MaxWaitPollSeconds = App.Session.SettingsMachine.Eftpos_MaxWaitPollSeconds;
                settings.PollIntervalMs = App.Session.SettingsMachine.Eftpos_PollIntervalMs;
                settings.PrintOnTerminal = App.Session.SettingsMachine.Eftpos_PrintOnTerminal;
                eftPosController = new Eftpos.PayXCloudLink.PayXCloudLinkController(settings, App.Session.SettingsIbis.PayX_BaseUrl);
                break;
            default:
				// Lands in the catch below, so an enum value without a case ends with the
				// uninitialised base controller rather than an unhandled error.
				throw new Exception("Trying to initialise unknown eftpos provider: " + eftposProviderName);
        }

            // Stored before the probe, so these report the chosen provider even when the probe
            // fails and the base controller is used.
            EftposProviderName = eftposProviderName;
			EftposProvider = ibisEftposProvider;

				//test run to see if it actually initialises
				var testAction = new EftposAction(EftposAction.eAction.AddAndOverrideCurrentAmount, decimal.Zero, decimal.Zero);
				// Zero-amount probe whose resulting status is the only test of whether the
				// provider works; any status other than Approved selects the fallback.
				eftPosController.DoTransaction(testAction);

				if (testAction.EftposStatus == EftposAction.eStatus.Approved)
		{
					_eftposController = eftPosController;
					_eftposController.IsInitialised = true;
				}
				else
				{
					// The fallback keeps the same settings but does no provider work; the real
					// controller is disposed because nothing references it any more.
					_eftposController = new EftposControllerBase(settings);
					_eftposController.IsInitialised = false;
					eftPosController.Dispose();
				}
        }

			catch(Exception e)
		{
				//catch all bad settings and call back the fakey fake one that does nothing
				_eftposController = new EftposControllerBase(settings);
				_eftposController.IsInitialised = false;
				// Null-conditional because the exception may come from the constructor or earlier,
				// before eftPosController was assigned.
				eftPosController?.Dispose();
			}
		}

        /// <summary>
        /// Returns true when the receipt printer is usable for the given provider, showing a
        /// critical dialog on each false result. A name containing "Thermal.txt" skips all checks;
        /// otherwise the name must match an installed printer exactly. Skyzer additionally needs
        /// the printer online, and Manual passes even with no matching printer.
        /// </summary>
        public static bool DoesPrinterExist(EftposProvider eftposProviderE)
        {
            bool printerFound = false;

            string receiptPrinterName = App.Session.SettingsMachine.ReceiptPrinter;

            if (receiptPrinterName._Contains("Thermal.txt")) return true;
            
            // The comparison is exact and case-sensitive, and the loop keeps going after a match;
            // only the flag matters.
            foreach (String printer in PrinterSettings.InstalledPrinters)
            {
                if (printer == receiptPrinterName)
                {
                    printerFound = true;
                }
            }

            if(printerFound)
            {
                switch (eftposProviderE)
                {
                    // Only Skyzer asks PrinterHelper whether a found printer is online; every
                    // other provider is accepted once the name is installed.
                    case EftposProvider.Skyzer:
                        {
                            PrinterHelper printerHelper = new PrinterHelper();
                            if (printerHelper.IsPrinterAvailable(receiptPrinterName))
                            {
                                return true;
                            }
                            else
                            {
                                string message = string.Format("The receipt printer specified in Machine Settings ('{0}') exists but does not appear to be online.", receiptPrinterName);
                                message += string.Format("{0}This needs to be set correctly before integrated Eftpos ('{1}') can be used.", Environment.NewLine, eftposProviderE);
                                NxDialogExtra.Critical(App.Forms.MdiParent, message, "Receipt printer not available");

                                return false;
                            }
                        }

                    default:
                        return true;
                }

                
            }
            else
            {
                // Manual needs no receipt printer, so a missing or blank name is accepted.
                if (eftposProviderE == EftposProvider.Manual)
                {
                    return true;
                }
                else
                {

                    string message;
                    // An empty name gets its own message, telling the user the setting is blank
                    // rather than naming a printer '' as missing.
                    if (receiptPrinterName.Empty())
                    {
                        message = "The receipt printer has not been set in Machine Settings.";
                    }
                    else
                    {
                        message = string.Format("The receipt printer specified in Machine Settings ('{0}') does not appear to exist.", receiptPrinterName);
                    }
                    message += string.Format("{0}This needs to be set correctly before integrated Eftpos ('{1}') can be used.", Environment.NewLine, eftposProviderE);
                    NxDialogExtra.Critical(App.Forms.MdiParent, message, "Invalid receipt printer ");

                    return false;
                }
            }
        }

        /// <summary>
        /// Example: an ISO 3166 code of "NZ" gives RegionInfo.ISOCurrencySymbol "NZD". Only the
        /// WindcaveHIT and Skyzer cases call this.
        /// </summary>
        private static void SetCurrencyCodeInSettings(Eftpos.Base.EftposControllerBase.SettingsObj eftposSettings)
        {
            var regionInfo = new RegionInfo(App.Session.TaxCalculator.ISO3166CountryCode);
            eftposSettings.CurrencyCodeISO4217 = regionInfo.ISOCurrencySymbol;
        }

        public static void ShowRestartIbisDialog()
        {
            string errorMessage = string.Format("The saved changes require Ibis to be closed to take effect{0}<b>IBIS will be closed now so you can restart it.</b>", Environment.NewLine);
            NxDialogExtra.Critical(App.Forms.MdiParent, errorMessage, "Restart Of IBIS required");
        }

        /// <summary>
        /// Numeric text is tried first. Only when that yields Unknown are the names compared in
        /// lower case, so "Windcave" and "WINDCAVE" both map to Windcave, while "windcavehit" maps
        /// to the separate WindcaveHIT.
        /// </summary>
        internal static EftposProvider ResolveEftposProvider(string providerName)
        {
          //first try to cast it from its numeric value
	        var providerEnum = providerName._Int()._CastToEnum(EftposProvider.Unknown);

	        //if not, resolve it by name
	        if (providerEnum == EftposProvider.Unknown)
	        {
				switch (providerName.ToLower())
				{
					case "external":
					case "manual":
						providerEnum = EftposProvider.Manual;
						break;

					// These providers are not supported. The user is told, and the result is
					// Manual rather than Unknown, so InitialiseEftpos shows no second dialog.
					case "integrated etsl":
					case "integrated smartpay-syncroplus":
					case "smartpay":
						ShowEftposProviderError(providerName);
						providerEnum = EftposProvider.Manual;
						break;

					case "integrated enz":
					case "enzeft":
						providerEnum = EftposProvider.EnzEft;
						break;

					case "dps":
					case "integrated dps":
					case "windcave":
						providerEnum = EftposProvider.Windcave;
						break;

					case "integrated verifone vault":
					case "verifonevault":
						providerEnum = EftposProvider.VerifoneVault;
						break;

					case "smartconnect":
						providerEnum = EftposProvider.SmartConnect;
						break;

					case "windcavehit":
						providerEnum = EftposProvider.WindcaveHIT;
						break;

					case "skyzer":
						providerEnum = EftposProvider.Skyzer;
						break;
					default:
						// Unknown makes InitialiseEftpos show its unknown-provider dialog and
						// switch to Manual.
						providerEnum = EftposProvider.Unknown;
						break;
				}
			}

			//Otherwise it will set to unknown & handled externally

			return providerEnum;
        }

        private static void ShowEftposProviderError(string providerName)
        {
            string errorMessage = string.Format("The Eftpos provider '{0}' is not supported in POS Plus.{1}Eftpos has been changed to Manual operation.", providerName, Environment.NewLine);
            NxDialogExtra.Critical(App.Forms.MdiParent, errorMessage, "Invalid Eftpos Provider");
        }

		public static bool IsEftposFunction(string eftposFunction)
		{
			// Case-insensitive invariant comparison against a single function name; a null
			// argument throws because Equals is called on it.
			return eftposFunction.Equals("welraRix.Eftpos", StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Afterwards EftposController is null, and a later InitialiseEftpos builds a new
		/// controller instead of asking for a restart.
		/// </summary>
		public static void DisposeController()
		{
			_eftposController?.Dispose();
			_eftposController = null;
		}
	}
}
