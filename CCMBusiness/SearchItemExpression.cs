namespace CCMBusiness {
    
    /// <summary>
    /// Represents Search Expression for the attribute
    /// </summary>
    public enum SearchItemExpression {
        /// <summary>
        /// There are no explicit values, so inserting a member renumbers those after it.
        /// </summary>
        EqualTo,
        GreaterThan,
        GreaterThanEqualTo,
        LessThan,
        LessThanEqualTo,
        NotEqualTo,
        NotNull,
        Like,
        StartsWith,
        EndsWith
    }
}
