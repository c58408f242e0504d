/*
 * Sends point-of-sale transaction and gift voucher requests to the server and turns the replies
 * into client objects. Each transaction call maps the client object to a DTO with the static
 * AutoMapper mappings registered in CreateObjectMappings, sends it through DoAppRequest, casts the
 * reply to PosTransactionDTO and maps it back into a new object. Before that object is returned,
 * its Customers list is set to an empty list when null, and LoadRetailItems attaches cached retail
 * item records to its items. The caller gets a fresh object each time, so it must use the returned
 * object rather than the one it passed in.
 */
using AutoMapper;
using DevExpress.XtraLayout.Utils;
using WelraRix.DTO.Application;
using WelraRix.Server.Database;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelraRix.App.Data.POS
{
    public class PosTransactionController
    {
        /// <summary>
        /// Registers the maps in both directions for the transaction and its nested Item and
        /// Payment types. These must be in the mapper configuration before any Mapper.Map call in
        /// this class, since every request and reply goes through them.
        /// </summary>
        public static void CreateObjectMappings(AutoMapper.IMapperConfigurationExpression cfg)
        {
            cfg.CreateMap<PosTransactionDTO, PosTransactionObj>();
            cfg.CreateMap<PosTransactionDTO.Item, PosTransactionObj.Item>();
            cfg.CreateMap<PosTransactionDTO.Payment, PosTransactionObj.Payment>();
            cfg.CreateMap<PosTransactionObj, PosTransactionDTO>();
            cfg.CreateMap<PosTransactionObj.Item, PosTransactionDTO.Item>();
            cfg.CreateMap<PosTransactionObj.Payment, PosTransactionDTO.Payment>();

        }

        /// <summary>
        /// Only the key and the optional nxGuid are set on the request. The reply must be a
        /// PosTransactionDTO, or the cast below throws InvalidCastException.
        /// </summary>
        public PosTransactionObj GetTransaction(int transactionID, string nxGuid = null)
        {
            var dto = new PosTransactionDTO
            {
                Pk_PosTransaction = transactionID,
                NxGuid = nxGuid
            };
            var response = App.Communication.DoAppRequest(dto,
                AppRoutes.Application_GetTransaction, true);
            PosTransactionObj obj = Mapper.Map<PosTransactionDTO, PosTransactionObj>((PosTransactionDTO)response.ResponseDTO);

            // Only held transactions get this machine's till name, replacing whatever the server
            // sent; other statuses keep the server's value.
            if (obj.Status == PosTransaction.eStatus.Hold)
            {
                obj.TillName = App.Session.SettingsMachine.TillName;
            }

            // Always have a non null Customer list around for easier code.
            // And the same with Persons
            if (obj.Customers == null)
            {
                obj.Customers = new List<PosTransactionObj.Customer>();
            }
            if (obj.Persons == null)
            {
                obj.Persons = new List<PosTransactionObj.Person>();
            }
            // Runs after mapping, so each item already carries its Pk_RetailItem; Items must be
            // non-null here because LoadRetailItems calls Any on it.
            LoadRetailItems(obj);
            return obj;
        }

        /// <summary>
        /// updateCustomerMembership travels only as a flag on the request DTO; the reply, not the
        /// passed transaction, becomes the result.
        /// </summary>
        public PosTransactionObj SaveTransaction(PosTransactionObj transaction, bool updateCustomerMembership)
        {
            var dto = Mapper.Map<PosTransactionObj, PosTransactionDTO>(transaction);
            dto.UpdateCustomerMembership = updateCustomerMembership;
            var response = App.Communication.DoAppRequest(dto,
                AppRoutes.Application_SaveTransaction, true);
            var returnTransactionDTO = (PosTransactionDTO)response.ResponseDTO;

            PosTransactionObj obj = Mapper.Map<PosTransactionDTO, PosTransactionObj>(returnTransactionDTO);

            obj.RecalcAllItems();
            // The non-short-circuit OR sets the flag when either is true, so a reply with
            // HasErrors false and HasWarning true still sets SaveHadErrors.
            obj.SaveHadErrors = returnTransactionDTO.HasErrors | returnTransactionDTO.HasWarning;

            // Always have a non null Customer & Person list around for easier code.
            if (obj.Customers == null)
            {
                obj.Customers = new List<PosTransactionObj.Customer>();
            }
            if (obj.Persons == null)
            {
                obj.Persons = new List<PosTransactionObj.Person>();
            }

            LoadRetailItems(obj);
            return obj;
        }

        /// <summary>
        /// Asks the server to work out promotions on the transaction and returns the server's
        /// version, recalculated, with the caller's customer and person lists carried over.
        /// </summary>
        public PosTransactionObj CalculatePromtion(PosTransactionObj transaction)
        {
            var dto = Mapper.Map<PosTransactionObj, PosTransactionDTO>(transaction);
            var response = App.Communication.DoAppRequest(dto,
                AppRoutes.Application_TransactionPromotion, true);
            var returnTransactionDTO = (PosTransactionDTO)response.ResponseDTO;

            PosTransactionObj obj = Mapper.Map<PosTransactionDTO, PosTransactionObj>(returnTransactionDTO);

            obj.RecalcAllItems();
            obj.SaveHadErrors = returnTransactionDTO.HasErrors | returnTransactionDTO.HasWarning;
            // These assign the caller's list references rather than copies, so the input and the
            // result share the same Customers and Persons lists. Persons stays null if it was null
            // on the input.
            obj.Customers = transaction.Customers;
            obj.Persons = transaction.Persons;

            // Always have a non null Customer list around for easier code.
            if (obj.Customers == null)
            {
                obj.Customers = new List<PosTransactionObj.Customer>();
            }

            LoadRetailItems(obj);
            return obj;
        }

        /// <summary>
        /// Collects the distinct retail keys, fetches their records once, then looks each item up
        /// in that list. For item keys 5, 5 and 7 the key list is [5, 7], and both items with key 5
        /// get the same record. An item whose key is not found gets null. When Items is empty,
        /// nothing is fetched or set.
        /// </summary>
        private void LoadRetailItems(PosTransactionObj obj)
        {
            // Load all the retail/plu items needed to print
            if (obj.Items.Any())
            {
                var pks = obj.Items.Select(p => p.Pk_RetailItem).Distinct().ToList();
                // ToList materialises the matches once, so the per-item lookup below searches only
                // this short list.
                var retails = App.Cache.DB.RetailItem.Where(p => pks.Contains(p.PrimaryKey)).ToList();
                // Populate the RetailItem field based on the Primary Key
                foreach (var item in obj.Items)
                {
                    item.RetailItem = retails.FirstOrDefault(p => p.PrimaryKey == item.Pk_RetailItem);
                }
            }
        }

        /// <summary>
        /// Returns the server's reply as a DTO without mapping; the reply must be a GiftVoucherDTO
        /// or the cast throws.
        /// </summary>
        public GiftVoucherDTO GetGiftVoucher(string voucherRef)
        {
            var dto = new GiftVoucherDTO
            {
                VoucherReference = voucherRef
            };
            var response = App.Communication.DoAppRequest(dto, AppRoutes.Application_GetGiftVoucher, true);
            return (GiftVoucherDTO)response.ResponseDTO;
        }
    }
}
