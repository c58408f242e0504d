/*
 * Picks an ITax implementation for a server: GetTaxType finds the tax code listed for the server's
 * location code, and GetTaxHelper turns the resulting eTaxType into a Tax_NZ or a Tax_AUS.
 */
using WelraRix.Base.Extensions;
using System;
using System.ComponentModel;
namespace WelraRix.Base.TaxHelper
{
    public class TaxHelperFactory
    {
        public enum eTaxType
        {
            [Description("Not Set")]
            NotSet,
            [Description("NZ Tax Model")]
            NZ,
            [Description("AUS Tax Model")]
            AUS
        }

        public ITax GetTaxHelper(string thisServerCode, string taxCodes)
        {
            eTaxType theTaxType = GetTaxType(thisServerCode, taxCodes);
            return GetTaxHelper(theTaxType);
        }

        public eTaxType GetTaxType(string thisServerCode, string taxCodes)
        {
            eTaxType theTaxType = eTaxType.NotSet;

            var theTaxCodes = taxCodes.SplitCsv(false);
            foreach (var taxCode in theTaxCodes)
            {
                string aTaxCode;
                // Each CSV entry is split once on '|': the returned part is compared with
                // thisServerCode through _SameTim, and the out part is cast to eTaxType. The loop
                // does not stop on a match, so a later matching entry overrides an earlier one.
                string aLocationCode = taxCode.SplitOnce("|", out aTaxCode);
                if (thisServerCode._SameTim(aLocationCode, false))
                {
                    // Any cast failure is rethrown as a plain Exception naming the code, without
                    // the original exception attached.
                    try
                    {
                        theTaxType = aTaxCode._CastStringToEnumErr<eTaxType>();
                    }
                    catch (System.Exception)
                    {
                        // Change the exception message...
                        throw new System.Exception(string.Format("The tax code set for the system '{0}' is not recognised or implemented.", aTaxCode));
                    }

                }
            }

            // With no matching entry, or with a code that casts to NotSet, NZ is used.
            if (theTaxType == eTaxType.NotSet)
            {
                // assume NZ for now.
                theTaxType = eTaxType.NZ;
            }

            return theTaxType;
        }


        public ITax GetTaxHelper(eTaxType taxTypeE)
        {
            switch (taxTypeE)
            {
                case eTaxType.NZ:
                    return new Tax_NZ();
                case eTaxType.AUS:
                    return new Tax_AUS();
                // NotSet and any value other than NZ or AUS throw here.
                default:
                    throw new NotImplementedException(string.Format("The tax type {0} is not implemented", taxTypeE));
            }
        }
    }
}
