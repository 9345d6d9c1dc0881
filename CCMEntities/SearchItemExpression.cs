namespace CCMEntities
{
    /// <summary>
    /// Comparison operators for search items. The numeric values follow declaration order, so add
    /// new members only at the end.
    /// </summary>
    public enum SearchItemExpression
    {
        EqualTo, 
        GreaterThan, 
        GreaterThanEqualTo, 
        LessThan, 
        LessThanEqualTo, 
        NotEqualTo, 
        NotNull, 
        Like, 
        StartsWith, 
        EndsWith,
        // Other names the screens use for the match anywhere in the text.
        Contains = Like,
        LIKE = Like
    }    
}
