/*
 * Describes one search condition: a table, a column, a comparison kind and a value.
 * SearchExpressionValue turns the comparison kind into SQL operator text, and ConvertedValue adds
 * % wildcards for the three LIKE-based kinds. Together they give the operator and operand for one
 * condition. Setters here store values plainly, with no change notification.
 */
namespace CCMEntities
{
    public class SearchItemEntity
    {
        #region Implementation

        private string tableName;
        private string columnName;
        private SearchItemExpression searchExpression;
        private string value;

        #endregion

        #region Properties

        public string TableName
        {
            get
            {
                return tableName;
            }
            set
            {
                this.tableName = value;
            }
        }

        public string ColumnName
        {
            get
            {
                return columnName;
            }
            set
            {
                this.columnName = value;
            }
        }

        public SearchItemExpression SearchExpression
        {
            get
            {
                return this.searchExpression;
            }
            set
            {
                this.searchExpression = value;
            }
        }

        public string SearchExpressionValue
        {
            get
            {
                // Any kind not matched by a case below yields an empty string.
                string strReturn = string.Empty;
                switch (this.searchExpression)
                {
                    case SearchItemExpression.EqualTo:
                        strReturn = "=";
                        break;
                    case SearchItemExpression.GreaterThan:
                        strReturn = ">";
                        break;
                    case SearchItemExpression.GreaterThanEqualTo:
                        strReturn = ">=";
                        break;
                    case SearchItemExpression.LessThan:
                        strReturn = "<";
                        break;
                    case SearchItemExpression.LessThanEqualTo:
                        strReturn = "<=";
                        break;
                    case SearchItemExpression.NotEqualTo:
                        strReturn = "!=";
                        break;
                    case SearchItemExpression.NotNull:
                        // NotNull yields "NOT NULL" as the operator and does not use Value here;
                        // the two-argument AddToSearchItem leaves Value null for this kind.
                        strReturn = "NOT NULL";
                        break;
                    case SearchItemExpression.Like:
                    case SearchItemExpression.StartsWith:
                    case SearchItemExpression.EndsWith:
                        // Like, StartsWith and EndsWith share one operator; they differ only in
                        // where ConvertedValue places the wildcards.
                        strReturn = "LIKE";
                        break;
                }

                return strReturn;
            }
        }

        public string ConvertedValue
        {
            get
            {
                string convertedValue = this.Value;

                switch (this.searchExpression)
                {
                    case SearchItemExpression.Like:
                        // For Value "abc", this gives "%abc%" for Like, "abc%" for StartsWith and
                        // "%abc" for EndsWith. A null Value concatenates as empty, giving "%%",
                        // "%" and "%".
                        convertedValue = "%" + convertedValue + "%";
                        break;
                    case SearchItemExpression.StartsWith:
                        convertedValue = convertedValue + "%";
                        break;
                    case SearchItemExpression.EndsWith:
                        convertedValue = "%" + convertedValue;
                        break;
                    // Every other kind returns Value unchanged, including null.
                    default:
                        break;
                }
                return convertedValue;

            }
        }

        public string Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }

        #endregion
    }
}
