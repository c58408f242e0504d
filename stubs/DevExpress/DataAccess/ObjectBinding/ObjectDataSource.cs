// Stand-in for DevExpress.DataAccess.ObjectBinding (not served here): ObjectDataSource, a report's data source
// wrapping one object (or a list) that the report reads its fields from.
using System.Collections;
using System.ComponentModel;

namespace DevExpress.DataAccess.ObjectBinding
{
    public class ObjectConstructorInfo
    {
        public ObjectConstructorInfo(params object[] parameters)
        {
            Parameters = parameters;
        }

        public object[] Parameters { get; }
    }

    public class ObjectDataSource : Component, IListSource
    {
        public ObjectDataSource()
        {
        }

        public ObjectDataSource(IContainer container)
        {
            container?.Add(this);
        }

        public object DataSource { get; set; }
        public ObjectConstructorInfo Constructor { get; set; }
        public string DataMember { get; set; }
        public string Name { get; set; }

        public bool ContainsListCollection { get { return false; } }

        /// <summary>
        /// Constructor and DataMember are ignored here, so a Type given as DataSource comes back
        /// wrapped in a one-item list instead of being built and read as DevExpress does.
        /// </summary>
        public IList GetList()
        {
            var list = DataSource as IList;
            if (list != null)
            {
                return list;
            }
            var source = DataSource as IListSource;
            if (source != null)
            {
                return source.GetList();
            }
            var result = new ArrayList();
            if (DataSource != null)
            {
                result.Add(DataSource);
            }
            return result;
        }
    }
}
