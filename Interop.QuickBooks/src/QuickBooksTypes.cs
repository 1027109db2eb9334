namespace QuickBooks
{
    // The types that the interfaces of this library name but that the shipped files do not
    // declare, each in the plainest form that its uses need.

    /// <summary>
    /// The running target program, as a running instance hands it out. The conversion calls
    /// UpdateCompany to bring a company file made from an older shell file up to date.
    /// </summary>
    public interface Application
    {
        bool UpdateCompany(string companyFile, string userName, string password);
    }

    public interface IApplication { }
    public interface IAmount { }
    public interface IName { }
    public interface IItem { }
    public interface IItem7 { }
    public interface IAccount { }
    public interface IClass { }
    public interface IPayrollItem { }
    public interface IPayMethod { }
    public interface ISalesTaxCode { }
    public interface IList { }
    public interface IListElement { }
    public interface IListFilter { }
    public interface IToDosFilter { }
    public interface ITimeActivity3 { }
    public interface ITxnLineItemFilter { }
    public interface IReadOnlyTransaction { }
    public interface ICustTypeCriteria { }
    public interface IAttributeDef { }
    public interface IAttributeDef2 { }
    public interface Attribute { }
    public interface FilteredList { }
    public interface StateCriteria { }
    public interface DateCriteria { }
    public interface TextCriteria { }
    public interface LongCriteria { }
    public interface ListsUI { }
    public interface UnitOfMeasure { }
    public interface WorkersCompCode { }
    public interface TxByAccountEntries { }

    public enum QBAttributeDataType { }
    public enum QBAttributeControlFlag { }
    public enum QBAttributeListAccessFlag { }
    public enum QBAttributeTxnAccessFlag { }
    public enum TimeActivityBillingStatus { }
    public enum TimeActivityAcceptedStatus { }
    public enum QBTimeActivityType { }
    public enum AccountingBasisType { }
}
