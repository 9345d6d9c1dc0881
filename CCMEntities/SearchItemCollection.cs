/*
 * Builds an ordered list of search conditions, where each AddToSearchItem call creates one
 * SearchItemEntity and appends it. The shorter overloads supply defaults: either the NotNull
 * expression with a null value, or EqualTo with the given value.
 */
using System.Collections;

namespace CCMEntities
{
    public class SearchItemCollection : ArrayList
    {
        public ArrayList GetCollection()
        {
            // Returns this same instance, not a copy, so changes made through the result change
            // the collection itself.
            return this;
        }

        public void AddToSearchItem(string xiTableName, string xiColumnName)
        {
            AddToSearchItem(xiTableName, xiColumnName, SearchItemExpression.NotNull, null);
        }

        public void AddToSearchItem(string xiTableName, string xiColumnName, string xiValue)
        {
            AddToSearchItem(xiTableName, xiColumnName, SearchItemExpression.EqualTo, xiValue);
        }

        public void AddToSearchItem(string xiTableName, string xiColumnName, SearchItemExpression xiExpression, string xiValue)
        {
            SearchItemEntity lSearchItemEntity = new SearchItemEntity();
            lSearchItemEntity.TableName = xiTableName;
            lSearchItemEntity.ColumnName = xiColumnName;
            lSearchItemEntity.SearchExpression = xiExpression;
            lSearchItemEntity.Value = xiValue;
            this.Add(lSearchItemEntity);
        }
    }
}
