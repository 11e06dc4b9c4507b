using System;
using System.Collections.Generic;

namespace Qualeria.Production.Common.Dtos
{
    /// <summary>
    /// Progress, invoices and change orders recorded while a calculation is carried out.
    /// </summary>
    public class Production
    {
        /// <summary>
        /// Keyed by calculation item ID.
        /// </summary>
        public Dictionary<Guid, ProductionItem> Items { get; set; } = new();

        public List<Invoice> Invoices { get; set; } = new();

        public List<ChangeItem> Changes { get; set; } = new();

        /// <summary>
        /// Compare with invoiced progress instead of produced progress.
        /// </summary>
        public bool IsInvoicedCompareMode { get; set; }
    }

    public class ProductionItem
    {
        public List<ProgressItem> ProgressItems { get; set; } = new();
    }

    /// <summary>
    /// Progress reported on an item for one period.
    /// </summary>
    public class ProgressItem
    {
        public decimal SalesPrice { get; set; }

        public decimal InvoicedSalesPrice { get; set; }
    }

    /// <summary>
    /// A change order; ItemId is the change group's calculation item ID.
    /// </summary>
    public class ChangeItem
    {
        public Guid ItemId { get; set; }

        public ChangeStatus Status { get; set; }

        public decimal PlannedSalesPrice { get; set; }

        public decimal InvoicedAmount { get; set; }
    }

    public enum ChangeStatus
    {
        Approved,
        Accepted,
        InvoicedToCustomer,
    }

    /// <summary>
    /// A supplier invoice; its lines are booked to menu numbers at up to three levels.
    /// </summary>
    public class Invoice
    {
        public InvoiceStatus InvoiceStatus { get; set; }

        public List<InvoiceLine> Lines { get; set; } = new();
    }

    public class InvoiceLine
    {
        public string Level1Number { get; set; }

        public string Level2Number { get; set; }

        public string Level3Number { get; set; }

        public decimal Amount { get; set; }
    }

    public enum InvoiceStatus
    {
        Draft,
        Approved,
    }

    public enum PaymentMode
    {
    }

    public enum ContractTypes
    {
    }
}
