/*
 * Groups open items into contract groups and customer groups for the cash-collection list,
 * wrapping each item in a holder with a check flag. Contract groups compute delays and debit
 * totals from their items, and customer groups combine those values across their contracts. The
 * Contract and Customer properties fetch and cache the entity for the group's id. The two
 * CreateFromOpenItemList methods build the groups with LINQ GroupBy, and customer groups come out
 * sorted by total debit, highest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.UI.CashCollection
{
    /// <summary>
    /// Wraps one open item with a selection flag; both factories create holders with IsChecked set
    /// to false.
    /// </summary>
    [Serializable]
    public class OpenItemHolder
    {
        public bool IsChecked { get; set; }
        public ACC.OpenItem OpenItem { get; set; }
    }

    [Serializable]
    public class OpenItemContractGroup
    {
        private CUS.Contract contract;

        public long? IdContract { get; set; }

        public List<OpenItemHolder> OpenItems { get; set; }

        public CUS.Contract Contract
        {
            get
            {
                // The cached contract is fetched again when it is missing or its id no longer
                // equals IdContract. Changing IdContract therefore refreshes the cached contract
                // on the next read.
                if (contract == null
                    || (!contract.IdContract.Equals(IdContract)))
                {
                    contract = CUS.Contract.GetInstance(IdContract);
                }
                return contract;
            }
        }

        public bool HasDelayedOpenItem()
        {
            // A maximum delay of 0 counts as delayed. A null OpenItems list yields null, and null
            // >= 0 is false.
            return GetMaxDaysDelayed() >= 0;
        }

        public long? GetMaxDaysDelayed()
        {
            // Items with no MtDelay count as 0 days.
            return OpenItems?.Max(i => i.OpenItem.MtDelay ?? default(long));
        }

        public long? GetAllowedDaysDelayed()
        {
            // Takes the smallest MtDueDays among the items' contracts, with a null value counted
            // as 0.
            return OpenItems?.Min(i => i.OpenItem.Contract.MtDueDays ?? default(long));
        }

        public string GetMaxDaysDelayedDescription()
        {
            long? maxDaysDelayed = GetMaxDaysDelayed();
            long? allwedDaysDelayed = GetAllowedDaysDelayed();
            // For example, a maximum of 5 and an allowance of 30 format the delay text with (5,
            // 30). A maximum of -3 uses the before-due text with 3. A null maximum also takes the
            // before-due branch.
            if (maxDaysDelayed >= 0)
            {
                return Global.Context.GetString(Resource.String.OpenItemContractGroup_GetMaxDaysDelayedDescription).With(maxDaysDelayed, allwedDaysDelayed);
            }
            return Global.Context.GetString(Resource.String.OpenItemContractGroup_GetMaxDaysDelayedDescription_BeforeDue).With(-1 * maxDaysDelayed);
        }

        public decimal? GetTotalDebit()
        {
            // A null MtUnclosedAmount counts as 0, so amounts of 100, null and 25.5 sum to 125.5.
            return OpenItems?.Select(i => i.OpenItem.MtUnclosedAmount ?? default(decimal)).Sum();
        }

        public decimal? GetTotalDebitForCustomer(long? idCustomer)
        {
            // A null idCustomer matches the items whose IdCustomer is also null.
            return OpenItems?.Where(i => i.OpenItem.IdCustomer.Equals(idCustomer))
                            .Select(i => i.OpenItem.MtUnclosedAmount ?? default(decimal))
                            .Sum();
        }

        public static List<OpenItemContractGroup> CreateFromOpenItemList(List<ACC.OpenItem> openItems)
        {
            if (openItems == null)
            {
                return null;
            }

            // Groups keep the order in which each contract first appears, and the items within a
            // group are ordered by DsInvoiceNumber. A null list returns null.
            List<OpenItemContractGroup> ret = openItems.GroupBy(g => g.IdContract).Select(groupForContract => new OpenItemContractGroup()
            {
                IdContract = groupForContract.Key,
                OpenItems = groupForContract.Select(oi => new OpenItemHolder()
                {
                    IsChecked = false,
                    OpenItem = oi
                }).OrderBy(oi => oi.OpenItem.DsInvoiceNumber).ToList()
            }).ToList();

            return ret;
        }
    }

    [Serializable]
    public class OpenItemCustomerGroup
    {
        private CUS.Customer customer;

        public long? IdCustomer { get; set; }
        public List<OpenItemContractGroup> OpenItemContracts { get; set; }

        public long? GetMaxDaysDelayed()
        {
            return OpenItemContracts?.Max(oic => oic.GetMaxDaysDelayed());
        }

        public decimal? GetTotalDebit()
        {
            // Contract totals that are null are skipped by the nullable Sum.
            return OpenItemContracts?.Sum(oic => oic.GetTotalDebit());
        }

        public CUS.Customer Customer
        {
            get
            {
                if (customer == null
                    || (!customer.IdCustomer.Equals(IdCustomer)))
                {
                    customer = CUS.Customer.GetInstance(IdCustomer);
                }
                return customer;
            }
        }

        public static List<OpenItemCustomerGroup> CreateFromOpenItemList(List<ACC.OpenItem> openItems)
        {
            if (openItems == null)
            {
                return null;
            }

            // Groups by customer and then by contract. Unlike the contract factory, items keep
            // their input order here. Customers are ordered by total debit, so a customer owing
            // 300 comes before one owing 120.
            List<OpenItemCustomerGroup> ret = openItems.GroupBy(p => p.IdCustomer)
                                                       .Select(groupForCustomer => new OpenItemCustomerGroup()
                                                       {
                                                           IdCustomer = groupForCustomer.Key,
                                                           OpenItemContracts = groupForCustomer.GroupBy(g => g.IdContract).Select(groupForContract => new OpenItemContractGroup()
                                                           {
                                                               IdContract = groupForContract.Key,
                                                               OpenItems = groupForContract.Select(oi => new OpenItemHolder()
                                                               {
                                                                   IsChecked = false,
                                                                   OpenItem = oi
                                                               }).ToList()
                                                           }).ToList()
                                                       })
                                                       .OrderByDescending(g => g.OpenItemContracts.Sum(oic => oic.GetTotalDebit()))
                                                       .ToList();

            return ret;
        }
    }
}
