namespace CCMEntities
{
    /// <summary>
    /// Customer types by their tMCustomerType ids: 1 registered, 2 member (prepaid), 3 walk-in on a rate plan.
    /// A registered customer without a plan is labelled as EnterpriseCustomerPlan.
    /// </summary>
    public enum CustomerType
    {
        EnterpriseCustomer = 1,
        EnterpriseCustomerPlan = EnterpriseCustomer,
        PrepaidCustomer = 2,
        RateplanCustomer = 3
    }
}
